/*
 * Builds a Telerik dialog for picking SharePoint folders, laid out as nested split containers. The
 * top row holds the site address box and a load button. Below it sit a tree on the left, three
 * move buttons in the middle, and a right column with an included-folders list, a subfolders
 * checkbox, a files/folders/both radio choice, an exclusion list with its text box, and Add
 * String, Clear List, OK and Cancel buttons. In the shown code only Cancel gets a click handler,
 * attached through its property setter, and Load sets the window title.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Cynotia.ReplaceMagic
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FrmSharePointSearch : Telerik.WinControls.UI.RadForm
    {
        public FrmSharePointSearch()
        {
            // Subscribing before InitializeComponent is fine because Load fires only when the form
            // is first shown, after the controls exist.
            Load += FrmSharePointSearch_Load;
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // InitializeComponent never assigns components, so it stays null here and only the
                // base disposal runs.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Being in finally, the base disposal still runs if components.Dispose throws.
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Backing field for btnCancel; write it only through the property so the click handler
        /// follows the button.
        /// </summary>
        private Telerik.WinControls.UI.RadButton _btnCancel;

        //NOTE: The following procedure is required by the Windows Form Designer
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSharePointSearch));
            this.lblSiteAddress = new Telerik.WinControls.UI.RadLabel();
            this.trvSharePoint = new Telerik.WinControls.UI.RadTreeView();
            this.txtSharepointAddress = new Telerik.WinControls.UI.RadTextBox();
            this.lblInfo1 = new Telerik.WinControls.UI.RadLabel();
            this.btnLoadSharepoint = new Telerik.WinControls.UI.RadButton();
            this.btnMoveLeftAll = new Telerik.WinControls.UI.RadButton();
            this.btnMoveLeft = new Telerik.WinControls.UI.RadButton();
            this.btnMoveRight = new Telerik.WinControls.UI.RadButton();
            this.lstSelectedFolders = new Telerik.WinControls.UI.RadListView();
            this.chkSubfolders = new Telerik.WinControls.UI.RadCheckBox();
            this.lblSelectedFolders = new Telerik.WinControls.UI.RadLabel();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnClearList = new Telerik.WinControls.UI.RadButton();
            this.btnAddString = new Telerik.WinControls.UI.RadButton();
            this.txtString = new Telerik.WinControls.UI.RadTextBox();
            this.chkFilesFolders = new Telerik.WinControls.UI.RadRadioButton();
            this.chkOnlyFolders = new Telerik.WinControls.UI.RadRadioButton();
            this.chkOnlyFiles = new Telerik.WinControls.UI.RadRadioButton();
            this.lblInfo2 = new Telerik.WinControls.UI.RadLabel();
            this.lstExcludeFolders = new Telerik.WinControls.UI.RadListView();
            this.RadSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.RadSplitContainer4 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel12 = new Telerik.WinControls.UI.SplitPanel();
            this.RadSplitContainer5 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel14 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel15 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel13 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.RadSplitContainer2 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel3 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel4 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel5 = new Telerik.WinControls.UI.SplitPanel();
            this.RadSplitContainer3 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel6 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel7 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel8 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel9 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel10 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel11 = new Telerik.WinControls.UI.SplitPanel();
            this.RadSplitContainer6 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel16 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel17 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel18 = new Telerik.WinControls.UI.SplitPanel();
            this.SplitPanel19 = new Telerik.WinControls.UI.SplitPanel();
            ((System.ComponentModel.ISupportInitialize)(this.lblSiteAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvSharePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSharepointAddress)).BeginInit();
            this.txtSharepointAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadSharepoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeftAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubfolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectedFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFilesFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstExcludeFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer1)).BeginInit();
            this.RadSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel1)).BeginInit();
            this.SplitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer4)).BeginInit();
            this.RadSplitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel12)).BeginInit();
            this.SplitPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer5)).BeginInit();
            this.RadSplitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel14)).BeginInit();
            this.SplitPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel15)).BeginInit();
            this.SplitPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel13)).BeginInit();
            this.SplitPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel2)).BeginInit();
            this.SplitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer2)).BeginInit();
            this.RadSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel3)).BeginInit();
            this.SplitPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel4)).BeginInit();
            this.SplitPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel5)).BeginInit();
            this.SplitPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer3)).BeginInit();
            this.RadSplitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel6)).BeginInit();
            this.SplitPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel7)).BeginInit();
            this.SplitPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel8)).BeginInit();
            this.SplitPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel9)).BeginInit();
            this.SplitPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel10)).BeginInit();
            this.SplitPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel11)).BeginInit();
            this.SplitPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer6)).BeginInit();
            this.RadSplitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel16)).BeginInit();
            this.SplitPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel17)).BeginInit();
            this.SplitPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel18)).BeginInit();
            this.SplitPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel19)).BeginInit();
            this.SplitPanel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            //lblSiteAddress
            //
            this.lblSiteAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSiteAddress.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblSiteAddress.Location = new System.Drawing.Point(0, 0);
            this.lblSiteAddress.Margin = new System.Windows.Forms.Padding(2);
            this.lblSiteAddress.Name = "lblSiteAddress";
            this.lblSiteAddress.Size = new System.Drawing.Size(587, 17);
            this.lblSiteAddress.TabIndex = 0;
            this.lblSiteAddress.Text = "Enter SharePoint site address";
            //
            //trvSharePoint
            //
            this.trvSharePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvSharePoint.Font = new System.Drawing.Font("Verdana", 10F);
            this.trvSharePoint.Location = new System.Drawing.Point(0, 0);
            this.trvSharePoint.Margin = new System.Windows.Forms.Padding(2);
            this.trvSharePoint.MultiSelect = true;
            this.trvSharePoint.Name = "trvSharePoint";
            this.trvSharePoint.ShowLines = true;
            this.trvSharePoint.Size = new System.Drawing.Size(270, 403);
            this.trvSharePoint.SpacingBetweenNodes = -1;
            this.trvSharePoint.TabIndex = 1;
            //
            //txtSharepointAddress
            //
            this.txtSharepointAddress.Controls.Add(this.lblInfo1);
            this.txtSharepointAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSharepointAddress.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtSharepointAddress.Location = new System.Drawing.Point(0, 0);
            this.txtSharepointAddress.Margin = new System.Windows.Forms.Padding(2);
            this.txtSharepointAddress.MinimumSize = new System.Drawing.Size(225, 24);
            this.txtSharepointAddress.Name = "txtSharepointAddress";
            this.txtSharepointAddress.RootElement.MinSize = new System.Drawing.Size(225, 24);
            this.txtSharepointAddress.Size = new System.Drawing.Size(587, 27);
            this.txtSharepointAddress.TabIndex = 2;
            //
            //lblInfo1
            //
            this.lblInfo1.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblInfo1.Location = new System.Drawing.Point(404, 28);
            this.lblInfo1.Margin = new System.Windows.Forms.Padding(2);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(252, 20);
            this.lblInfo1.TabIndex = 8;
            this.lblInfo1.Text = "List of selected folders for scanning";
            //
            //btnLoadSharepoint
            //
            this.btnLoadSharepoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadSharepoint.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnLoadSharepoint.Location = new System.Drawing.Point(0, 0);
            this.btnLoadSharepoint.Margin = new System.Windows.Forms.Padding(2);
            this.btnLoadSharepoint.Name = "btnLoadSharepoint";
            this.btnLoadSharepoint.Size = new System.Drawing.Size(251, 48);
            this.btnLoadSharepoint.TabIndex = 3;
            this.btnLoadSharepoint.Text = "Load SharePoint";
            //
            //btnMoveLeftAll
            //
            this.btnMoveLeftAll.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveLeftAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMoveLeftAll.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveLeftAll.Image = (System.Drawing.Image)resources.GetObject("btnMoveLeftAll.Image");
            this.btnMoveLeftAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveLeftAll.Location = new System.Drawing.Point(0, 0);
            this.btnMoveLeftAll.Margin = new System.Windows.Forms.Padding(2);
            this.btnMoveLeftAll.Name = "btnMoveLeftAll";
            this.btnMoveLeftAll.Size = new System.Drawing.Size(56, 31);
            this.btnMoveLeftAll.TabIndex = 7;
            this.btnMoveLeftAll.Text = "RadButton3";
            //
            //btnMoveLeft
            //
            this.btnMoveLeft.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMoveLeft.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveLeft.Image = (System.Drawing.Image)resources.GetObject("btnMoveLeft.Image");
            this.btnMoveLeft.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveLeft.Location = new System.Drawing.Point(0, 31);
            this.btnMoveLeft.Margin = new System.Windows.Forms.Padding(2);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(56, 31);
            this.btnMoveLeft.TabIndex = 6;
            this.btnMoveLeft.Text = "RadButton2";
            //
            //btnMoveRight
            //
            this.btnMoveRight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMoveRight.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveRight.Image = (System.Drawing.Image)resources.GetObject("btnMoveRight.Image");
            this.btnMoveRight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveRight.Location = new System.Drawing.Point(0, 62);
            this.btnMoveRight.Margin = new System.Windows.Forms.Padding(2);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(56, 31);
            this.btnMoveRight.TabIndex = 5;
            this.btnMoveRight.Text = "RadButton1";
            //
            //lstSelectedFolders
            //
            this.lstSelectedFolders.AllowArbitraryItemHeight = true;
            this.lstSelectedFolders.AllowArbitraryItemWidth = true;
            this.lstSelectedFolders.AutoScroll = true;
            this.lstSelectedFolders.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] { new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Included Folders") });
            this.lstSelectedFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSelectedFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstSelectedFolders.Location = new System.Drawing.Point(0, 0);
            this.lstSelectedFolders.Margin = new System.Windows.Forms.Padding(2);
            this.lstSelectedFolders.Name = "lstSelectedFolders";
            this.lstSelectedFolders.Size = new System.Drawing.Size(508, 153);
            this.lstSelectedFolders.TabIndex = 10;
            //
            //chkSubfolders
            //
            this.chkSubfolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkSubfolders.Location = new System.Drawing.Point(349, 2);
            this.chkSubfolders.Margin = new System.Windows.Forms.Padding(2);
            this.chkSubfolders.Name = "chkSubfolders";
            this.chkSubfolders.Size = new System.Drawing.Size(162, 20);
            this.chkSubfolders.TabIndex = 9;
            this.chkSubfolders.Text = "Search in subfolders";
            //
            //lblSelectedFolders
            //
            this.lblSelectedFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectedFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblSelectedFolders.Location = new System.Drawing.Point(0, 0);
            this.lblSelectedFolders.Margin = new System.Windows.Forms.Padding(2);
            this.lblSelectedFolders.Name = "lblSelectedFolders";
            this.lblSelectedFolders.Size = new System.Drawing.Size(508, 17);
            this.lblSelectedFolders.TabIndex = 11;
            this.lblSelectedFolders.Text = "List of selected folders for scanning";
            //
            //btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(124, 21);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            //
            //btnOK
            //
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnOK.Location = new System.Drawing.Point(0, 0);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(124, 21);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "OK";
            //
            //btnClearList
            //
            this.btnClearList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClearList.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnClearList.Location = new System.Drawing.Point(0, 0);
            this.btnClearList.Margin = new System.Windows.Forms.Padding(2);
            this.btnClearList.Name = "btnClearList";
            this.btnClearList.Size = new System.Drawing.Size(124, 21);
            this.btnClearList.TabIndex = 20;
            this.btnClearList.Text = "Clear List";
            //
            //btnAddString
            //
            this.btnAddString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddString.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnAddString.Location = new System.Drawing.Point(0, 0);
            this.btnAddString.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddString.Name = "btnAddString";
            this.btnAddString.Size = new System.Drawing.Size(124, 21);
            this.btnAddString.TabIndex = 19;
            this.btnAddString.Text = "Add String";
            //
            //txtString
            //
            this.txtString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtString.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtString.Location = new System.Drawing.Point(0, 0);
            this.txtString.Margin = new System.Windows.Forms.Padding(2);
            this.txtString.Name = "txtString";
            this.txtString.Size = new System.Drawing.Size(508, 20);
            this.txtString.TabIndex = 18;
            this.txtString.TabStop = false;
            //
            //chkFilesFolders
            //
            this.chkFilesFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkFilesFolders.Location = new System.Drawing.Point(390, 2);
            this.chkFilesFolders.Margin = new System.Windows.Forms.Padding(2);
            this.chkFilesFolders.Name = "chkFilesFolders";
            this.chkFilesFolders.Size = new System.Drawing.Size(121, 20);
            this.chkFilesFolders.TabIndex = 26;
            this.chkFilesFolders.Text = "Files && Folders";
            //
            //chkOnlyFolders
            //
            this.chkOnlyFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkOnlyFolders.Location = new System.Drawing.Point(280, 2);
            this.chkOnlyFolders.Margin = new System.Windows.Forms.Padding(2);
            this.chkOnlyFolders.Name = "chkOnlyFolders";
            this.chkOnlyFolders.Size = new System.Drawing.Size(104, 20);
            this.chkOnlyFolders.TabIndex = 25;
            this.chkOnlyFolders.Text = "only Folders";
            //
            //chkOnlyFiles
            //
            this.chkOnlyFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOnlyFiles.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkOnlyFiles.Location = new System.Drawing.Point(191, 0);
            this.chkOnlyFiles.Margin = new System.Windows.Forms.Padding(2);
            this.chkOnlyFiles.Name = "chkOnlyFiles";
            this.chkOnlyFiles.Size = new System.Drawing.Size(85, 20);
            this.chkOnlyFiles.TabIndex = 24;
            this.chkOnlyFiles.Text = "only Files";
            this.chkOnlyFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            //
            //lblInfo2
            //
            this.lblInfo2.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblInfo2.Location = new System.Drawing.Point(2, 2);
            this.lblInfo2.Margin = new System.Windows.Forms.Padding(2);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(65, 20);
            this.lblInfo2.TabIndex = 23;
            this.lblInfo2.Text = "Exclude ";
            //
            //lstExcludeFolders
            //
            this.lstExcludeFolders.AllowArbitraryItemHeight = true;
            this.lstExcludeFolders.AllowArbitraryItemWidth = true;
            this.lstExcludeFolders.AutoScroll = true;
            this.lstExcludeFolders.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] { new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Exclude String") });
            this.lstExcludeFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstExcludeFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstExcludeFolders.Location = new System.Drawing.Point(0, 0);
            this.lstExcludeFolders.Margin = new System.Windows.Forms.Padding(2);
            this.lstExcludeFolders.Name = "lstExcludeFolders";
            this.lstExcludeFolders.Size = new System.Drawing.Size(508, 150);
            this.lstExcludeFolders.TabIndex = 27;
            //
            //RadSplitContainer1
            //
            this.RadSplitContainer1.Controls.Add(this.SplitPanel1);
            this.RadSplitContainer1.Controls.Add(this.SplitPanel2);
            this.RadSplitContainer1.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadSplitContainer1.Location = new System.Drawing.Point(2, 7);
            this.RadSplitContainer1.Name = "RadSplitContainer1";
            this.RadSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RadSplitContainer1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.RadSplitContainer1.Size = new System.Drawing.Size(842, 455);
            this.RadSplitContainer1.TabIndex = 28;
            this.RadSplitContainer1.TabStop = false;
            //
            //SplitPanel1
            //
            this.SplitPanel1.Controls.Add(this.RadSplitContainer4);
            this.SplitPanel1.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel1.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel1.Name = "SplitPanel1";
            this.SplitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel1.Size = new System.Drawing.Size(842, 48);
            this.SplitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.3938849F);
            this.SplitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -219);
            this.SplitPanel1.TabIndex = 0;
            this.SplitPanel1.TabStop = false;
            this.SplitPanel1.Text = "SplitPanel1";
            //
            //RadSplitContainer4
            //
            this.RadSplitContainer4.Controls.Add(this.SplitPanel12);
            this.RadSplitContainer4.Controls.Add(this.SplitPanel13);
            this.RadSplitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer4.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadSplitContainer4.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer4.Name = "RadSplitContainer4";
            this.RadSplitContainer4.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.RadSplitContainer4.Size = new System.Drawing.Size(842, 48);
            this.RadSplitContainer4.TabIndex = 0;
            this.RadSplitContainer4.TabStop = false;
            //
            //SplitPanel12
            //
            this.SplitPanel12.Controls.Add(this.RadSplitContainer5);
            this.SplitPanel12.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel12.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel12.Name = "SplitPanel12";
            this.SplitPanel12.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel12.Size = new System.Drawing.Size(587, 48);
            this.SplitPanel12.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.2007576F, 0F);
            this.SplitPanel12.SizeInfo.SplitterCorrection = new System.Drawing.Size(106, 0);
            this.SplitPanel12.TabIndex = 0;
            this.SplitPanel12.TabStop = false;
            this.SplitPanel12.Text = "SplitPanel12";
            //
            //RadSplitContainer5
            //
            this.RadSplitContainer5.Controls.Add(this.SplitPanel14);
            this.RadSplitContainer5.Controls.Add(this.SplitPanel15);
            this.RadSplitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer5.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadSplitContainer5.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer5.Name = "RadSplitContainer5";
            this.RadSplitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RadSplitContainer5.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.RadSplitContainer5.Size = new System.Drawing.Size(587, 48);
            this.RadSplitContainer5.TabIndex = 0;
            this.RadSplitContainer5.TabStop = false;
            //
            //SplitPanel14
            //
            this.SplitPanel14.Controls.Add(this.lblSiteAddress);
            this.SplitPanel14.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel14.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel14.Name = "SplitPanel14";
            this.SplitPanel14.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel14.Size = new System.Drawing.Size(587, 17);
            this.SplitPanel14.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1136364F);
            this.SplitPanel14.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -5);
            this.SplitPanel14.TabIndex = 0;
            this.SplitPanel14.TabStop = false;
            this.SplitPanel14.Text = "SplitPanel14";
            //
            //SplitPanel15
            //
            this.SplitPanel15.Controls.Add(this.txtSharepointAddress);
            this.SplitPanel15.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel15.Location = new System.Drawing.Point(0, 21);
            this.SplitPanel15.Name = "SplitPanel15";
            this.SplitPanel15.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel15.Size = new System.Drawing.Size(587, 27);
            this.SplitPanel15.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.1136364F);
            this.SplitPanel15.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 5);
            this.SplitPanel15.TabIndex = 1;
            this.SplitPanel15.TabStop = false;
            this.SplitPanel15.Text = "SplitPanel15";
            //
            //SplitPanel13
            //
            this.SplitPanel13.Controls.Add(this.btnLoadSharepoint);
            this.SplitPanel13.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel13.Location = new System.Drawing.Point(591, 0);
            this.SplitPanel13.Name = "SplitPanel13";
            this.SplitPanel13.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel13.Size = new System.Drawing.Size(251, 48);
            this.SplitPanel13.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.2007576F, 0F);
            this.SplitPanel13.SizeInfo.SplitterCorrection = new System.Drawing.Size(-106, 0);
            this.SplitPanel13.TabIndex = 1;
            this.SplitPanel13.TabStop = false;
            this.SplitPanel13.Text = "SplitPanel13";
            //
            //SplitPanel2
            //
            this.SplitPanel2.Controls.Add(this.RadSplitContainer2);
            this.SplitPanel2.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel2.Location = new System.Drawing.Point(0, 52);
            this.SplitPanel2.Name = "SplitPanel2";
            this.SplitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel2.Size = new System.Drawing.Size(842, 403);
            this.SplitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.3938849F);
            this.SplitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 219);
            this.SplitPanel2.TabIndex = 1;
            this.SplitPanel2.TabStop = false;
            this.SplitPanel2.Text = "SplitPanel2";
            //
            //RadSplitContainer2
            //
            this.RadSplitContainer2.Controls.Add(this.SplitPanel3);
            this.RadSplitContainer2.Controls.Add(this.SplitPanel4);
            this.RadSplitContainer2.Controls.Add(this.SplitPanel5);
            this.RadSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer2.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer2.Name = "RadSplitContainer2";
            this.RadSplitContainer2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.RadSplitContainer2.Size = new System.Drawing.Size(842, 403);
            this.RadSplitContainer2.TabIndex = 29;
            this.RadSplitContainer2.TabStop = false;
            //
            //SplitPanel3
            //
            this.SplitPanel3.Controls.Add(this.trvSharePoint);
            this.SplitPanel3.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel3.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel3.Name = "SplitPanel3";
            this.SplitPanel3.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel3.Size = new System.Drawing.Size(270, 403);
            this.SplitPanel3.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.009275893F, 0F);
            this.SplitPanel3.SizeInfo.SplitterCorrection = new System.Drawing.Size(-161, 0);
            this.SplitPanel3.TabIndex = 0;
            this.SplitPanel3.TabStop = false;
            this.SplitPanel3.Text = "SplitPanel3";
            //
            //SplitPanel4
            //
            this.SplitPanel4.Controls.Add(this.btnMoveRight);
            this.SplitPanel4.Controls.Add(this.btnMoveLeft);
            this.SplitPanel4.Controls.Add(this.btnMoveLeftAll);
            this.SplitPanel4.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel4.Location = new System.Drawing.Point(274, 0);
            this.SplitPanel4.Name = "SplitPanel4";
            this.SplitPanel4.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel4.Size = new System.Drawing.Size(56, 403);
            this.SplitPanel4.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.2660084F, 0F);
            this.SplitPanel4.SizeInfo.SplitterCorrection = new System.Drawing.Size(-168, 0);
            this.SplitPanel4.TabIndex = 1;
            this.SplitPanel4.TabStop = false;
            this.SplitPanel4.Text = "SplitPanel4";
            //
            //SplitPanel5
            //
            this.SplitPanel5.Controls.Add(this.RadSplitContainer3);
            this.SplitPanel5.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel5.Location = new System.Drawing.Point(334, 0);
            this.SplitPanel5.Name = "SplitPanel5";
            this.SplitPanel5.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel5.Size = new System.Drawing.Size(508, 403);
            this.SplitPanel5.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.2752843F, 0F);
            this.SplitPanel5.SizeInfo.SplitterCorrection = new System.Drawing.Size(329, 0);
            this.SplitPanel5.TabIndex = 2;
            this.SplitPanel5.TabStop = false;
            this.SplitPanel5.Text = "SplitPanel5";
            //
            //RadSplitContainer3
            //
            this.RadSplitContainer3.Controls.Add(this.SplitPanel6);
            this.RadSplitContainer3.Controls.Add(this.SplitPanel7);
            this.RadSplitContainer3.Controls.Add(this.SplitPanel8);
            this.RadSplitContainer3.Controls.Add(this.SplitPanel9);
            this.RadSplitContainer3.Controls.Add(this.SplitPanel10);
            this.RadSplitContainer3.Controls.Add(this.SplitPanel11);
            this.RadSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer3.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadSplitContainer3.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer3.Name = "RadSplitContainer3";
            this.RadSplitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RadSplitContainer3.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.RadSplitContainer3.Size = new System.Drawing.Size(508, 403);
            this.RadSplitContainer3.TabIndex = 0;
            this.RadSplitContainer3.TabStop = false;
            //
            //SplitPanel6
            //
            this.SplitPanel6.Controls.Add(this.lblSelectedFolders);
            this.SplitPanel6.Controls.Add(this.chkSubfolders);
            this.SplitPanel6.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel6.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel6.Name = "SplitPanel6";
            this.SplitPanel6.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel6.Size = new System.Drawing.Size(508, 17);
            this.SplitPanel6.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1216988F);
            this.SplitPanel6.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -57);
            this.SplitPanel6.TabIndex = 0;
            this.SplitPanel6.TabStop = false;
            this.SplitPanel6.Text = "SplitPanel6";
            //
            //SplitPanel7
            //
            this.SplitPanel7.Controls.Add(this.lstSelectedFolders);
            this.SplitPanel7.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel7.Location = new System.Drawing.Point(0, 21);
            this.SplitPanel7.Name = "SplitPanel7";
            this.SplitPanel7.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel7.Size = new System.Drawing.Size(508, 153);
            this.SplitPanel7.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.2316203F);
            this.SplitPanel7.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 108);
            this.SplitPanel7.TabIndex = 1;
            this.SplitPanel7.TabStop = false;
            this.SplitPanel7.Text = "SplitPanel7";
            //
            //SplitPanel8
            //
            this.SplitPanel8.Controls.Add(this.chkOnlyFolders);
            this.SplitPanel8.Controls.Add(this.chkFilesFolders);
            this.SplitPanel8.Controls.Add(this.lblInfo2);
            this.SplitPanel8.Controls.Add(this.chkOnlyFiles);
            this.SplitPanel8.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel8.Location = new System.Drawing.Point(0, 178);
            this.SplitPanel8.Name = "SplitPanel8";
            this.SplitPanel8.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel8.Size = new System.Drawing.Size(508, 22);
            this.SplitPanel8.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1088508F);
            this.SplitPanel8.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -51);
            this.SplitPanel8.TabIndex = 2;
            this.SplitPanel8.TabStop = false;
            this.SplitPanel8.Text = "SplitPanel8";
            //
            //SplitPanel9
            //
            this.SplitPanel9.Controls.Add(this.lstExcludeFolders);
            this.SplitPanel9.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel9.Location = new System.Drawing.Point(0, 204);
            this.SplitPanel9.Name = "SplitPanel9";
            this.SplitPanel9.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel9.Size = new System.Drawing.Size(508, 150);
            this.SplitPanel9.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.2251963F);
            this.SplitPanel9.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 105);
            this.SplitPanel9.TabIndex = 3;
            this.SplitPanel9.TabStop = false;
            this.SplitPanel9.Text = "SplitPanel9";
            //
            //SplitPanel10
            //
            this.SplitPanel10.Controls.Add(this.txtString);
            this.SplitPanel10.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel10.Location = new System.Drawing.Point(0, 358);
            this.SplitPanel10.Name = "SplitPanel10";
            this.SplitPanel10.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel10.Size = new System.Drawing.Size(508, 20);
            this.SplitPanel10.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1152748F);
            this.SplitPanel10.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -54);
            this.SplitPanel10.TabIndex = 4;
            this.SplitPanel10.TabStop = false;
            this.SplitPanel10.Text = "SplitPanel10";
            //
            //SplitPanel11
            //
            this.SplitPanel11.Controls.Add(this.RadSplitContainer6);
            this.SplitPanel11.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel11.Location = new System.Drawing.Point(0, 382);
            this.SplitPanel11.Name = "SplitPanel11";
            this.SplitPanel11.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel11.Size = new System.Drawing.Size(508, 21);
            this.SplitPanel11.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1109922F);
            this.SplitPanel11.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -51);
            this.SplitPanel11.TabIndex = 5;
            this.SplitPanel11.TabStop = false;
            this.SplitPanel11.Text = "SplitPanel11";
            //
            //RadSplitContainer6
            //
            this.RadSplitContainer6.Controls.Add(this.SplitPanel16);
            this.RadSplitContainer6.Controls.Add(this.SplitPanel17);
            this.RadSplitContainer6.Controls.Add(this.SplitPanel18);
            this.RadSplitContainer6.Controls.Add(this.SplitPanel19);
            this.RadSplitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer6.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadSplitContainer6.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer6.Name = "RadSplitContainer6";
            this.RadSplitContainer6.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.RadSplitContainer6.Size = new System.Drawing.Size(508, 21);
            this.RadSplitContainer6.TabIndex = 0;
            this.RadSplitContainer6.TabStop = false;
            //
            //SplitPanel16
            //
            this.SplitPanel16.Controls.Add(this.btnAddString);
            this.SplitPanel16.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel16.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel16.Name = "SplitPanel16";
            this.SplitPanel16.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel16.Size = new System.Drawing.Size(124, 21);
            this.SplitPanel16.TabIndex = 0;
            this.SplitPanel16.TabStop = false;
            this.SplitPanel16.Text = "SplitPanel16";
            //
            //SplitPanel17
            //
            this.SplitPanel17.Controls.Add(this.btnClearList);
            this.SplitPanel17.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel17.Location = new System.Drawing.Point(128, 0);
            this.SplitPanel17.Name = "SplitPanel17";
            this.SplitPanel17.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel17.Size = new System.Drawing.Size(124, 21);
            this.SplitPanel17.TabIndex = 1;
            this.SplitPanel17.TabStop = false;
            this.SplitPanel17.Text = "SplitPanel17";
            //
            //SplitPanel18
            //
            this.SplitPanel18.Controls.Add(this.btnOK);
            this.SplitPanel18.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel18.Location = new System.Drawing.Point(256, 0);
            this.SplitPanel18.Name = "SplitPanel18";
            this.SplitPanel18.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel18.Size = new System.Drawing.Size(124, 21);
            this.SplitPanel18.TabIndex = 2;
            this.SplitPanel18.TabStop = false;
            this.SplitPanel18.Text = "SplitPanel18";
            //
            //SplitPanel19
            //
            this.SplitPanel19.Controls.Add(this.btnCancel);
            this.SplitPanel19.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel19.Location = new System.Drawing.Point(384, 0);
            this.SplitPanel19.Name = "SplitPanel19";
            this.SplitPanel19.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel19.Size = new System.Drawing.Size(124, 21);
            this.SplitPanel19.TabIndex = 3;
            this.SplitPanel19.TabStop = false;
            this.SplitPanel19.Text = "SplitPanel19";
            //
            //FrmSharePointSearch
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = (System.Windows.Forms.IButtonControl)this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1306, 473);
            this.Controls.Add(this.RadSplitContainer1);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmSharePointSearch";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSharePointSearch";
            ((System.ComponentModel.ISupportInitialize)(this.lblSiteAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvSharePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSharepointAddress)).EndInit();
            this.txtSharepointAddress.ResumeLayout(false);
            this.txtSharepointAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadSharepoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeftAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubfolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectedFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFilesFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstExcludeFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer1)).EndInit();
            this.RadSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel1)).EndInit();
            this.SplitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer4)).EndInit();
            this.RadSplitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel12)).EndInit();
            this.SplitPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer5)).EndInit();
            this.RadSplitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel14)).EndInit();
            this.SplitPanel14.ResumeLayout(false);
            this.SplitPanel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel15)).EndInit();
            this.SplitPanel15.ResumeLayout(false);
            this.SplitPanel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel13)).EndInit();
            this.SplitPanel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel2)).EndInit();
            this.SplitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer2)).EndInit();
            this.RadSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel3)).EndInit();
            this.SplitPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel4)).EndInit();
            this.SplitPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel5)).EndInit();
            this.SplitPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer3)).EndInit();
            this.RadSplitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel6)).EndInit();
            this.SplitPanel6.ResumeLayout(false);
            this.SplitPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel7)).EndInit();
            this.SplitPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel8)).EndInit();
            this.SplitPanel8.ResumeLayout(false);
            this.SplitPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel9)).EndInit();
            this.SplitPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel10)).EndInit();
            this.SplitPanel10.ResumeLayout(false);
            this.SplitPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel11)).EndInit();
            this.SplitPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer6)).EndInit();
            this.RadSplitContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel16)).EndInit();
            this.SplitPanel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel17)).EndInit();
            this.SplitPanel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel18)).EndInit();
            this.SplitPanel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel19)).EndInit();
            this.SplitPanel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblSiteAddress { get; set; }

        internal virtual Telerik.WinControls.UI.RadTreeView trvSharePoint { get; set; }

        internal virtual Telerik.WinControls.UI.RadTextBox txtSharepointAddress { get; set; }

        internal virtual Telerik.WinControls.UI.RadButton btnLoadSharepoint { get; set; }

        internal virtual Telerik.WinControls.UI.RadButton btnMoveLeftAll { get; set; }

        internal virtual Telerik.WinControls.UI.RadButton btnMoveLeft { get; set; }

        internal virtual Telerik.WinControls.UI.RadButton btnMoveRight { get; set; }

        internal virtual Telerik.WinControls.UI.RadListView lstSelectedFolders { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSubfolders { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel lblInfo1 { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel lblSelectedFolders { get; set; }

        /// <summary>
        /// Only this control property has a custom setter: replacing the button detaches
        /// btnCancel_Click from the old one and attaches it to the new one. That way exactly one
        /// button raises it, including the one InitializeComponent assigns.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadButton btnCancel
        {
            get
            {
                return _btnCancel;
            }

            // Synchronized locks on the form instance, so two concurrent assignments cannot both
            // detach from the same old button.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = btnCancel_Click;
                var withEventsField__btnCancel = _btnCancel;
                // The old button is null on the first assignment, and assigning null just detaches
                // without attaching anything.
                if (withEventsField__btnCancel != null)
                {
                    withEventsField__btnCancel.Click -= obj;
                }

                _btnCancel = value;
                withEventsField__btnCancel = _btnCancel;
                if (withEventsField__btnCancel != null)
                {
                    withEventsField__btnCancel.Click += obj;
                }
            }
        }

        /// <summary>
        /// btnOK, btnClearList and btnAddString are plain auto-properties, so assigning them wires
        /// no click handler.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadButton btnOK { get; set; }

        internal virtual Telerik.WinControls.UI.RadButton btnClearList { get; set; }

        internal virtual Telerik.WinControls.UI.RadButton btnAddString { get; set; }

        internal virtual Telerik.WinControls.UI.RadTextBox txtString { get; set; }

        internal virtual Telerik.WinControls.UI.RadRadioButton chkFilesFolders { get; set; }

        internal virtual Telerik.WinControls.UI.RadRadioButton chkOnlyFolders { get; set; }

        /// <summary>
        /// InitializeComponent sets this radio On, so "only Files" is the starting choice of the
        /// three.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadRadioButton chkOnlyFiles { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel lblInfo2 { get; set; }

        internal virtual Telerik.WinControls.UI.RadListView lstExcludeFolders { get; set; }

        internal virtual Telerik.WinControls.UI.RadSplitContainer RadSplitContainer1 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel1 { get; set; }

        internal virtual Telerik.WinControls.UI.RadSplitContainer RadSplitContainer4 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel12 { get; set; }

        internal virtual Telerik.WinControls.UI.RadSplitContainer RadSplitContainer5 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel14 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel15 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel13 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel2 { get; set; }

        internal virtual Telerik.WinControls.UI.RadSplitContainer RadSplitContainer2 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel3 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel4 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel5 { get; set; }

        internal virtual Telerik.WinControls.UI.RadSplitContainer RadSplitContainer3 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel6 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel7 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel8 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel9 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel10 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel11 { get; set; }

        internal virtual Telerik.WinControls.UI.RadSplitContainer RadSplitContainer6 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel16 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel17 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel18 { get; set; }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel19 { get; set; }

        /// <summary>
        /// Hide keeps the form and its lists alive, so the same instance can be shown again with
        /// its selections intact. The form's CancelButton is this button, so pressing Esc also ends
        /// up here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void FrmSharePointSearch_Load(object sender, EventArgs e)
        {
            this.Text = "SharePoint Folder(s) Selection - " + this.ProductName + " (Version " + this.ProductVersion.ToString() + ")";
        }
    }
}
