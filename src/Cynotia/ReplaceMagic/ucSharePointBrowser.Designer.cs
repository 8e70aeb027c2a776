using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Timers;
using Microsoft.SharePoint.Client;
using System.Windows.Forms;
using System.Drawing;

namespace Cynotia.ReplaceMagic
{
	[DesignerGenerated()]
	public class ucSharePointBrowser : System.Windows.Forms.UserControl
	{
		
		//UserControl overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSharePointBrowser));
			this.pbLoadSharePoint = new Telerik.WinControls.UI.RadProgressBar();
			this.btnClearTreeView = new Telerik.WinControls.UI.RadMenuButtonItem();
			this.spAddSharePoint = new Telerik.WinControls.UI.RadMenuButtonItem();
			this.btnClearList = new Telerik.WinControls.UI.RadButton();
			this.btnAddString = new Telerik.WinControls.UI.RadButton();
			this.txtString = new Telerik.WinControls.UI.RadTextBox();
			this.lstExcludeFolders = new Telerik.WinControls.UI.RadListView();
			this.chkOnlyFolders = new Telerik.WinControls.UI.RadRadioButton();
			this.chkOnlyFiles = new Telerik.WinControls.UI.RadRadioButton();
			this.RadLabel2 = new Telerik.WinControls.UI.RadLabel();
			this.spnlSelectedSites = new Telerik.WinControls.UI.SplitPanel();
			this.chkSubfolders = new Telerik.WinControls.UI.RadCheckBox();
			this.RadLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.chkFilesFolders = new Telerik.WinControls.UI.RadRadioButton();
			this.RadMenu1 = new Telerik.WinControls.UI.RadMenu();
			this.SplitPanel4 = new Telerik.WinControls.UI.SplitPanel();
			this.lstSelectedFolders = new Telerik.WinControls.UI.RadListView();
			this.spnlExclude = new Telerik.WinControls.UI.SplitPanel();
			this.RadSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
			this.SplitPanel1 = new Telerik.WinControls.UI.SplitPanel();
			this.RadSplitContainer3 = new Telerik.WinControls.UI.RadSplitContainer();
			this.SplitPanel10 = new Telerik.WinControls.UI.SplitPanel();
			this.rtvSharePoint = new Telerik.WinControls.UI.RadTreeView();
			this.spnlArrow = new Telerik.WinControls.UI.SplitPanel();
			this.btnMoveAllRight = new Telerik.WinControls.UI.RadButton();
			this.btnMoveAllLeft = new Telerik.WinControls.UI.RadButton();
			this.btnMoveLeft = new Telerik.WinControls.UI.RadButton();
			this.btnMoveRight = new Telerik.WinControls.UI.RadButton();
			this.SplitPanel2 = new Telerik.WinControls.UI.SplitPanel();
			this.RadSplitContainer2 = new Telerik.WinControls.UI.RadSplitContainer();
			this.SplitPanel6 = new Telerik.WinControls.UI.SplitPanel();
			this.SplitPanel7 = new Telerik.WinControls.UI.SplitPanel();
			this.spnlButtons = new Telerik.WinControls.UI.SplitPanel();
			this.SplitPanel9 = new Telerik.WinControls.UI.SplitPanel();
			((System.ComponentModel.ISupportInitialize)(this.pbLoadSharePoint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnClearList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddString)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtString)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstExcludeFolders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOnlyFolders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOnlyFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnlSelectedSites)).BeginInit();
			this.spnlSelectedSites.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkSubfolders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFilesFolders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RadMenu1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel4)).BeginInit();
			this.SplitPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstSelectedFolders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnlExclude)).BeginInit();
			this.spnlExclude.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer1)).BeginInit();
			this.RadSplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel1)).BeginInit();
			this.SplitPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer3)).BeginInit();
			this.RadSplitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel10)).BeginInit();
			this.SplitPanel10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rtvSharePoint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnlArrow)).BeginInit();
			this.spnlArrow.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveAllRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveAllLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel2)).BeginInit();
			this.SplitPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer2)).BeginInit();
			this.RadSplitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel6)).BeginInit();
			this.SplitPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel7)).BeginInit();
			this.SplitPanel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spnlButtons)).BeginInit();
			this.spnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel9)).BeginInit();
			this.SuspendLayout();
			// 
			// pbLoadSharePoint
			// 
			this.pbLoadSharePoint.Dock = System.Windows.Forms.DockStyle.Right;
			this.pbLoadSharePoint.Font = new System.Drawing.Font("Verdana", 10);
			this.pbLoadSharePoint.Location = new System.Drawing.Point(564, 28);
			this.pbLoadSharePoint.MaximumSize = new System.Drawing.Size(519, 20);
			this.pbLoadSharePoint.MinimumSize = new System.Drawing.Size(519, 20);
			this.pbLoadSharePoint.Name = "pbLoadSharePoint";
			this.pbLoadSharePoint.RootElement.MaxSize = new System.Drawing.Size(519, 20);
			this.pbLoadSharePoint.RootElement.MinSize = new System.Drawing.Size(519, 20);
			this.pbLoadSharePoint.ShowProgressIndicators = true;
			this.pbLoadSharePoint.Size = new System.Drawing.Size(519, 20);
			this.pbLoadSharePoint.TabIndex = 20;
			this.pbLoadSharePoint.Text = "0 %";
			// 
			// btnClearTreeView
			// 
			this.btnClearTreeView.MaxSize = new System.Drawing.Size(229, 28);
			this.btnClearTreeView.MinSize = new System.Drawing.Size(229, 28);
			this.btnClearTreeView.Name = "btnClearTreeView";
			this.btnClearTreeView.Text = "Clear Treeview";
			this.btnClearTreeView.UseCompatibleTextRendering = false;
			// 
			// spAddSharePoint
			// 
			this.spAddSharePoint.MaxSize = new System.Drawing.Size(229, 28);
			this.spAddSharePoint.MinSize = new System.Drawing.Size(229, 28);
			this.spAddSharePoint.Name = "spAddSharePoint";
			this.spAddSharePoint.Text = "Add SharePoint Site";
			this.spAddSharePoint.UseCompatibleTextRendering = false;
			// 
			// btnClearList
			// 
			this.btnClearList.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnClearList.Font = new System.Drawing.Font("Verdana", 10);
			this.btnClearList.Location = new System.Drawing.Point(123, 0);
			this.btnClearList.Name = "btnClearList";
			this.btnClearList.Size = new System.Drawing.Size(123, 32);
			this.btnClearList.TabIndex = 3;
			this.btnClearList.Text = "Clear List";
			// 
			// btnAddString
			// 
			this.btnAddString.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnAddString.Font = new System.Drawing.Font("Verdana", 10);
			this.btnAddString.Location = new System.Drawing.Point(0, 0);
			this.btnAddString.Name = "btnAddString";
			this.btnAddString.Size = new System.Drawing.Size(123, 32);
			this.btnAddString.TabIndex = 4;
			this.btnAddString.Text = "Add String";
			// 
			// txtString
			// 
			this.txtString.AutoSize = false;
			this.txtString.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtString.Font = new System.Drawing.Font("Verdana", 10);
			this.txtString.Location = new System.Drawing.Point(0, 0);
			this.txtString.Multiline = true;
			this.txtString.Name = "txtString";
			this.txtString.Size = new System.Drawing.Size(563, 25);
			this.txtString.TabIndex = 0;
			// 
			// lstExcludeFolders
			// 
			this.lstExcludeFolders.AllowArbitraryItemHeight = true;
			this.lstExcludeFolders.AllowArbitraryItemWidth = true;
			this.lstExcludeFolders.AutoScroll = true;
			this.lstExcludeFolders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstExcludeFolders.Font = new System.Drawing.Font("Verdana", 10);
			this.lstExcludeFolders.Location = new System.Drawing.Point(0, 0);
			this.lstExcludeFolders.Name = "lstExcludeFolders";
			this.lstExcludeFolders.Size = new System.Drawing.Size(563, 147);
			this.lstExcludeFolders.TabIndex = 1;
			// 
			// chkOnlyFolders
			// 
			this.chkOnlyFolders.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkOnlyFolders.Font = new System.Drawing.Font("Verdana", 10);
			this.chkOnlyFolders.Location = new System.Drawing.Point(293, 0);
			this.chkOnlyFolders.Name = "chkOnlyFolders";
			this.chkOnlyFolders.Size = new System.Drawing.Size(104, 30);
			this.chkOnlyFolders.TabIndex = 3;
			this.chkOnlyFolders.TabStop = false;
			this.chkOnlyFolders.Text = "only Folders";
			// 
			// chkOnlyFiles
			// 
			this.chkOnlyFiles.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkOnlyFiles.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkOnlyFiles.Font = new System.Drawing.Font("Verdana", 10);
			this.chkOnlyFiles.Location = new System.Drawing.Point(208, 0);
			this.chkOnlyFiles.Name = "chkOnlyFiles";
			this.chkOnlyFiles.Size = new System.Drawing.Size(85, 30);
			this.chkOnlyFiles.TabIndex = 2;
			this.chkOnlyFiles.Text = "only Files";
			this.chkOnlyFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// RadLabel2
			// 
			this.RadLabel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.RadLabel2.Font = new System.Drawing.Font("Verdana", 10);
			this.RadLabel2.Location = new System.Drawing.Point(0, 0);
			this.RadLabel2.Name = "RadLabel2";
			this.RadLabel2.Size = new System.Drawing.Size(208, 30);
			this.RadLabel2.TabIndex = 1;
			this.RadLabel2.Text = "Exclude (not case-sensitive):";
			// 
			// spnlSelectedSites
			// 
			this.spnlSelectedSites.Controls.Add(this.chkSubfolders);
			this.spnlSelectedSites.Controls.Add(this.RadLabel1);
			this.spnlSelectedSites.Font = new System.Drawing.Font("Verdana", 10);
			this.spnlSelectedSites.Location = new System.Drawing.Point(0, 0);
			this.spnlSelectedSites.Name = "spnlSelectedSites";
			this.spnlSelectedSites.RootElement.MaxSize = new System.Drawing.Size(0, 35);
			this.spnlSelectedSites.RootElement.MinSize = new System.Drawing.Size(0, 35);
			this.spnlSelectedSites.Size = new System.Drawing.Size(563, 35);
			this.spnlSelectedSites.SizeInfo.AbsoluteSize = new System.Drawing.Size(200, 20);
			this.spnlSelectedSites.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.09236948F);
			this.spnlSelectedSites.SizeInfo.MaximumSize = new System.Drawing.Size(0, 35);
			this.spnlSelectedSites.SizeInfo.MinimumSize = new System.Drawing.Size(0, 35);
			this.spnlSelectedSites.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -116);
			this.spnlSelectedSites.TabIndex = 0;
			this.spnlSelectedSites.TabStop = false;
			this.spnlSelectedSites.Text = "SplitPanel3";
			// 
			// chkSubfolders
			// 
			this.chkSubfolders.Dock = System.Windows.Forms.DockStyle.Right;
			this.chkSubfolders.Font = new System.Drawing.Font("Verdana", 10);
			this.chkSubfolders.Location = new System.Drawing.Point(401, 0);
			this.chkSubfolders.Name = "chkSubfolders";
			this.chkSubfolders.Size = new System.Drawing.Size(162, 35);
			this.chkSubfolders.TabIndex = 7;
			this.chkSubfolders.Text = "Search in subfolders";
			// 
			// RadLabel1
			// 
			this.RadLabel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.RadLabel1.Font = new System.Drawing.Font("Verdana", 10);
			this.RadLabel1.Location = new System.Drawing.Point(0, 0);
			this.RadLabel1.MaximumSize = new System.Drawing.Size(236, 20);
			this.RadLabel1.MinimumSize = new System.Drawing.Size(236, 20);
			this.RadLabel1.Name = "RadLabel1";
			this.RadLabel1.RootElement.MaxSize = new System.Drawing.Size(236, 20);
			this.RadLabel1.RootElement.MinSize = new System.Drawing.Size(236, 20);
			this.RadLabel1.Size = new System.Drawing.Size(236, 20);
			this.RadLabel1.TabIndex = 0;
			this.RadLabel1.Text = "List of selected sites for scanning";
			// 
			// chkFilesFolders
			// 
			this.chkFilesFolders.Dock = System.Windows.Forms.DockStyle.Left;
			this.chkFilesFolders.Font = new System.Drawing.Font("Verdana", 10);
			this.chkFilesFolders.Location = new System.Drawing.Point(397, 0);
			this.chkFilesFolders.Name = "chkFilesFolders";
			this.chkFilesFolders.Size = new System.Drawing.Size(121, 30);
			this.chkFilesFolders.TabIndex = 3;
			this.chkFilesFolders.TabStop = false;
			this.chkFilesFolders.Text = "Files && Folders";
			// 
			// RadMenu1
			// 
			this.RadMenu1.Font = new System.Drawing.Font("Verdana", 10);
			this.RadMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.spAddSharePoint,
            this.btnClearTreeView});
			this.RadMenu1.Location = new System.Drawing.Point(0, 0);
			this.RadMenu1.MaximumSize = new System.Drawing.Size(0, 28);
			this.RadMenu1.MinimumSize = new System.Drawing.Size(0, 28);
			this.RadMenu1.Name = "RadMenu1";
			this.RadMenu1.RootElement.MaxSize = new System.Drawing.Size(0, 28);
			this.RadMenu1.RootElement.MinSize = new System.Drawing.Size(0, 28);
			this.RadMenu1.Size = new System.Drawing.Size(1083, 28);
			this.RadMenu1.TabIndex = 18;
			// 
			// SplitPanel4
			// 
			this.SplitPanel4.Controls.Add(this.lstSelectedFolders);
			this.SplitPanel4.Font = new System.Drawing.Font("Verdana", 10);
			this.SplitPanel4.Location = new System.Drawing.Point(0, 39);
			this.SplitPanel4.Name = "SplitPanel4";
			this.SplitPanel4.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.SplitPanel4.Size = new System.Drawing.Size(563, 166);
			this.SplitPanel4.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.3795181F);
			this.SplitPanel4.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 214);
			this.SplitPanel4.TabIndex = 1;
			this.SplitPanel4.TabStop = false;
			this.SplitPanel4.Text = "SplitPanel4";
			// 
			// lstSelectedFolders
			// 
			this.lstSelectedFolders.AllowArbitraryItemHeight = true;
			this.lstSelectedFolders.AllowArbitraryItemWidth = true;
			this.lstSelectedFolders.AutoScroll = true;
			this.lstSelectedFolders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstSelectedFolders.Font = new System.Drawing.Font("Verdana", 10);
			this.lstSelectedFolders.Location = new System.Drawing.Point(0, 0);
			this.lstSelectedFolders.Name = "lstSelectedFolders";
			this.lstSelectedFolders.Size = new System.Drawing.Size(563, 166);
			this.lstSelectedFolders.TabIndex = 0;
			// 
			// spnlExclude
			// 
			this.spnlExclude.Controls.Add(this.chkFilesFolders);
			this.spnlExclude.Controls.Add(this.chkOnlyFolders);
			this.spnlExclude.Controls.Add(this.chkOnlyFiles);
			this.spnlExclude.Controls.Add(this.RadLabel2);
			this.spnlExclude.Font = new System.Drawing.Font("Verdana", 10);
			this.spnlExclude.Location = new System.Drawing.Point(0, 209);
			this.spnlExclude.Name = "spnlExclude";
			this.spnlExclude.RootElement.MaxSize = new System.Drawing.Size(0, 30);
			this.spnlExclude.RootElement.MinSize = new System.Drawing.Size(0, 30);
			this.spnlExclude.Size = new System.Drawing.Size(563, 30);
			this.spnlExclude.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.04819278F);
			this.spnlExclude.SizeInfo.MaximumSize = new System.Drawing.Size(0, 30);
			this.spnlExclude.SizeInfo.MinimumSize = new System.Drawing.Size(0, 30);
			this.spnlExclude.TabIndex = 2;
			this.spnlExclude.TabStop = false;
			this.spnlExclude.Text = "SplitPanel5";
			// 
			// RadSplitContainer1
			// 
			this.RadSplitContainer1.Controls.Add(this.SplitPanel1);
			this.RadSplitContainer1.Controls.Add(this.SplitPanel2);
			this.RadSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadSplitContainer1.Font = new System.Drawing.Font("Verdana", 10);
			this.RadSplitContainer1.Location = new System.Drawing.Point(0, 0);
			this.RadSplitContainer1.Name = "RadSplitContainer1";
			this.RadSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
			this.RadSplitContainer1.Size = new System.Drawing.Size(1083, 459);
			this.RadSplitContainer1.TabIndex = 19;
			this.RadSplitContainer1.TabStop = false;
			// 
			// SplitPanel1
			// 
			this.SplitPanel1.Controls.Add(this.RadSplitContainer3);
			this.SplitPanel1.Font = new System.Drawing.Font("Verdana", 10);
			this.SplitPanel1.Location = new System.Drawing.Point(0, 0);
			this.SplitPanel1.Name = "SplitPanel1";
			this.SplitPanel1.RootElement.MaxSize = new System.Drawing.Size(516, 0);
			this.SplitPanel1.RootElement.MinSize = new System.Drawing.Size(516, 0);
			this.SplitPanel1.Size = new System.Drawing.Size(516, 459);
			this.SplitPanel1.SizeInfo.MaximumSize = new System.Drawing.Size(516, 0);
			this.SplitPanel1.SizeInfo.MinimumSize = new System.Drawing.Size(516, 0);
			this.SplitPanel1.TabIndex = 0;
			this.SplitPanel1.TabStop = false;
			this.SplitPanel1.Text = "SplitPanel1";
			// 
			// RadSplitContainer3
			// 
			this.RadSplitContainer3.Controls.Add(this.SplitPanel10);
			this.RadSplitContainer3.Controls.Add(this.spnlArrow);
			this.RadSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadSplitContainer3.Location = new System.Drawing.Point(0, 0);
			this.RadSplitContainer3.Name = "RadSplitContainer3";
			this.RadSplitContainer3.RootElement.MinSize = new System.Drawing.Size(25, 25);
			this.RadSplitContainer3.Size = new System.Drawing.Size(516, 459);
			this.RadSplitContainer3.TabIndex = 1;
			this.RadSplitContainer3.TabStop = false;
			// 
			// SplitPanel10
			// 
			this.SplitPanel10.Controls.Add(this.rtvSharePoint);
			this.SplitPanel10.Location = new System.Drawing.Point(0, 0);
			this.SplitPanel10.Name = "SplitPanel10";
			this.SplitPanel10.RootElement.MinSize = new System.Drawing.Size(25, 25);
			this.SplitPanel10.Size = new System.Drawing.Size(459, 459);
			this.SplitPanel10.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.3964844F, 0F);
			this.SplitPanel10.SizeInfo.SplitterCorrection = new System.Drawing.Size(203, 0);
			this.SplitPanel10.TabIndex = 0;
			this.SplitPanel10.TabStop = false;
			this.SplitPanel10.Text = "SplitPanel10";
			// 
			// rtvSharePoint
			// 
			this.rtvSharePoint.AllowArbitraryItemHeight = true;
			this.rtvSharePoint.AllowDefaultContextMenu = true;
			this.rtvSharePoint.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtvSharePoint.Font = new System.Drawing.Font("Verdana", 10);
			this.rtvSharePoint.Location = new System.Drawing.Point(0, 0);
			this.rtvSharePoint.Name = "rtvSharePoint";
			this.rtvSharePoint.PathSeparator = "/";
			this.rtvSharePoint.ShowLines = true;
			this.rtvSharePoint.Size = new System.Drawing.Size(459, 459);
			this.rtvSharePoint.SpacingBetweenNodes = -1;
			this.rtvSharePoint.TabIndex = 0;
			// 
			// spnlArrow
			// 
			this.spnlArrow.Controls.Add(this.btnMoveAllRight);
			this.spnlArrow.Controls.Add(this.btnMoveAllLeft);
			this.spnlArrow.Controls.Add(this.btnMoveLeft);
			this.spnlArrow.Controls.Add(this.btnMoveRight);
			this.spnlArrow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.spnlArrow.ForeColor = System.Drawing.Color.Transparent;
			this.spnlArrow.Location = new System.Drawing.Point(463, 0);
			this.spnlArrow.Name = "spnlArrow";
			this.spnlArrow.RootElement.MinSize = new System.Drawing.Size(25, 25);
			this.spnlArrow.Size = new System.Drawing.Size(53, 459);
			this.spnlArrow.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.3964844F, 0F);
			this.spnlArrow.SizeInfo.MaximumSize = new System.Drawing.Size(53, 0);
			this.spnlArrow.SizeInfo.MinimumSize = new System.Drawing.Size(53, 0);
			this.spnlArrow.SizeInfo.SplitterCorrection = new System.Drawing.Size(-203, 0);
			this.spnlArrow.TabIndex = 1;
			this.spnlArrow.TabStop = false;
			// 
			// btnMoveAllRight
			// 
			this.btnMoveAllRight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnMoveAllRight.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnMoveAllRight.Font = new System.Drawing.Font("Verdana", 10);
			this.btnMoveAllRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveAllRight.Image")));
			this.btnMoveAllRight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnMoveAllRight.Location = new System.Drawing.Point(0, 102);
			this.btnMoveAllRight.Name = "btnMoveAllRight";
			this.btnMoveAllRight.Size = new System.Drawing.Size(53, 34);
			this.btnMoveAllRight.TabIndex = 6;
			this.btnMoveAllRight.Text = "RadButton1";
			// 
			// btnMoveAllLeft
			// 
			this.btnMoveAllLeft.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnMoveAllLeft.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnMoveAllLeft.Font = new System.Drawing.Font("Verdana", 10);
			this.btnMoveAllLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveAllLeft.Image")));
			this.btnMoveAllLeft.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnMoveAllLeft.Location = new System.Drawing.Point(0, 68);
			this.btnMoveAllLeft.Name = "btnMoveAllLeft";
			this.btnMoveAllLeft.Size = new System.Drawing.Size(53, 34);
			this.btnMoveAllLeft.TabIndex = 7;
			this.btnMoveAllLeft.Text = "RadButton3";
			// 
			// btnMoveLeft
			// 
			this.btnMoveLeft.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnMoveLeft.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnMoveLeft.Font = new System.Drawing.Font("Verdana", 10);
			this.btnMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeft.Image")));
			this.btnMoveLeft.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnMoveLeft.Location = new System.Drawing.Point(0, 34);
			this.btnMoveLeft.Name = "btnMoveLeft";
			this.btnMoveLeft.Size = new System.Drawing.Size(53, 34);
			this.btnMoveLeft.TabIndex = 6;
			this.btnMoveLeft.Text = "RadButton2";
			// 
			// btnMoveRight
			// 
			this.btnMoveRight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
			this.btnMoveRight.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnMoveRight.Font = new System.Drawing.Font("Verdana", 10);
			this.btnMoveRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRight.Image")));
			this.btnMoveRight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnMoveRight.Location = new System.Drawing.Point(0, 0);
			this.btnMoveRight.Name = "btnMoveRight";
			this.btnMoveRight.Size = new System.Drawing.Size(53, 34);
			this.btnMoveRight.TabIndex = 5;
			this.btnMoveRight.Text = "RadButton1";
			// 
			// SplitPanel2
			// 
			this.SplitPanel2.Controls.Add(this.RadSplitContainer2);
			this.SplitPanel2.Font = new System.Drawing.Font("Verdana", 10);
			this.SplitPanel2.Location = new System.Drawing.Point(520, 0);
			this.SplitPanel2.Name = "SplitPanel2";
			this.SplitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
			this.SplitPanel2.Size = new System.Drawing.Size(563, 459);
			this.SplitPanel2.TabIndex = 1;
			this.SplitPanel2.TabStop = false;
			this.SplitPanel2.Text = "SplitPanel2";
			// 
			// RadSplitContainer2
			// 
			this.RadSplitContainer2.Controls.Add(this.spnlSelectedSites);
			this.RadSplitContainer2.Controls.Add(this.SplitPanel4);
			this.RadSplitContainer2.Controls.Add(this.spnlExclude);
			this.RadSplitContainer2.Controls.Add(this.SplitPanel6);
			this.RadSplitContainer2.Controls.Add(this.SplitPanel7);
			this.RadSplitContainer2.Controls.Add(this.spnlButtons);
			this.RadSplitContainer2.Controls.Add(this.SplitPanel9);
			this.RadSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadSplitContainer2.Font = new System.Drawing.Font("Verdana", 10);
			this.RadSplitContainer2.Location = new System.Drawing.Point(0, 0);
			this.RadSplitContainer2.Name = "RadSplitContainer2";
			this.RadSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.RadSplitContainer2.RootElement.MinSize = new System.Drawing.Size(25, 25);
			this.RadSplitContainer2.Size = new System.Drawing.Size(563, 459);
			this.RadSplitContainer2.TabIndex = 0;
			this.RadSplitContainer2.TabStop = false;
			// 
			// SplitPanel6
			// 
			this.SplitPanel6.Controls.Add(this.lstExcludeFolders);
			this.SplitPanel6.Font = new System.Drawing.Font("Verdana", 10);
			this.SplitPanel6.Location = new System.Drawing.Point(0, 243);
			this.SplitPanel6.Name = "SplitPanel6";
			this.SplitPanel6.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.SplitPanel6.Size = new System.Drawing.Size(563, 147);
			this.SplitPanel6.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.3052209F);
			this.SplitPanel6.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 203);
			this.SplitPanel6.TabIndex = 3;
			this.SplitPanel6.TabStop = false;
			this.SplitPanel6.Text = "SplitPanel6";
			// 
			// SplitPanel7
			// 
			this.SplitPanel7.Controls.Add(this.txtString);
			this.SplitPanel7.Font = new System.Drawing.Font("Verdana", 10);
			this.SplitPanel7.Location = new System.Drawing.Point(0, 394);
			this.SplitPanel7.Name = "SplitPanel7";
			this.SplitPanel7.RootElement.MaxSize = new System.Drawing.Size(0, 25);
			this.SplitPanel7.RootElement.MinSize = new System.Drawing.Size(0, 25);
			this.SplitPanel7.Size = new System.Drawing.Size(563, 25);
			this.SplitPanel7.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.04819278F);
			this.SplitPanel7.SizeInfo.MaximumSize = new System.Drawing.Size(0, 25);
			this.SplitPanel7.SizeInfo.MinimumSize = new System.Drawing.Size(0, 25);
			this.SplitPanel7.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -68);
			this.SplitPanel7.TabIndex = 4;
			this.SplitPanel7.TabStop = false;
			this.SplitPanel7.Text = "SplitPanel7";
			// 
			// spnlButtons
			// 
			this.spnlButtons.Controls.Add(this.btnClearList);
			this.spnlButtons.Controls.Add(this.btnAddString);
			this.spnlButtons.Font = new System.Drawing.Font("Verdana", 10);
			this.spnlButtons.Location = new System.Drawing.Point(0, 423);
			this.spnlButtons.Name = "spnlButtons";
			this.spnlButtons.RootElement.MaxSize = new System.Drawing.Size(0, 32);
			this.spnlButtons.RootElement.MinSize = new System.Drawing.Size(0, 32);
			this.spnlButtons.Size = new System.Drawing.Size(563, 32);
			this.spnlButtons.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.09674764F);
			this.spnlButtons.SizeInfo.MaximumSize = new System.Drawing.Size(0, 32);
			this.spnlButtons.SizeInfo.MinimumSize = new System.Drawing.Size(0, 32);
			this.spnlButtons.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
			this.spnlButtons.TabIndex = 5;
			this.spnlButtons.TabStop = false;
			this.spnlButtons.Text = "SplitPanel8";
			// 
			// SplitPanel9
			// 
			this.SplitPanel9.Font = new System.Drawing.Font("Verdana", 10);
			this.SplitPanel9.Location = new System.Drawing.Point(0, 459);
			this.SplitPanel9.Name = "SplitPanel9";
			this.SplitPanel9.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.SplitPanel9.Size = new System.Drawing.Size(563, 0);
			this.SplitPanel9.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1666667F);
			this.SplitPanel9.TabIndex = 6;
			this.SplitPanel9.TabStop = false;
			this.SplitPanel9.Text = "SplitPanel9";
			// 
			// ucSharePointBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pbLoadSharePoint);
			this.Controls.Add(this.RadMenu1);
			this.Controls.Add(this.RadSplitContainer1);
			this.Name = "ucSharePointBrowser";
			this.Size = new System.Drawing.Size(1083, 459);
			((System.ComponentModel.ISupportInitialize)(this.pbLoadSharePoint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnClearList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddString)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtString)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstExcludeFolders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOnlyFolders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOnlyFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnlSelectedSites)).EndInit();
			this.spnlSelectedSites.ResumeLayout(false);
			this.spnlSelectedSites.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkSubfolders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFilesFolders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RadMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel4)).EndInit();
			this.SplitPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstSelectedFolders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnlExclude)).EndInit();
			this.spnlExclude.ResumeLayout(false);
			this.spnlExclude.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer1)).EndInit();
			this.RadSplitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel1)).EndInit();
			this.SplitPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer3)).EndInit();
			this.RadSplitContainer3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel10)).EndInit();
			this.SplitPanel10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rtvSharePoint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnlArrow)).EndInit();
			this.spnlArrow.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnMoveAllRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveAllLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnMoveRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel2)).EndInit();
			this.SplitPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer2)).EndInit();
			this.RadSplitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel6)).EndInit();
			this.SplitPanel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel7)).EndInit();
			this.SplitPanel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spnlButtons)).EndInit();
			this.spnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SplitPanel9)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		internal virtual Telerik.WinControls.UI.RadProgressBar pbLoadSharePoint
		{
			get
			{
				return _pbLoadSharePoint;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pbLoadSharePoint = value;
			}
		}
		private Telerik.WinControls.UI.RadProgressBar _pbLoadSharePoint;
		internal virtual Telerik.WinControls.UI.RadMenuButtonItem btnClearTreeView
		{
			get
			{
				return _btnClearTreeView;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnClearTreeView_Click);
				Telerik.WinControls.UI.RadMenuButtonItem tempClearTreeView = _btnClearTreeView;
				if (tempClearTreeView != null)
				{
					tempClearTreeView.Click -= handler;
				}
				_btnClearTreeView = value;
				tempClearTreeView = _btnClearTreeView;
				if (tempClearTreeView != null)
				{
					tempClearTreeView.Click += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadMenuButtonItem _btnClearTreeView;
		internal virtual Telerik.WinControls.UI.RadMenuButtonItem spAddSharePoint
		{
			get
			{
				return _spAddSharePoint;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(spAddSharePoint_Click);
				Telerik.WinControls.UI.RadMenuButtonItem tempspAddSharePoint = _spAddSharePoint;
				if (tempspAddSharePoint != null)
				{
					tempspAddSharePoint.Click -= handler;
				}
				_spAddSharePoint = value;
				tempspAddSharePoint = _spAddSharePoint;
				if (tempspAddSharePoint != null)
				{
					tempspAddSharePoint.Click += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadMenuButtonItem _spAddSharePoint;
		internal virtual Telerik.WinControls.UI.RadButton btnClearList
		{
			get
			{
				return _btnClearList;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnClearList_Click);
				Telerik.WinControls.UI.RadButton tempClearList = _btnClearList;
				if (tempClearList != null)
				{
					tempClearList.Click -= handler;
				}
				_btnClearList = value;
				tempClearList = _btnClearList;
				if (tempClearList != null)
				{
					tempClearList.Click += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _btnClearList;
		internal virtual Telerik.WinControls.UI.RadButton btnAddString
		{
			get
			{
				return _btnAddString;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnAddString_Click);
				Telerik.WinControls.UI.RadButton tempAddString = _btnAddString;
				if (tempAddString != null)
				{
					tempAddString.Click -= handler;
				}
				_btnAddString = value;
				tempAddString = _btnAddString;
				if (tempAddString != null)
				{
					tempAddString.Click += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _btnAddString;
		internal virtual Telerik.WinControls.UI.RadTextBox txtString
		{
			get
			{
				return _txtString;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.Windows.Forms.KeyPressEventHandler handler = new System.Windows.Forms.KeyPressEventHandler(txtString_KeyPress);
				Telerik.WinControls.UI.RadTextBox temptxtString = _txtString;
				if (temptxtString != null)
				{
					temptxtString.KeyPress -= handler;
				}
				_txtString = value;
				temptxtString = _txtString;
				if (temptxtString != null)
				{
					temptxtString.KeyPress += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadTextBox _txtString;
		internal virtual Telerik.WinControls.UI.RadListView lstExcludeFolders
		{
			get
			{
				return _lstExcludeFolders;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lstExcludeFolders = value;
			}
		}
		private Telerik.WinControls.UI.RadListView _lstExcludeFolders;
		internal virtual Telerik.WinControls.UI.RadRadioButton chkOnlyFolders
		{
			get
			{
				return _chkOnlyFolders;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler handler = new Telerik.WinControls.UI.StateChangedEventHandler(chkOnlyFolders_ToggleStateChanged);
				Telerik.WinControls.UI.RadRadioButton tempOnlyFolders = _chkOnlyFolders;
				if (tempOnlyFolders != null)
				{
					tempOnlyFolders.ToggleStateChanged -= handler;
				}
				_chkOnlyFolders = value;
				tempOnlyFolders = _chkOnlyFolders;
				if (tempOnlyFolders != null)
				{
					tempOnlyFolders.ToggleStateChanged += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadRadioButton _chkOnlyFolders;
		internal virtual Telerik.WinControls.UI.RadRadioButton chkOnlyFiles
		{
			get
			{
				return _chkOnlyFiles;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler handler = new Telerik.WinControls.UI.StateChangedEventHandler(chkOnlyFiles_ToggleStateChanged);
				Telerik.WinControls.UI.RadRadioButton tempOnlyFiles = _chkOnlyFiles;
				if (tempOnlyFiles != null)
				{
					tempOnlyFiles.ToggleStateChanged -= handler;
				}
				_chkOnlyFiles = value;
				tempOnlyFiles = _chkOnlyFiles;
				if (tempOnlyFiles != null)
				{
					tempOnlyFiles.ToggleStateChanged += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadRadioButton _chkOnlyFiles;
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel2
		{
			get
			{
				return _RadLabel2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel2 = value;
			}
		}
		private Telerik.WinControls.UI.RadLabel _RadLabel2;
		internal virtual Telerik.WinControls.UI.SplitPanel spnlSelectedSites
		{
			get
			{
				return _spnlSelectedSites;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_spnlSelectedSites = value;
			}
		}
		private Telerik.WinControls.UI.SplitPanel _spnlSelectedSites;
		internal virtual Telerik.WinControls.UI.RadCheckBox chkSubfolders
		{
			get
			{
				return _chkSubfolders;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chkSubfolders = value;
			}
		}
		private Telerik.WinControls.UI.RadCheckBox _chkSubfolders;
		internal virtual Telerik.WinControls.UI.RadLabel RadLabel1
		{
			get
			{
				return _RadLabel1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadLabel1 = value;
			}
		}
		private Telerik.WinControls.UI.RadLabel _RadLabel1;
		internal virtual Telerik.WinControls.UI.RadRadioButton chkFilesFolders
		{
			get
			{
				return _chkFilesFolders;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler handler = new Telerik.WinControls.UI.StateChangedEventHandler(chkFilesFolders_ToggleStateChanged);
				Telerik.WinControls.UI.RadRadioButton tempFilesFolders = _chkFilesFolders;
				if (tempFilesFolders != null)
				{
					tempFilesFolders.ToggleStateChanged -= handler;
				}
				_chkFilesFolders = value;
				tempFilesFolders = _chkFilesFolders;
				if (tempFilesFolders != null)
				{
					tempFilesFolders.ToggleStateChanged += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadRadioButton _chkFilesFolders;
		internal virtual Telerik.WinControls.UI.RadMenu RadMenu1
		{
			get
			{
				return _RadMenu1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadMenu1 = value;
			}
		}
		private Telerik.WinControls.UI.RadMenu _RadMenu1;
		internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel4
		{
			get
			{
				return _SplitPanel4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitPanel4 = value;
			}
		}
		private Telerik.WinControls.UI.SplitPanel _SplitPanel4;
		internal virtual Telerik.WinControls.UI.RadListView lstSelectedFolders
		{
			get
			{
				return _lstSelectedFolders;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(lstSelectedFolders_DoubleClick);
				Telerik.WinControls.UI.RadListView templstSelectedFolders = _lstSelectedFolders;
				if (templstSelectedFolders != null)
				{
					templstSelectedFolders.DoubleClick -= handler;
				}
				_lstSelectedFolders = value;
				templstSelectedFolders = _lstSelectedFolders;
				if (templstSelectedFolders != null)
				{
					templstSelectedFolders.DoubleClick += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadListView _lstSelectedFolders;
		internal virtual Telerik.WinControls.UI.SplitPanel spnlExclude
		{
			get
			{
				return _spnlExclude;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_spnlExclude = value;
			}
		}
		private Telerik.WinControls.UI.SplitPanel _spnlExclude;
		internal virtual Telerik.WinControls.UI.RadSplitContainer RadSplitContainer1
		{
			get
			{
				return _RadSplitContainer1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadSplitContainer1 = value;
			}
		}
		private Telerik.WinControls.UI.RadSplitContainer _RadSplitContainer1;
		internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel1
		{
			get
			{
				return _SplitPanel1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitPanel1 = value;
			}
		}
		private Telerik.WinControls.UI.SplitPanel _SplitPanel1;
		internal virtual Telerik.WinControls.UI.RadSplitContainer RadSplitContainer3
		{
			get
			{
				return _RadSplitContainer3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadSplitContainer3 = value;
			}
		}
		private Telerik.WinControls.UI.RadSplitContainer _RadSplitContainer3;
		internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel10
		{
			get
			{
				return _SplitPanel10;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitPanel10 = value;
			}
		}
		private Telerik.WinControls.UI.SplitPanel _SplitPanel10;
		internal virtual Telerik.WinControls.UI.RadTreeView rtvSharePoint
		{
			get
			{
				return _rtvSharePoint;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler handler = new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(rtvSharePoint_NodeMouseDoubleClick);
				Telerik.WinControls.UI.RadTreeView temprtvSharePoint = _rtvSharePoint;
				if (temprtvSharePoint != null)
				{
					temprtvSharePoint.NodeMouseDoubleClick -= handler;
				}
				_rtvSharePoint = value;
				temprtvSharePoint = _rtvSharePoint;
				if (temprtvSharePoint != null)
				{
					temprtvSharePoint.NodeMouseDoubleClick += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadTreeView _rtvSharePoint;
		internal virtual Telerik.WinControls.UI.SplitPanel spnlArrow
		{
			get
			{
				return _spnlArrow;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_spnlArrow = value;
			}
		}
		private Telerik.WinControls.UI.SplitPanel _spnlArrow;
		internal virtual Telerik.WinControls.UI.RadButton btnMoveAllRight
		{
			get
			{
				return _btnMoveAllRight;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnMoveAllRight_Click);
				Telerik.WinControls.UI.RadButton tempMoveAllRight = _btnMoveAllRight;
				if (tempMoveAllRight != null)
				{
					tempMoveAllRight.Click -= handler;
				}
				_btnMoveAllRight = value;
				tempMoveAllRight = _btnMoveAllRight;
				if (tempMoveAllRight != null)
				{
					tempMoveAllRight.Click += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _btnMoveAllRight;
		internal virtual Telerik.WinControls.UI.RadButton btnMoveAllLeft
		{
			get
			{
				return _btnMoveAllLeft;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnMoveAllLeft_Click);
				Telerik.WinControls.UI.RadButton tempMoveAllLeft = _btnMoveAllLeft;
				if (tempMoveAllLeft != null)
				{
					tempMoveAllLeft.Click -= handler;
				}
				_btnMoveAllLeft = value;
				tempMoveAllLeft = _btnMoveAllLeft;
				if (tempMoveAllLeft != null)
				{
					tempMoveAllLeft.Click += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _btnMoveAllLeft;
		internal virtual Telerik.WinControls.UI.RadButton btnMoveLeft
		{
			get
			{
				return _btnMoveLeft;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnMoveLeft_Click);
				Telerik.WinControls.UI.RadButton tempMoveLeft = _btnMoveLeft;
				if (tempMoveLeft != null)
				{
					tempMoveLeft.Click -= handler;
				}
				_btnMoveLeft = value;
				tempMoveLeft = _btnMoveLeft;
				if (tempMoveLeft != null)
				{
					tempMoveLeft.Click += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _btnMoveLeft;
		internal virtual Telerik.WinControls.UI.RadButton btnMoveRight
		{
			get
			{
				return _btnMoveRight;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new System.EventHandler(btnMoveRight_Click);
				Telerik.WinControls.UI.RadButton tempMoveRight = _btnMoveRight;
				if (tempMoveRight != null)
				{
					tempMoveRight.Click -= handler;
				}
				_btnMoveRight = value;
				tempMoveRight = _btnMoveRight;
				if (tempMoveRight != null)
				{
					tempMoveRight.Click += handler;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _btnMoveRight;
		internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel2
		{
			get
			{
				return _SplitPanel2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitPanel2 = value;
			}
		}
		private Telerik.WinControls.UI.SplitPanel _SplitPanel2;
		internal virtual Telerik.WinControls.UI.RadSplitContainer RadSplitContainer2
		{
			get
			{
				return _RadSplitContainer2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadSplitContainer2 = value;
			}
		}
		private Telerik.WinControls.UI.RadSplitContainer _RadSplitContainer2;
		internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel6
		{
			get
			{
				return _SplitPanel6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitPanel6 = value;
			}
		}
		private Telerik.WinControls.UI.SplitPanel _SplitPanel6;
		internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel7
		{
			get
			{
				return _SplitPanel7;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitPanel7 = value;
			}
		}
		private Telerik.WinControls.UI.SplitPanel _SplitPanel7;
		internal virtual Telerik.WinControls.UI.SplitPanel spnlButtons
		{
			get
			{
				return _spnlButtons;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_spnlButtons = value;
			}
		}
		private Telerik.WinControls.UI.SplitPanel _spnlButtons;
		internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel9
		{
			get
			{
				return _SplitPanel9;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitPanel9 = value;
			}
		}
		private Telerik.WinControls.UI.SplitPanel _SplitPanel9;

		static ucSharePointBrowser()
		{
			Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
		}

		public ucSharePointBrowser() : base()
		{
			this.Load += FrmSharePointSearch_Load;
			this.bolRootExists = false;
			this.nodeDoubleClicked = false;
			//This call is required by the Windows Form Designer.
			InitializeComponent();

		}
		
		Telerik.WinControls.UI.RadTreeNode masterNode;
		Telerik.WinControls.UI.RadTreeNode DocNode;
		string selectedList;
		string clickedNode;
		Microsoft.SharePoint.Client.ClientContext userContext;
		bool bolRootExists;
		bool nodeDoubleClicked;
		string m_path;
		bool m_canceled;
		Collection m_collAvailable;
		Collection m_collSelected;
		bool FirstLocalLoad;
		string m_fileSelectedFolders;
		System.Windows.Forms.ListViewItem li;
		private	void FrmSharePointSearch_Load(System.Object sender, System.EventArgs e)
		{
			this.m_canceled = false;
			this.m_fileSelectedFolders = "";
			this.m_collAvailable = new Collection();
			this.m_collSelected = new Collection();
			this.FirstLocalLoad = true;
			this.Text = "SharePoint Selection - " + this.ProductName + " (Version " + this.ProductVersion + ")";
			this.spnlArrow.SplitPanelElement.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			this.spnlButtons.SplitPanelElement.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			this.spnlExclude.SplitPanelElement.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			this.spnlSelectedSites.SplitPanelElement.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
			this.pbLoadSharePoint.Visible = false;
			this.lstSelectedFolders.ListViewElement.ViewElement.Scroller.Scrollbar.FirstButton.Visibility = Telerik.WinControls.ElementVisibility.Visible;
			this.lstSelectedFolders.ListViewElement.ViewElement.Scroller.Scrollbar.SecondButton.Visibility = Telerik.WinControls.ElementVisibility.Visible;
			this.lstSelectedFolders.ListViewElement.ViewElement.Scroller.Scrollbar.ThumbElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
			this.lstSelectedFolders.ListViewElement.ViewElement.Scroller.Scrollbar.FillElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
			this.lstSelectedFolders.ListViewElement.ViewElement.Scroller.Scrollbar.Children[1].Visibility = Telerik.WinControls.ElementVisibility.Visible;
			this.lstSelectedFolders.ListViewElement.ViewElement.Scroller.Scrollbar.BorderElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;

			if (MMain.frmScanFoldersSubfolders) {
				this.chkSubfolders.Checked = true;
			} else {
				this.chkSubfolders.Checked = false;
			}
		}

		private void RadMenuItem3_Click(System.Object sender, System.EventArgs e)
		{
			var addSiteForm = new FrmAddSharePointSite();
			addSiteForm.ShowDialog();
			
		}
		private void menuSharePointTenant_Click(System.Object sender, System.EventArgs e)
		{
			var addTenantForm = new FrmAddSharePointTenant();
			addTenantForm.ShowDialog();
		}

		private void btnCancel_Click(System.Object sender, System.EventArgs e)
		{
			this.Hide();
		}
		private void RadMenuButtonItem1_Click(System.Object sender, System.EventArgs e)
		{
			var addSiteForm = new FrmAddSharePointSite();
			addSiteForm.ShowDialog();
            if ((MMain.mainCtx != null))
            {
                foreach (var m in this.rtvSharePoint.Nodes) {
                    if (m.FullPath.CompareTo(MMain.spData.URL) == 0) {
                        bolRootExists = true;
                        Interaction.MsgBox("SharePoint URL is already added!", MsgBoxStyle.OkOnly, null);
                        break;
                    } else {
                        bolRootExists = false;
                    }
                }
                if (bolRootExists)
                { } //do nothing, as URL is already added.
                else
                { //add selected site to root of treeview
                    LoadAddedSite(MMain.mainCtx);
                }
            } else {
                Interaction.MsgBox("Problem to connect to the SharePoint, check entered data!", MsgBoxStyle.OkOnly, null);
            }
		}

		private void LoadAddedSite(ClientContext ctx)
		{
			try {
				ClientContext clientcontext = MMain.mainCtx;
				{
					Microsoft.SharePoint.Client.Web web = clientcontext.Web;
					WebCollection webColl = web.Webs;
					clientcontext.Load(web);
					clientcontext.Load(webColl);
					clientcontext.Load(clientcontext.Web.Lists);
					clientcontext.ExecuteQuery();
					Telerik.WinControls.UI.RadTreeNode siteNode = new Telerik.WinControls.UI.RadTreeNode(MMain.spData.URL);
					siteNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.SharePoint;
					siteNode.Image.Tag = MMain.spData.URL;
					this.masterNode = siteNode;
					siteNode.Value = "";
					siteNode.ToolTipText = "Web Site";
					string path = "";
					//remove protokoll to get server name
					int pos = 0;
					pos = (MMain.spData.URL.LastIndexOf("://"));
					path = MMain.spData.URL.Substring(pos + 3);
					//remove server name to get path
					if ((path.IndexOf("/") < 0))
					{
						path = "/";
					}
					else
					{
						path = path.Substring(path.IndexOf("/"));
					}
					siteNode.Tag = path;
					this.rtvSharePoint.Nodes.Add(siteNode);
					foreach (Microsoft.SharePoint.Client.Web web_ in webColl)
					{
						string webpath = "";
						if (!clientcontext.ServerVersion.ToString().StartsWith("14"))
						{
							webpath = web_.Url.Substring(web_.Url.LastIndexOf("/"));
						}
						else
						{
							webpath = web_.ServerRelativeUrl.Substring(web_.ServerRelativeUrl.LastIndexOf("/"));
						}
						if (Operators.CompareString(webpath.Substring(0, 1), "/", false) == 0) {
							webpath = webpath.Substring(1);
						}
						Telerik.WinControls.UI.RadTreeNode webNode = new Telerik.WinControls.UI.RadTreeNode(webpath);
						webNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.Site;
						if (!clientcontext.ServerVersion.ToString().StartsWith("14"))
						{
							webNode.Image.Tag = web_.Url;
						}
						else
						{
							webNode.Image.Tag = siteNode.Text + web_.ServerRelativeUrl;
						}
						webNode.Value = web_.Title;
						webNode.ToolTipText = "Site";
						webNode.Tag = web_.ServerRelativeUrl;
						siteNode.Nodes.Add(webNode);
					}

					//loop du document Library for every Site
					foreach (Microsoft.SharePoint.Client.List l in clientcontext.Web.Lists)
					{
						if (MMain.SPAllSharePointLibraries)
						{
							Telerik.WinControls.UI.RadTreeNode docNode = new Telerik.WinControls.UI.RadTreeNode(l.Title);

							//set icons for each document library type, according to SP Base Template type
							switch (l.BaseTemplate)
							{
								case 10102:
									docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.icxddoc;
									break;
								case 101:
								case 109:
								case 113:
								case 114:
								case 116:
								case 121:
								case 122:
								case 123:
								case 175:
									docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.itdl;
									break;
								case 100:
								case 160:
									docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.itgenGIF;
									break;
								case 124:
								case 125:
								case 126:
								case 544:
									docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.itgenJPG;
									break;
								case 119:
									docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.itwp;
									break;
								default:
									docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.DocLibrary;
									break;
							}
							if (!clientcontext.ServerVersion.ToString().StartsWith("14"))
							{
								docNode.Image.Tag = clientcontext.Web.Url;
							}
							else
							{
								docNode.Image.Tag = clientcontext.Url;
							}
							docNode.Value = l.Title;
							docNode.ToolTipText = "Document Library";
							docNode.Tag = l.ParentWebUrl;
							siteNode.Nodes.Add(docNode);
						}
						else
						{
							if (l.BaseTemplate == 101 | l.BaseTemplate == 109)
							{
								Telerik.WinControls.UI.RadTreeNode docNode = new Telerik.WinControls.UI.RadTreeNode(l.Title);
								docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.DocLibrary;
								if (!clientcontext.ServerVersion.ToString().StartsWith("14"))
								{
									docNode.Image.Tag = clientcontext.Web.Url;
								}
								else
								{
									docNode.Image.Tag = clientcontext.Url;
								}
								docNode.Value = l.Title;
								docNode.ToolTipText = "Document Library";
								docNode.Tag = l.ParentWebUrl;
								siteNode.Nodes.Add(docNode);
							}
						}
					}
				}
				this.rtvSharePoint.ExpandAll();

			} catch (Exception ex) {
				Interaction.MsgBox("Your SharePoint user does not have all necessary permissions, please ensure that it is in Site Administrator Collection group!", MsgBoxStyle.Critical, "SharePoint - Not enough authorizations");
			}

		}

		private void LoadAddedSite()
		{
			ClientContext clientcontext = MMain.mainCtx;
			{
				Microsoft.SharePoint.Client.Web web = clientcontext.Web;
				WebCollection webColl = web.Webs;
				clientcontext.Load(web);
				clientcontext.Load(webColl);
				clientcontext.Load(clientcontext.Web.Lists);
				clientcontext.ExecuteQuery();
				Telerik.WinControls.UI.RadTreeNode siteNode = new Telerik.WinControls.UI.RadTreeNode(MMain.spData.URL);
				siteNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.SharePoint;
				siteNode.Image.Tag = MMain.spData.URL;
				this.masterNode = siteNode;
				siteNode.Value = "";
				siteNode.ToolTipText = "Web Site";
				string path = "";
				//remove protokoll to get server name
				int pos = 0;
				pos = (MMain.spData.URL.LastIndexOf("://"));
				path = MMain.spData.URL.Substring(pos + 3);
				//remove server name to get path
				if ((path.IndexOf("/") < 0))
				{
					path = "/";
				}
				else
				{
					path = path.Substring(path.IndexOf("/"));
				}
				siteNode.Tag = path;
				this.rtvSharePoint.Nodes.Add(siteNode);
				foreach (Microsoft.SharePoint.Client.Web web_ in webColl)
				{
					string webpath = "";
					if (!clientcontext.ServerVersion.ToString().StartsWith("14"))
					{
						webpath = web_.Url.Substring(web_.Url.LastIndexOf("/"));
					}
					else
					{
						webpath = web_.ServerRelativeUrl.Substring(web_.ServerRelativeUrl.LastIndexOf("/"));
					}
					if (Operators.CompareString(webpath.Substring(0, 1), "/", false) == 0)
					{
						webpath = webpath.Substring(1);
					}
					Telerik.WinControls.UI.RadTreeNode webNode = new Telerik.WinControls.UI.RadTreeNode(webpath);
					webNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.Site;
					webNode.Image.Tag = web_.Url;
					webNode.Value = web_.Title;
					webNode.ToolTipText = "Site";
					webNode.Tag = web_.ServerRelativeUrl;
					siteNode.Nodes.Add(webNode);
				}


				//loop du document Library for every Site
				foreach (Microsoft.SharePoint.Client.List l in clientcontext.Web.Lists)
				{
					if (MMain.SPAllSharePointLibraries)
					{
						Telerik.WinControls.UI.RadTreeNode docNode = new Telerik.WinControls.UI.RadTreeNode(l.Title);

						//set icons for each document library type, according to SP Base Template type
						switch (l.BaseTemplate)
						{
							case 10102:
								docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.icxddoc;
								break;
							case 101:
							case 109:
							case 113:
							case 114:
							case 116:
							case 121:
							case 122:
							case 123:
							case 175:
								docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.itdl;
								break;
							case 100:
							case 160:
								docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.itgenGIF;
								break;
							case 124:
							case 125:
							case 126:
							case 544:
								docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.itgenJPG;
								break;
							case 119:
								docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.itwp;
								break;
							default:
								docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.DocLibrary;
								break;
						}

						if (!clientcontext.ServerVersion.ToString().StartsWith("14"))
						{
							docNode.Image.Tag = clientcontext.Web.Url;
						}
						else
						{
							docNode.Image.Tag = clientcontext.Url;
						}
						docNode.Value = l.Title;
						docNode.ToolTipText = "Document Library";
						docNode.Tag = l.ParentWebUrl;
						siteNode.Nodes.Add(docNode);
					}
					else
					{
						if (l.BaseTemplate == 101 | l.BaseTemplate == 109)
						{
							Telerik.WinControls.UI.RadTreeNode docNode = new Telerik.WinControls.UI.RadTreeNode(l.Title);
							docNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.DocLibrary;
							if (!clientcontext.ServerVersion.ToString().StartsWith("14"))
							{
								docNode.Image.Tag = clientcontext.Web.Url;
							}
							else
							{
								docNode.Image.Tag = clientcontext.Url;
							}
							docNode.Value = l.Title;
							docNode.ToolTipText = "Document Library";
							docNode.Tag = l.ParentWebUrl;
							siteNode.Nodes.Add(docNode);
						}
					}
				}
			}
			this.rtvSharePoint.ExpandAll();

		}

		//function to get subfolder of subfolders
		public void IterateFolders(Telerik.WinControls.UI.RadTreeNode MainNode, Folder subFolder, ClientContext clientcontext)
		{
			clientcontext.Load(subFolder.Folders);
			clientcontext.ExecuteQuery();
			foreach (Microsoft.SharePoint.Client.Folder subSubFolder in subFolder.Folders)
            {
                Telerik.WinControls.UI.RadTreeNode node = new Telerik.WinControls.UI.RadTreeNode(subSubFolder.Name);

                node.ForeColor = System.Drawing.Color.Navy;
                node.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.Folder;
                node.Image.Tag = MainNode.Image.Tag;
                node.Value = MainNode.Value;
                node.ToolTipText = "Folder";
                node.Tag = subSubFolder.ServerRelativeUrl;
                MainNode.Nodes.Add(node);
                this.IterateFolders(node, subSubFolder, clientcontext);
            }
		}

		private void rtvSharePoint_NodeMouseDoubleClick(System.Object sender, Telerik.WinControls.UI.RadTreeViewEventArgs e)
		{
			//avoid selecting node 2 times
			if (!nodeDoubleClicked) {
				nodeDoubleClicked = true;
				string sel_URL = "";
				string sel_auth_Mode = "";
				string sel_Username = "";
				string sel_Password = "";
				int count = 0;
				string currURL = "";
				ClientContext userContext = null;
				Telerik.WinControls.UI.RadTreeNode selNode = this.rtvSharePoint.SelectedNode;
				selNode.Nodes.Clear();
				pbLoadSharePoint.Visible = true;
				pbLoadSharePoint.Minimum = 0;
				pbLoadSharePoint.Value1 = 0;
				pbLoadSharePoint.Text = "Loading SharePoint data";
				Application.DoEvents();

				string rootNodeURL = "";

                //get Root Node URL
                try
                {
                    rootNodeURL = selNode.RootNode.FullPath;
                }
                catch (Exception ex)
                {
                    rootNodeURL = selNode.FullPath.ToString();
                }
				foreach (SharePointCollection SPC in MMain.sPointCollection)
                {
					if (Operators.CompareString(SPC.URL, rootNodeURL, false) == 0) {
						sel_URL = SPC.URL;
						sel_auth_Mode = SPC.AuthenticationMode;
						sel_Username = SPC.Username;
						sel_Password = SPC.Password;
					}
				}

				string nodeParentPath = Conversions.ToString(selNode.Image.Tag);
				if (selNode.Index != 0 | Operators.CompareString(selNode.FullPath.ToString(), rootNodeURL, false) != 0) {

					try {
                        //get secured password 
                        System.Security.SecureString securePassword = MMain.GetPassword(sel_Password);
                        OfficeDevPnP.Core.AuthenticationManager authManager;
                        if (Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(sel_auth_Mode) == 4)
                        {
                            authManager = new OfficeDevPnP.Core.AuthenticationManager();
                            try
                            {
                                userContext = authManager.GetADFSUserNameMixedAuthenticatedContext(sel_URL, sel_Username, sel_Password, MMain.claimsDomain, MMain.claimsSTS, MMain.claimsIDPLD, 10);
                            }
                            catch (Exception ex)
                            {
                                //error during authentication
                            }
                        }
                        else
                        {
                            userContext = new ClientContext(nodeParentPath);
                            switch (sel_auth_Mode)
                            {
							case "0":
								//Type of authentication is: NTLM
								userContext.Credentials = new System.Net.NetworkCredential(sel_Username, sel_Password);
								break;
							case "1":
								//Type of authentication is: SharePoint Online Sign-on
								userContext.Credentials = new SharePointOnlineCredentials(sel_Username, securePassword);
								break;
							case "2":
								//Type of authentication is: HTTPS
								userContext.AuthenticationMode = ClientAuthenticationMode.Anonymous;
								break;
							case "3":
								//Type of authentication is: SharePoint Online or OnPremise(FBA)
								userContext.AuthenticationMode = ClientAuthenticationMode.FormsAuthentication;
								FormsAuthenticationLoginInfo formsAuthInfo = new FormsAuthenticationLoginInfo(sel_Username, sel_Password);
								userContext.FormsAuthenticationLoginInfo = formsAuthInfo;
								break;
							}
						}
						if (Operators.CompareString(selNode.ToolTipText, "Site", false) != 0) {
							if (Operators.CompareString(selNode.ToolTipText, "Document Library", false) == 0) {
								Microsoft.SharePoint.Client.List lib = userContext.Web.Lists.GetByTitle(this.rtvSharePoint.SelectedNode.Text);
								userContext.Load(userContext.Web);
								userContext.Load(lib);
								userContext.Load(lib.RootFolder);
								userContext.Load(lib.RootFolder.Folders);
								userContext.ExecuteQuery();
								currURL = Conversions.ToString(selNode.Image.Tag);
								int folderCount = lib.RootFolder.Folders.Count;
								pbLoadSharePoint.Maximum = folderCount;
								foreach (Folder subFolder in lib.RootFolder.Folders)
                                {
									if (Operators.CompareString(subFolder.Name, "Forms", false) != 0) {
                                        Telerik.WinControls.UI.RadTreeNode node = new Telerik.WinControls.UI.RadTreeNode(subFolder.Name);
										node.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.Folder;
										node.Image.Tag = currURL;
										node.Value = lib.Title;
										node.ToolTipText = "Folder";
										node.Tag = subFolder.ServerRelativeUrl;
										selNode.Nodes.Add(node);
										this.IterateFolders(node, subFolder, userContext);
									}
									count = count + 1; //increase count by 1
									pbLoadSharePoint.Value1 = count;
									Application.DoEvents();
								}
							} else {
								//if folders are selected
								Folder folder = userContext.Web.GetFolderByServerRelativeUrl(Conversions.ToString(selNode.Tag));
								userContext.Load(folder);
								userContext.Load(folder.Folders);
								try {
									userContext.ExecuteQuery();
								} catch (Exception ex) {
									Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
								}
								pbLoadSharePoint.Maximum = folder.Folders.Count;
								foreach (Folder subFolder in folder.Folders)
                                {
									if (Operators.CompareString(subFolder.Name, "Forms", false) != 0) {
										Telerik.WinControls.UI.RadTreeNode node = new Telerik.WinControls.UI.RadTreeNode(subFolder.Name);
										node.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.Folder;
										node.Image.Tag = selNode.Image.Tag;
										node.Value = selNode.Value;
										node.ToolTipText = "Folder";
										node.Tag = subFolder.ServerRelativeUrl;
										selNode.Nodes.Add(node);
										this.IterateFolders(node, subFolder, userContext);
									}
									count = count + 1;
									pbLoadSharePoint.Value1 = count;
									Application.DoEvents();
								}
							}
						} else {
							//this is the root node
							Microsoft.SharePoint.Client.Web web = userContext.Web;
							WebCollection webColl = web.Webs;
							userContext.Load(web);
							userContext.Load(webColl);
							userContext.Load(userContext.Web.Lists);
							try {
								userContext.ExecuteQuery();
							} catch (Exception ex) {
								Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
							}

							//populate sites within site
							foreach (Microsoft.SharePoint.Client.Web web_ in webColl)
                            {
								string webpath = "";
								if (!userContext.ServerVersion.ToString().StartsWith("14")) {
									webpath = web_.Url.Substring(web_.Url.LastIndexOf("/"));
								} else {
									webpath = web_.ServerRelativeUrl.Substring(web_.ServerRelativeUrl.LastIndexOf("/"));
								}
								if (Operators.CompareString(webpath.Substring(0, 1), "/", false) == 0) {
									webpath = webpath.Substring(1);
								}
								Telerik.WinControls.UI.RadTreeNode webNode = new Telerik.WinControls.UI.RadTreeNode(webpath);
								webNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.Site;
								if (!userContext.ServerVersion.ToString().StartsWith("14")) {
									webNode.Image.Tag = web_.Url;
								} else {
									webNode.Image.Tag = userContext.Url + "/" + webpath;
								}
								webNode.Value = web_.Title;
								webNode.ToolTipText = "Site";
								webNode.Tag = web_.ServerRelativeUrl;
								selNode.Nodes.Add(webNode);
							}

							foreach (Microsoft.SharePoint.Client.List l in userContext.Web.Lists)
                            {
                                if (MMain.SPAllSharePointLibraries)
                                {
                                    Telerik.WinControls.UI.RadTreeNode libNode = new Telerik.WinControls.UI.RadTreeNode(l.Title);

                                    //set icons for each document library type, according to SP Base Template type
                                    switch (l.BaseTemplate)
                                    {
                                        case 10102:
                                            libNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.icxddoc;
                                            break;
                                        case 101:
                                        case 109:
                                        case 113:
                                        case 114:
                                        case 116:
                                        case 121:
                                        case 122:
                                        case 123:
                                        case 175:
                                            libNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.itdl;
                                            break;
                                        case 100:
                                        case 160:
                                            libNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.itgenGIF;
                                            break;
                                        case 124:
                                        case 125:
                                        case 126:
                                        case 544:
                                            libNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.itgenJPG;
                                            break;
                                        case 119:
                                            libNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.itwp;
                                            break;
                                        default:
                                            libNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.DocLibrary;
                                            break;
                                    }
                                    if (!userContext.ServerVersion.ToString().StartsWith("14"))
                                    {
                                        libNode.Image.Tag = userContext.Web.Url;
                                    }
                                    else
                                    {
                                        libNode.Image.Tag = userContext.Url;
                                    }
                                    libNode.Value = l.Title;
                                    libNode.ToolTipText = "Document Library";
                                    libNode.Tag = l.ParentWebUrl;
                                    selNode.Nodes.Add(libNode);
                                }
                                else
                                {
                                    if (l.BaseTemplate == 101 | l.BaseTemplate == 109)
                                    {
                                        Telerik.WinControls.UI.RadTreeNode libNode = new Telerik.WinControls.UI.RadTreeNode(l.Title);
                                        libNode.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.DocLibrary;
                                        if (!userContext.ServerVersion.ToString().StartsWith("14"))
                                        {
                                            libNode.Image.Tag = userContext.Web.Url;
                                        }
                                        else
                                        {
                                            libNode.Image.Tag = userContext.Url;
                                        }
                                        libNode.Value = l.Title;
                                        libNode.ToolTipText = "Document Library";
                                        libNode.Tag = l.ParentWebUrl;
                                        selNode.Nodes.Add(libNode);
                                    }
                                }
                            }
						}
						this.rtvSharePoint.ExpandAll(); //note : ExpandAll works only for AFTER loading all sub-items according to http://www.telerik.com/community/forums/winforms/treeview/expandall-method.aspx
					} catch (Exception ex) {
						Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
					}
				} else {
					this.rtvSharePoint.Nodes.Clear();
					try {
						this.LoadAddedSite();
					} catch (Exception ex) {
						Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
					}
				}
				pbLoadSharePoint.Text = "";
				pbLoadSharePoint.Visible = false;
				//back to default
				nodeDoubleClicked = false;
			}
		}

		private void btnMoveRight_Click(System.Object sender, System.EventArgs e)
		{
			bool SelWeb = false;
			bool SelSite = false;
			bool SelDocLib = false;
			bool SelFolder = false;
			bool SelBlock = false;
			Telerik.WinControls.UI.RadListDataItem newItem = new Telerik.WinControls.UI.RadListDataItem();
			if (!Information.IsNothing(this.rtvSharePoint.SelectedNode)) {
				newItem.Text = this.rtvSharePoint.SelectedNode.FullPath;
				string obj = this.rtvSharePoint.SelectedNode.ToolTipText;
				if (Operators.CompareString(obj, "Web Site", false) == 0) {
					SelWeb = true;
					SelSite = false;
					SelDocLib = false;
					SelFolder = false;
				} else if (Operators.CompareString(obj, "Site", false) == 0) {
					SelWeb = false;
					SelSite = true;
					SelDocLib = false;
					SelFolder = false;
				} else if (Operators.CompareString(obj, "Document Library", false) == 0) {
					SelWeb = false;
					SelSite = false;
					SelDocLib = true;
					SelFolder = false;
				} else if (Operators.CompareString(obj, "Folder", false) == 0) {
					SelWeb = false;
					SelSite = false;
					SelDocLib = false;
					SelFolder = true;
				} else {
					//correct null exception in case nothing is identified, no idea why this happens because all should be covered above, i hope nothing happens if user encounters a folder without assigned type... but is 
					SelWeb = true;
					SelSite = false;
					SelDocLib = false;
					SelFolder = false;
				}
				foreach (Telerik.WinControls.UI.ListViewDataItem item in this.lstSelectedFolders.Items)
                {
					if (Operators.CompareString(item.Text, newItem.Text, false) == 0) {
						SelBlock = true;
					}
				}
				if (!SelBlock) {
					this.lstSelectedFolders.Items.Add(newItem);
					MMain.sSelectedSharePointNodes.Add(new SelectedSharePointNodes(this.rtvSharePoint.SelectedNode.FullPath, this.rtvSharePoint.SelectedNode.RootNode.Text, Conversions.ToString(this.rtvSharePoint.SelectedNode.Image.Tag), this.rtvSharePoint.SelectedNode.Value.ToString(), this.rtvSharePoint.SelectedNode.Name, Conversions.ToString(this.rtvSharePoint.SelectedNode.Tag), SelWeb, SelSite, SelDocLib, SelFolder));
				}
			}
		}

		private void btnMoveAllLeft_Click(System.Object sender, System.EventArgs e)
		{
			if ((this.lstSelectedFolders.Items.Count > 0)) {
				this.lstSelectedFolders.Items.Clear();
			}
			MMain.sSelectedSharePointNodes.Clear();
		}

		private void btnMoveLeft_Click(System.Object sender, System.EventArgs e)
		{
			int counter = 0;
			if (!Information.IsNothing(this.lstSelectedFolders.SelectedItem)) {
				foreach (SelectedSharePointNodes item in MMain.sSelectedSharePointNodes)
                {
					counter = counter + 1;
					if (Operators.CompareString(item.SelectedNodeURL, lstSelectedFolders.SelectedItem.Text, false) == 0) {
						MMain.sSelectedSharePointNodes.Remove(counter);
					}	
				}
					this.lstSelectedFolders.Items.Remove(this.lstSelectedFolders.SelectedItem);
			}
		}

		private void btnMoveAllRight_Click(System.Object sender, System.EventArgs e)
		{
			this.lstSelectedFolders.Items.Clear();
			MMain.sSelectedSharePointNodes.Clear();
			this.LoopNodes(this.rtvSharePoint.Nodes);
		}
		private void LoopNodes(Telerik.WinControls.UI.RadTreeNodeCollection nodes)
		{
			//go through all nodes
			bool SelWeb = false;
			bool SelSite = false;
			bool SelDocLib = false;
			bool SelFolder = false;
			Telerik.WinControls.UI.RadListDataItem newItem = new Telerik.WinControls.UI.RadListDataItem();
			foreach (Telerik.WinControls.UI.RadTreeNode node in nodes)
            {
				newItem.Text = node.FullPath;
				this.lstSelectedFolders.Items.Add(newItem.Text);
				string obj = node.ToolTipText;
				if (Operators.CompareString(obj, "Web Site", false) == 0) {
					SelWeb = true;
					SelSite = false;
					SelDocLib = false;
					SelFolder = false;
				} else if (Operators.CompareString(obj, "Site", false) == 0) {
					SelWeb = false;
					SelSite = true;
					SelDocLib = false;
					SelFolder = false;
				} else if (Operators.CompareString(obj, "Document Library", false) == 0) {
					SelWeb = false;
					SelSite = false;
					SelDocLib = true;
					SelFolder = false;
				} else if (Operators.CompareString(obj, "Folder", false) == 0) {
					SelWeb = false;
					SelSite = false;
					SelDocLib = false;
					SelFolder = true;
				} else {
					//correct null exception in case nothing is identified, no idea why this happens because all should be covered above, i hope nothing happens if user encounters a folder without assigned type... but is 
					SelWeb = true;
					SelSite = false;
					SelDocLib = false;
					SelFolder = false;
				}
                MMain.sSelectedSharePointNodes.Add(new SelectedSharePointNodes(node.FullPath, node.RootNode.Text, Conversions.ToString(node.Image.Tag), node.Value.ToString(), node.Name, Conversions.ToString(node.Tag), SelWeb, SelSite, SelDocLib, SelFolder));
                if (node.Nodes.Count > 0)
                { //in case node has subnodes, go through those too
                    this.LoopSubNodes(node.Nodes);
                }
			}
		}
		private void LoopSubNodes(Telerik.WinControls.UI.RadTreeNodeCollection nodes)
		{
			//go through all nodes
			bool SelWeb = false;
			bool SelSite = false;
			bool SelDocLib = false;
			bool SelFolder = false;
			Telerik.WinControls.UI.RadListDataItem newItem = new Telerik.WinControls.UI.RadListDataItem();
			foreach (Telerik.WinControls.UI.RadTreeNode node in nodes)
            {
				newItem.Text = node.FullPath;
				string obj = node.ToolTipText;
				if (Operators.CompareString(obj, "Web Site", false) == 0) {
					SelWeb = true;
					SelSite = false;
					SelDocLib = false;
					SelFolder = false;
				} else if (Operators.CompareString(obj, "Site", false) == 0) {
					SelWeb = false;
					SelSite = true;
					SelDocLib = false;
					SelFolder = false;
				} else if (Operators.CompareString(obj, "Document Library", false) == 0) {
					SelWeb = false;
					SelSite = false;
					SelDocLib = true;
					SelFolder = false;
				} else if (Operators.CompareString(obj, "Folder", false) == 0) {
					SelWeb = false;
					SelSite = false;
					SelDocLib = false;
					SelFolder = true;
				} else {
					//correct null exception in case nothing is identified, no idea why this happens because all should be covered above, i hope nothing happens if user encounters a folder without assigned type... but is 
					SelWeb = true;
					SelSite = false;
					SelDocLib = false;
					SelFolder = false;
				}
				this.lstSelectedFolders.Items.Add(newItem.Text);
				MMain.sSelectedSharePointNodes.Add(new SelectedSharePointNodes(node.FullPath, node.RootNode.Text, Conversions.ToString(node.Image.Tag), node.Value.ToString(), node.Name, Conversions.ToString(node.Tag), SelWeb, SelSite, SelDocLib, SelFolder));
                if (node.Nodes.Count > 0)
                { //in case node has subnodes, go through those too
                    this.LoopSubNodes(node.Nodes);
                }
			}
		}

		private void lstSelectedFolders_DoubleClick(System.Object sender, System.EventArgs e)
		{
			if (Information.IsNothing(this.lstSelectedFolders.SelectedItem)) {
				return;
			}
			int counter = 0;
			foreach (SelectedSharePointNodes item in MMain.sSelectedSharePointNodes)
            {
				counter = counter + 1;
				if (Operators.CompareString(item.SelectedNodeURL, lstSelectedFolders.SelectedItem.Text, false) == 0) {
					MMain.sSelectedSharePointNodes.Remove(counter);
				}	
			}
				this.lstSelectedFolders.Items.Remove(this.lstSelectedFolders.SelectedItem);
		}

		private void btnOK_Click(System.Object sender, System.EventArgs e)
		{
			MMain.EF = new Collection();
			m_canceled = false;
			this.m_fileSelectedFolders = this.getMySelectedFolders(); // get selected file folders into one string list with "|" seperator
			MMain.frmScanFoldersSubfolders = ((uint)this.chkSubfolders.ToggleState) != 0;
			int counter = MMain.EF.Count;
			for (int i = 1; i <= counter; i++)
                MMain.EF.Remove(i); //remove whole collection just to be save
            //add list for exclude folders, from left field.
            if ((this.lstExcludeFolders.Items.Count > 0))
            {
                for (int i = 0; i <= (lstExcludeFolders.Items.Count - 1); i++)
                    MMain.EF.Add(this.lstExcludeFolders.Items[i].Text, Conversions.ToString(i), null, null);
            } else {
				MMain.EF = new Collection();
			}
			MMain.SearchDone = false;
			this.Hide();
		}

		private void btnAddString_Click(System.Object sender, System.EventArgs e)
		{

            //check if Professional Version
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                Interaction.MsgBox("Filter Folders option is available only in Professional edition!", MsgBoxStyle.Exclamation, "ReplaceMagic - Notification");
                this.txtString.Text = "";
                return;
            }
			bool SelBlock = false;
			if ((this.lstExcludeFolders.Items.Count > 0)) {
				for (int i = 0; i <= (lstExcludeFolders.Items.Count - 1); i++) {
					if (Operators.CompareString(this.txtString.Text, this.lstExcludeFolders.Items[i].Text, false) == 0) {
						SelBlock = true;
					}
				}
			}
			if (!SelBlock) {
				//Add to exclude list
				this.lstExcludeFolders.Items.Add(this.txtString.Text);
			}
			//Clear txtString
			this.txtString.Text = "";
            //set cursor into field again
            this.txtString.Focus();
        }

		private void btnClearList_Click(System.Object sender, System.EventArgs e)
		{
			//Clear Excluded List
			this.lstExcludeFolders.Items.Clear();
			MMain.EF = new Collection();
            //set cursor into field again
            this.txtString.Focus();
        }

		private string getMySelectedFolders()
		{
			string my_selectedFolders = "";
			//gets selected sites and returns a string with the "|" seperator
			long ctr;
			long noOfItems;
			noOfItems = this.lstSelectedFolders.Items.Count;
			if (noOfItems != 0) {
				my_selectedFolders = this.lstSelectedFolders.Items[0].Text;
				ctr = noOfItems;
				for (long i = 2; i <= ctr; i++) {
					//limit the length of characters to a smaller number (60.000) chosen, as I assume way more than 2000 would exceed ContainsInList function in Dialogs\FrmSearchUpdate.vb
					if (Strings.Len(my_selectedFolders) < 60000)
                    {
                        my_selectedFolders = my_selectedFolders + " | " + this.lstSelectedFolders.Items[(int)(i - 1)].Text;
                    } else {
                        Interaction.MsgBox("You have reached maximum number (max. 60.000 characters) of folders that you can include !" + "\r\n" + "Please run scan folders again but this time limit number of them.", MsgBoxStyle.Information, "ReplaceMagic - Notification");
						this.m_canceled = true;
						return my_selectedFolders;
					}
				}
			}
			return my_selectedFolders;
		}
		public bool Canceled()
		{
			return this.m_canceled;
		}
		private void clearSelected()
		{
			this.m_collSelected = null;
			this.m_collSelected = new Collection();
		}
		public string getPath()
		{
			return this.m_path;
		}

		private void chkOnlyFiles_ToggleStateChanged(System.Object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
		{
			if (this.chkOnlyFiles.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
				MMain.ExcludeFilesFolders = 0;
				chkOnlyFolders.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
				chkFilesFolders.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			}
		}

		private void chkOnlyFolders_ToggleStateChanged(System.Object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
		{
			if (chkOnlyFolders.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
				MMain.ExcludeFilesFolders = 1;
				chkOnlyFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
				chkFilesFolders.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			}
		}

		private void chkFilesFolders_ToggleStateChanged(System.Object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
		{
			if (chkFilesFolders.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
				MMain.ExcludeFilesFolders = 2;
				chkOnlyFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
				chkOnlyFolders.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
			}
		}
		public string getSelectedFolders()
		{
			return this.m_fileSelectedFolders;
		}

		private void spAddSharePoint_Click(System.Object sender, System.EventArgs e)
		{
			var addSiteForm = new FrmAddSharePointSite();
			addSiteForm.ShowDialog();
			if (MMain.mainCtx != null & !MMain.SharePointAddCancelled) {
				foreach (Telerik.WinControls.UI.RadTreeNode item in this.rtvSharePoint.Nodes)
                {
					if (Operators.CompareString(item.FullPath, MMain.spData.URL, false) == 0) {
						this.bolRootExists = true;
						Interaction.MsgBox("SharePoint URL is already added!", MsgBoxStyle.OkOnly);
						break;
					} else {
						this.bolRootExists = false;
					}
				}
				if (this.bolRootExists)
                { } //do nothing, as root already contains URL
                else //add selected site to root of treeview
                {
                    this.rtvSharePoint.Nodes.Clear();
					this.lstSelectedFolders.Items.Clear();
					MMain.sSelectedSharePointNodes.Clear();
					this.LoadAddedSite(MMain.mainCtx);
				}
			}
		}

		private void btnClearTreeView_Click(System.Object sender, System.EventArgs e)
		{
			//treeviecontrol clear
			this.rtvSharePoint.Nodes.Clear();
		}

		private void txtString_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//If the RETURN key is pressed
			if (e.KeyChar == '\r' && (this.txtString.Text.CompareTo("") != 0))
			{
				//add to exclude list
				this.lstExcludeFolders.Items.Add(this.txtString.Text);
				//Clear txtString
				this.txtString.Text = "";
                //set cursor into field again
                this.txtString.Focus();
			}
		}
	}

}
