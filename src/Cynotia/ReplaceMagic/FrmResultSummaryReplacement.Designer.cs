using System;
using System.Runtime.CompilerServices;
namespace Cynotia.ReplaceMagic
{
    using Microsoft.VisualBasic.CompilerServices;
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FrmResultSummaryReplacement : global::Telerik.WinControls.UI.RadForm
	{

		//Form overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmResultSummaryReplacement));
			this.rpvSummary = new global::Telerik.WinControls.UI.RadPageView();
			this.pvSummary = new global::Telerik.WinControls.UI.RadPageViewPage();
			this.RadSplitContainer1 = new global::Telerik.WinControls.UI.RadSplitContainer();
			this.SplitPanel1 = new global::Telerik.WinControls.UI.SplitPanel();
			this.RadSplitContainer3 = new global::Telerik.WinControls.UI.RadSplitContainer();
			this.SplitPanel5 = new global::Telerik.WinControls.UI.SplitPanel();
			this.rpTotalFiles = new global::Telerik.WinControls.UI.RadPanel();
			this.lblProcessedDocuments = new global::Telerik.WinControls.UI.RadLabel();
			this.lblFoundDocuments = new global::Telerik.WinControls.UI.RadLabel();
			this.SplitPanel6 = new global::Telerik.WinControls.UI.SplitPanel();
			this.rpTotalErrors = new global::Telerik.WinControls.UI.RadPanel();
			this.lblNumberOfBrokenLinks = new global::Telerik.WinControls.UI.RadLabel();
			this.lblNumberOfErrors = new global::Telerik.WinControls.UI.RadLabel();
			this.SplitPanel7 = new global::Telerik.WinControls.UI.SplitPanel();
			this.rpTotalSize = new global::Telerik.WinControls.UI.RadPanel();
			this.lblProcessingTime = new global::Telerik.WinControls.UI.RadLabel();
			this.lblTotalDocumentSize = new global::Telerik.WinControls.UI.RadLabel();
			this.SplitPanel2 = new global::Telerik.WinControls.UI.SplitPanel();
			this.RadSplitContainer4 = new global::Telerik.WinControls.UI.RadSplitContainer();
			this.SplitPanel8 = new global::Telerik.WinControls.UI.SplitPanel();
			this.RadSplitContainer5 = new global::Telerik.WinControls.UI.RadSplitContainer();
			this.spErrorPanel = new global::Telerik.WinControls.UI.SplitPanel();
			this.rcvTotalError = new global::Telerik.WinControls.UI.RadChartView();
			this.spLinkTypesPanel = new global::Telerik.WinControls.UI.SplitPanel();
			this.rcvLinkTypes = new global::Telerik.WinControls.UI.RadChartView();
			this.SplitPanel9 = new global::Telerik.WinControls.UI.SplitPanel();
			this.RadSplitContainer6 = new global::Telerik.WinControls.UI.RadSplitContainer();
			this.spDocTypesPanel = new global::Telerik.WinControls.UI.SplitPanel();
			this.rcvDocTypes = new global::Telerik.WinControls.UI.RadChartView();
			this.spDocSizePanel = new global::Telerik.WinControls.UI.SplitPanel();
			this.rcvDocsSize = new global::Telerik.WinControls.UI.RadChartView();
			this.btnPrint = new global::Telerik.WinControls.UI.RadButton();
			this.btnOK = new global::Telerik.WinControls.UI.RadButton();
			this.RadSplitContainer2 = new global::Telerik.WinControls.UI.RadSplitContainer();
			this.SplitPanel3 = new global::Telerik.WinControls.UI.SplitPanel();
			this.SplitPanel4 = new global::Telerik.WinControls.UI.SplitPanel();
			this.lblDisable = new global::Telerik.WinControls.UI.RadLabel();
			((System.ComponentModel.ISupportInitialize)this.rpvSummary).BeginInit();
			this.rpvSummary.SuspendLayout();
			this.pvSummary.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.RadSplitContainer1).BeginInit();
			this.RadSplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel1).BeginInit();
			this.SplitPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.RadSplitContainer3).BeginInit();
			this.RadSplitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel5).BeginInit();
			this.SplitPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.rpTotalFiles).BeginInit();
			this.rpTotalFiles.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.lblProcessedDocuments).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblFoundDocuments).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel6).BeginInit();
			this.SplitPanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.rpTotalErrors).BeginInit();
			this.rpTotalErrors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.lblNumberOfBrokenLinks).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblNumberOfErrors).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel7).BeginInit();
			this.SplitPanel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.rpTotalSize).BeginInit();
			this.rpTotalSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.lblProcessingTime).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblTotalDocumentSize).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel2).BeginInit();
			this.SplitPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.RadSplitContainer4).BeginInit();
			this.RadSplitContainer4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel8).BeginInit();
			this.SplitPanel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.RadSplitContainer5).BeginInit();
			this.RadSplitContainer5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.spErrorPanel).BeginInit();
			this.spErrorPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.rcvTotalError).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.spLinkTypesPanel).BeginInit();
			this.spLinkTypesPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.rcvLinkTypes).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel9).BeginInit();
			this.SplitPanel9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.RadSplitContainer6).BeginInit();
			this.RadSplitContainer6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.spDocTypesPanel).BeginInit();
			this.spDocTypesPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.rcvDocTypes).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.spDocSizePanel).BeginInit();
			this.spDocSizePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.rcvDocsSize).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.btnPrint).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.btnOK).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadSplitContainer2).BeginInit();
			this.RadSplitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel3).BeginInit();
			this.SplitPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel4).BeginInit();
			this.SplitPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.lblDisable).BeginInit();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			this.SuspendLayout();
// rpvSummary
			this.rpvSummary.BackColor = System.Drawing.Color.FromArgb(233, 240, 249);
			this.rpvSummary.Controls.Add(this.pvSummary);
			this.rpvSummary.DefaultPage = this.pvSummary;
			this.rpvSummary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rpvSummary.Font = new System.Drawing.Font("Verdana", 10f);
			this.rpvSummary.Location = new System.Drawing.Point(0, 0);
			this.rpvSummary.Name = "rpvSummary";
			this.rpvSummary.SelectedPage = this.pvSummary;
			this.rpvSummary.Size = new System.Drawing.Size(972, 665);
			this.rpvSummary.TabIndex = 0;
			((global::Telerik.WinControls.UI.RadPageViewStripElement) this.rpvSummary.GetChildAt(0)).StripButtons = global::Telerik.WinControls.UI.StripViewButtons.None;
			((global::Telerik.WinControls.UI.RadPageViewStripElement) this.rpvSummary.GetChildAt(0)).ShowItemCloseButton = false;
// pvSummary
			this.pvSummary.BackColor = System.Drawing.Color.FromArgb(233, 240, 249);
			this.pvSummary.Controls.Add(this.RadSplitContainer1);
			this.pvSummary.Font = new System.Drawing.Font("Verdana", 10f);
			this.pvSummary.ItemSize = new System.Drawing.SizeF(178f, 30f);
			this.pvSummary.Location = new System.Drawing.Point(10, 39);
			this.pvSummary.Name = "pvSummary";
			this.pvSummary.Size = new System.Drawing.Size(951, 615);
			this.pvSummary.Text = "Replacement Summary";
// RadSplitContainer1
			this.RadSplitContainer1.Controls.Add(this.SplitPanel1);
			this.RadSplitContainer1.Controls.Add(this.SplitPanel2);
			this.RadSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadSplitContainer1.Font = new System.Drawing.Font("Verdana", 10f);
			this.RadSplitContainer1.Location = new System.Drawing.Point(0, 0);
			this.RadSplitContainer1.Name = "RadSplitContainer1";
			this.RadSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.RadSplitContainer1.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.RadSplitContainer1.Size = new System.Drawing.Size(951, 615);
			this.RadSplitContainer1.TabIndex = 0;
			this.RadSplitContainer1.TabStop = false;
// SplitPanel1
			this.SplitPanel1.BackColor = System.Drawing.Color.White;
			this.SplitPanel1.Controls.Add(this.RadSplitContainer3);
			this.SplitPanel1.Font = new System.Drawing.Font("Verdana", 10f);
			this.SplitPanel1.Location = new System.Drawing.Point(0, 0);
			this.SplitPanel1.Name = "SplitPanel1";
			this.SplitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.SplitPanel1.Size = new System.Drawing.Size(951, 72);
			this.SplitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0f, -0.3821604f);
			this.SplitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -232);
			this.SplitPanel1.TabIndex = 0;
			this.SplitPanel1.TabStop = false;
			this.SplitPanel1.Text = "SplitPanel1";
// RadSplitContainer3
			this.RadSplitContainer3.Controls.Add(this.SplitPanel5);
			this.RadSplitContainer3.Controls.Add(this.SplitPanel6);
			this.RadSplitContainer3.Controls.Add(this.SplitPanel7);
			this.RadSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadSplitContainer3.Font = new System.Drawing.Font("Verdana", 10f);
			this.RadSplitContainer3.Location = new System.Drawing.Point(0, 0);
			this.RadSplitContainer3.Name = "RadSplitContainer3";
			this.RadSplitContainer3.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.RadSplitContainer3.Size = new System.Drawing.Size(951, 72);
			this.RadSplitContainer3.TabIndex = 0;
			this.RadSplitContainer3.TabStop = false;
// SplitPanel5
			this.SplitPanel5.Controls.Add(this.rpTotalFiles);
			this.SplitPanel5.Font = new System.Drawing.Font("Verdana", 10f);
			this.SplitPanel5.Location = new System.Drawing.Point(0, 0);
			this.SplitPanel5.Name = "SplitPanel5";
			this.SplitPanel5.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.SplitPanel5.Size = new System.Drawing.Size(314, 72);
			this.SplitPanel5.TabIndex = 0;
			this.SplitPanel5.TabStop = false;
			this.SplitPanel5.Text = "SplitPanel5";
// rpTotalFiles
			this.rpTotalFiles.BackgroundImage = (System.Drawing.Image) resources.GetObject("rpTotalFiles.BackgroundImage");
			this.rpTotalFiles.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.rpTotalFiles.Controls.Add(this.lblProcessedDocuments);
			this.rpTotalFiles.Controls.Add(this.lblFoundDocuments);
			this.rpTotalFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rpTotalFiles.Font = new System.Drawing.Font("Verdana", 10f);
			this.rpTotalFiles.Location = new System.Drawing.Point(0, 0);
			this.rpTotalFiles.Name = "rpTotalFiles";
			this.rpTotalFiles.Size = new System.Drawing.Size(314, 72);
			this.rpTotalFiles.TabIndex = 0;
// lblProcessedDocuments
			this.lblProcessedDocuments.BackColor = System.Drawing.Color.Transparent;
			this.lblProcessedDocuments.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
			this.lblProcessedDocuments.Location = new System.Drawing.Point(3, 40);
			this.lblProcessedDocuments.Name = "lblProcessedDocuments";
			this.lblProcessedDocuments.Size = new System.Drawing.Size(128, 19);
			this.lblProcessedDocuments.TabIndex = 1;
			this.lblProcessedDocuments.Text = "Processed docs:";
// lblFoundDocuments
			this.lblFoundDocuments.BackColor = System.Drawing.Color.Transparent;
			this.lblFoundDocuments.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
			this.lblFoundDocuments.Location = new System.Drawing.Point(3, 14);
			this.lblFoundDocuments.Name = "lblFoundDocuments";
			this.lblFoundDocuments.Size = new System.Drawing.Size(98, 19);
			this.lblFoundDocuments.TabIndex = 0;
			this.lblFoundDocuments.Text = "Found docs:";
// SplitPanel6
			this.SplitPanel6.Controls.Add(this.rpTotalErrors);
			this.SplitPanel6.Font = new System.Drawing.Font("Verdana", 10f);
			this.SplitPanel6.Location = new System.Drawing.Point(318, 0);
			this.SplitPanel6.Name = "SplitPanel6";
			this.SplitPanel6.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.SplitPanel6.Size = new System.Drawing.Size(314, 72);
			this.SplitPanel6.TabIndex = 1;
			this.SplitPanel6.TabStop = false;
			this.SplitPanel6.Text = "SplitPanel6";
// rpTotalErrors
			this.rpTotalErrors.BackgroundImage = (System.Drawing.Image) resources.GetObject("rpTotalErrors.BackgroundImage");
			this.rpTotalErrors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.rpTotalErrors.Controls.Add(this.lblNumberOfBrokenLinks);
			this.rpTotalErrors.Controls.Add(this.lblNumberOfErrors);
			this.rpTotalErrors.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rpTotalErrors.Font = new System.Drawing.Font("Verdana", 10f);
			this.rpTotalErrors.Location = new System.Drawing.Point(0, 0);
			this.rpTotalErrors.Name = "rpTotalErrors";
			this.rpTotalErrors.Size = new System.Drawing.Size(314, 72);
			this.rpTotalErrors.TabIndex = 1;
// lblNumberOfBrokenLinks
			this.lblNumberOfBrokenLinks.BackColor = System.Drawing.Color.Transparent;
			this.lblNumberOfBrokenLinks.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
			this.lblNumberOfBrokenLinks.Location = new System.Drawing.Point(4, 40);
			this.lblNumberOfBrokenLinks.Name = "lblNumberOfBrokenLinks";
			this.lblNumberOfBrokenLinks.Size = new System.Drawing.Size(106, 19);
			this.lblNumberOfBrokenLinks.TabIndex = 1;
			this.lblNumberOfBrokenLinks.Text = "Broken links:";
// lblNumberOfErrors
			this.lblNumberOfErrors.BackColor = System.Drawing.Color.Transparent;
			this.lblNumberOfErrors.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
			this.lblNumberOfErrors.Location = new System.Drawing.Point(4, 14);
			this.lblNumberOfErrors.Name = "lblNumberOfErrors";
			this.lblNumberOfErrors.Size = new System.Drawing.Size(111, 19);
			this.lblNumberOfErrors.TabIndex = 0;
			this.lblNumberOfErrors.Text = "Skipped docs:";
// SplitPanel7
			this.SplitPanel7.Controls.Add(this.rpTotalSize);
			this.SplitPanel7.Font = new System.Drawing.Font("Verdana", 10f);
			this.SplitPanel7.Location = new System.Drawing.Point(636, 0);
			this.SplitPanel7.Name = "SplitPanel7";
			this.SplitPanel7.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.SplitPanel7.Size = new System.Drawing.Size(315, 72);
			this.SplitPanel7.TabIndex = 2;
			this.SplitPanel7.TabStop = false;
			this.SplitPanel7.Text = "SplitPanel7";
// rpTotalSize
			this.rpTotalSize.BackgroundImage = (System.Drawing.Image) resources.GetObject("rpTotalSize.BackgroundImage");
			this.rpTotalSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.rpTotalSize.Controls.Add(this.lblProcessingTime);
			this.rpTotalSize.Controls.Add(this.lblTotalDocumentSize);
			this.rpTotalSize.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rpTotalSize.Font = new System.Drawing.Font("Verdana", 10f);
			this.rpTotalSize.Location = new System.Drawing.Point(0, 0);
			this.rpTotalSize.Name = "rpTotalSize";
			this.rpTotalSize.Size = new System.Drawing.Size(315, 72);
			this.rpTotalSize.TabIndex = 2;
// lblProcessingTime
			this.lblProcessingTime.BackColor = System.Drawing.Color.Transparent;
			this.lblProcessingTime.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
			this.lblProcessingTime.Location = new System.Drawing.Point(3, 40);
			this.lblProcessingTime.Name = "lblProcessingTime";
			this.lblProcessingTime.Size = new System.Drawing.Size(132, 19);
			this.lblProcessingTime.TabIndex = 1;
			this.lblProcessingTime.Text = "Processing time:";
// lblTotalDocumentSize
			this.lblTotalDocumentSize.BackColor = System.Drawing.Color.Transparent;
			this.lblTotalDocumentSize.Font = new System.Drawing.Font("Verdana", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte) 0);
			this.lblTotalDocumentSize.Location = new System.Drawing.Point(3, 14);
			this.lblTotalDocumentSize.Name = "lblTotalDocumentSize";
			this.lblTotalDocumentSize.Size = new System.Drawing.Size(131, 19);
			this.lblTotalDocumentSize.TabIndex = 0;
			this.lblTotalDocumentSize.Text = "Documents size:";
// SplitPanel2
			this.SplitPanel2.BackColor = System.Drawing.Color.White;
			this.SplitPanel2.Controls.Add(this.RadSplitContainer4);
			this.SplitPanel2.Font = new System.Drawing.Font("Verdana", 10f);
			this.SplitPanel2.Location = new System.Drawing.Point(0, 76);
			this.SplitPanel2.Name = "SplitPanel2";
			this.SplitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.SplitPanel2.Size = new System.Drawing.Size(951, 539);
			this.SplitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0f, 0.3821604f);
			this.SplitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 232);
			this.SplitPanel2.TabIndex = 1;
			this.SplitPanel2.TabStop = false;
			this.SplitPanel2.Text = "SplitPanel2";
// RadSplitContainer4
			this.RadSplitContainer4.Controls.Add(this.SplitPanel8);
			this.RadSplitContainer4.Controls.Add(this.SplitPanel9);
			this.RadSplitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadSplitContainer4.Font = new System.Drawing.Font("Verdana", 10f);
			this.RadSplitContainer4.Location = new System.Drawing.Point(0, 0);
			this.RadSplitContainer4.Name = "RadSplitContainer4";
			this.RadSplitContainer4.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.RadSplitContainer4.Size = new System.Drawing.Size(951, 539);
			this.RadSplitContainer4.TabIndex = 0;
			this.RadSplitContainer4.TabStop = false;
// SplitPanel8
			this.SplitPanel8.Controls.Add(this.RadSplitContainer5);
			this.SplitPanel8.Font = new System.Drawing.Font("Verdana", 10f);
			this.SplitPanel8.Location = new System.Drawing.Point(0, 0);
			this.SplitPanel8.Name = "SplitPanel8";
			this.SplitPanel8.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.SplitPanel8.Size = new System.Drawing.Size(474, 539);
			this.SplitPanel8.TabIndex = 0;
			this.SplitPanel8.TabStop = false;
			this.SplitPanel8.Text = "SplitPanel8";
// RadSplitContainer5
			this.RadSplitContainer5.Controls.Add(this.spErrorPanel);
			this.RadSplitContainer5.Controls.Add(this.spLinkTypesPanel);
			this.RadSplitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadSplitContainer5.Font = new System.Drawing.Font("Verdana", 10f);
			this.RadSplitContainer5.Location = new System.Drawing.Point(0, 0);
			this.RadSplitContainer5.Name = "RadSplitContainer5";
			this.RadSplitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.RadSplitContainer5.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.RadSplitContainer5.Size = new System.Drawing.Size(474, 539);
			this.RadSplitContainer5.TabIndex = 0;
			this.RadSplitContainer5.TabStop = false;
// spErrorPanel
			this.spErrorPanel.Controls.Add(this.rcvTotalError);
			this.spErrorPanel.Font = new System.Drawing.Font("Verdana", 10f);
			this.spErrorPanel.Location = new System.Drawing.Point(0, 0);
			this.spErrorPanel.Name = "spErrorPanel";
			this.spErrorPanel.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.spErrorPanel.Size = new System.Drawing.Size(474, 268);
			this.spErrorPanel.TabIndex = 0;
			this.spErrorPanel.TabStop = false;
			this.spErrorPanel.Text = "SplitPanel10";
// rcvTotalError
			this.rcvTotalError.AreaType = global::Telerik.WinControls.UI.ChartAreaType.Pie;
			this.rcvTotalError.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rcvTotalError.Font = new System.Drawing.Font("Verdana", 10f);
			this.rcvTotalError.Location = new System.Drawing.Point(0, 0);
			this.rcvTotalError.Name = "rcvTotalError";
			this.rcvTotalError.ShowGrid = false;
			this.rcvTotalError.Size = new System.Drawing.Size(474, 268);
			this.rcvTotalError.TabIndex = 1;
// spLinkTypesPanel
			this.spLinkTypesPanel.Controls.Add(this.rcvLinkTypes);
			this.spLinkTypesPanel.Font = new System.Drawing.Font("Verdana", 10f);
			this.spLinkTypesPanel.Location = new System.Drawing.Point(0, 272);
			this.spLinkTypesPanel.Name = "spLinkTypesPanel";
			this.spLinkTypesPanel.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.spLinkTypesPanel.Size = new System.Drawing.Size(474, 267);
			this.spLinkTypesPanel.TabIndex = 1;
			this.spLinkTypesPanel.TabStop = false;
			this.spLinkTypesPanel.Text = "SplitPanel11";
// rcvLinkTypes
			this.rcvLinkTypes.AreaType = global::Telerik.WinControls.UI.ChartAreaType.Pie;
			this.rcvLinkTypes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rcvLinkTypes.Font = new System.Drawing.Font("Verdana", 10f);
			this.rcvLinkTypes.Location = new System.Drawing.Point(0, 0);
			this.rcvLinkTypes.Name = "rcvLinkTypes";
			this.rcvLinkTypes.ShowGrid = false;
			this.rcvLinkTypes.Size = new System.Drawing.Size(474, 267);
			this.rcvLinkTypes.TabIndex = 1;
// SplitPanel9
			this.SplitPanel9.Controls.Add(this.RadSplitContainer6);
			this.SplitPanel9.Font = new System.Drawing.Font("Verdana", 10f);
			this.SplitPanel9.Location = new System.Drawing.Point(478, 0);
			this.SplitPanel9.Name = "SplitPanel9";
			this.SplitPanel9.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.SplitPanel9.Size = new System.Drawing.Size(473, 539);
			this.SplitPanel9.TabIndex = 1;
			this.SplitPanel9.TabStop = false;
			this.SplitPanel9.Text = "SplitPanel9";
// RadSplitContainer6
			this.RadSplitContainer6.Controls.Add(this.spDocTypesPanel);
			this.RadSplitContainer6.Controls.Add(this.spDocSizePanel);
			this.RadSplitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadSplitContainer6.Font = new System.Drawing.Font("Verdana", 10f);
			this.RadSplitContainer6.Location = new System.Drawing.Point(0, 0);
			this.RadSplitContainer6.Name = "RadSplitContainer6";
			this.RadSplitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.RadSplitContainer6.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.RadSplitContainer6.Size = new System.Drawing.Size(473, 539);
			this.RadSplitContainer6.TabIndex = 0;
			this.RadSplitContainer6.TabStop = false;
// spDocTypesPanel
			this.spDocTypesPanel.Controls.Add(this.rcvDocTypes);
			this.spDocTypesPanel.Font = new System.Drawing.Font("Verdana", 10f);
			this.spDocTypesPanel.Location = new System.Drawing.Point(0, 0);
			this.spDocTypesPanel.Name = "spDocTypesPanel";
			this.spDocTypesPanel.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.spDocTypesPanel.Size = new System.Drawing.Size(473, 268);
			this.spDocTypesPanel.TabIndex = 0;
			this.spDocTypesPanel.TabStop = false;
			this.spDocTypesPanel.Text = "SplitPanel12";
// rcvDocTypes
			this.rcvDocTypes.AreaType = global::Telerik.WinControls.UI.ChartAreaType.Pie;
			this.rcvDocTypes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rcvDocTypes.Font = new System.Drawing.Font("Verdana", 10f);
			this.rcvDocTypes.Location = new System.Drawing.Point(0, 0);
			this.rcvDocTypes.Name = "rcvDocTypes";
			this.rcvDocTypes.ShowGrid = false;
			this.rcvDocTypes.Size = new System.Drawing.Size(473, 268);
			this.rcvDocTypes.TabIndex = 1;
// spDocSizePanel
			this.spDocSizePanel.Controls.Add(this.rcvDocsSize);
			this.spDocSizePanel.Font = new System.Drawing.Font("Verdana", 10f);
			this.spDocSizePanel.Location = new System.Drawing.Point(0, 272);
			this.spDocSizePanel.Name = "spDocSizePanel";
			this.spDocSizePanel.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.spDocSizePanel.Size = new System.Drawing.Size(473, 267);
			this.spDocSizePanel.TabIndex = 1;
			this.spDocSizePanel.TabStop = false;
			this.spDocSizePanel.Text = "SplitPanel13";
// rcvDocsSize
			this.rcvDocsSize.AreaType = global::Telerik.WinControls.UI.ChartAreaType.Pie;
			this.rcvDocsSize.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rcvDocsSize.Font = new System.Drawing.Font("Verdana", 10f);
			this.rcvDocsSize.Location = new System.Drawing.Point(0, 0);
			this.rcvDocsSize.Name = "rcvDocsSize";
			this.rcvDocsSize.ShowGrid = false;
			this.rcvDocsSize.Size = new System.Drawing.Size(473, 267);
			this.rcvDocsSize.TabIndex = 1;
// btnPrint
			this.btnPrint.Font = new System.Drawing.Font("Verdana", 10f);
			this.btnPrint.Image = (System.Drawing.Image) resources.GetObject("btnPrint.Image");
			this.btnPrint.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnPrint.Location = new System.Drawing.Point(835, 5);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(64, 43);
			this.btnPrint.TabIndex = 1;
			this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnPrint.Visible = false;
// btnOK
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.Font = new System.Drawing.Font("Verdana", 10f);
			this.btnOK.Image = (System.Drawing.Image) resources.GetObject("btnOK.Image");
			this.btnOK.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnOK.Location = new System.Drawing.Point(905, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(64, 43);
			this.btnOK.TabIndex = 2;
			this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
// RadSplitContainer2
			this.RadSplitContainer2.Controls.Add(this.SplitPanel3);
			this.RadSplitContainer2.Controls.Add(this.SplitPanel4);
			this.RadSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RadSplitContainer2.Font = new System.Drawing.Font("Verdana", 10f);
			this.RadSplitContainer2.Location = new System.Drawing.Point(0, 0);
			this.RadSplitContainer2.Name = "RadSplitContainer2";
			this.RadSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.RadSplitContainer2.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.RadSplitContainer2.Size = new System.Drawing.Size(972, 720);
			this.RadSplitContainer2.TabIndex = 3;
			this.RadSplitContainer2.TabStop = false;
// SplitPanel3
			this.SplitPanel3.Controls.Add(this.rpvSummary);
			this.SplitPanel3.Font = new System.Drawing.Font("Verdana", 10f);
			this.SplitPanel3.Location = new System.Drawing.Point(0, 0);
			this.SplitPanel3.Name = "SplitPanel3";
			this.SplitPanel3.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.SplitPanel3.Size = new System.Drawing.Size(972, 665);
			this.SplitPanel3.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0f, 0.428771f);
			this.SplitPanel3.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 307);
			this.SplitPanel3.TabIndex = 0;
			this.SplitPanel3.TabStop = false;
			this.SplitPanel3.Text = "SplitPanel3";
// SplitPanel4
			this.SplitPanel4.Controls.Add(this.lblDisable);
			this.SplitPanel4.Controls.Add(this.btnPrint);
			this.SplitPanel4.Controls.Add(this.btnOK);
			this.SplitPanel4.Font = new System.Drawing.Font("Verdana", 10f);
			this.SplitPanel4.Location = new System.Drawing.Point(0, 669);
			this.SplitPanel4.Name = "SplitPanel4";
			this.SplitPanel4.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.SplitPanel4.Size = new System.Drawing.Size(972, 51);
			this.SplitPanel4.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0f, -0.428771f);
			this.SplitPanel4.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -307);
			this.SplitPanel4.TabIndex = 1;
			this.SplitPanel4.TabStop = false;
			this.SplitPanel4.Text = "SplitPanel4";
// lblDisable
			this.lblDisable.Font = new System.Drawing.Font("Verdana", 10f);
				this.lblDisable.Location = new System.Drawing.Point(13, 17);
			this.lblDisable.Name = "lblDisable";
			this.lblDisable.Size = new System.Drawing.Size(606, 20);
			this.lblDisable.TabIndex = 3;
			this.lblDisable.Text = "To disable dashboard go to Configuration and uncheck "+"\"Show replacement dashboard\"";
// FrmResultSummaryReplacement
			this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = btnOK;
			this.ClientSize = new System.Drawing.Size(972, 720);
			this.Controls.Add(this.RadSplitContainer2);
			this.Font = new System.Drawing.Font("Verdana", 10f);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "FrmResultSummaryReplacement";
			this.RootElement.ApplyShapeToControl = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Replacement Processing Dashboard";
			((System.ComponentModel.ISupportInitialize)this.rpvSummary).EndInit();
			this.rpvSummary.ResumeLayout(false);
			this.pvSummary.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.RadSplitContainer1).EndInit();
			this.RadSplitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.SplitPanel1).EndInit();
			this.SplitPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.RadSplitContainer3).EndInit();
			this.RadSplitContainer3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.SplitPanel5).EndInit();
			this.SplitPanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.rpTotalFiles).EndInit();
			this.rpTotalFiles.ResumeLayout(false);
			this.rpTotalFiles.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.lblProcessedDocuments).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblFoundDocuments).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel6).EndInit();
			this.SplitPanel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.rpTotalErrors).EndInit();
			this.rpTotalErrors.ResumeLayout(false);
			this.rpTotalErrors.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.lblNumberOfBrokenLinks).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblNumberOfErrors).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel7).EndInit();
			this.SplitPanel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.rpTotalSize).EndInit();
			this.rpTotalSize.ResumeLayout(false);
			this.rpTotalSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.lblProcessingTime).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblTotalDocumentSize).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel2).EndInit();
			this.SplitPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.RadSplitContainer4).EndInit();
			this.RadSplitContainer4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.SplitPanel8).EndInit();
			this.SplitPanel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.RadSplitContainer5).EndInit();
			this.RadSplitContainer5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.spErrorPanel).EndInit();
			this.spErrorPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.rcvTotalError).EndInit();
			((System.ComponentModel.ISupportInitialize)this.spLinkTypesPanel).EndInit();
			this.spLinkTypesPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.rcvLinkTypes).EndInit();
			((System.ComponentModel.ISupportInitialize)this.SplitPanel9).EndInit();
			this.SplitPanel9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.RadSplitContainer6).EndInit();
			this.RadSplitContainer6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.spDocTypesPanel).EndInit();
			this.spDocTypesPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.rcvDocTypes).EndInit();
			((System.ComponentModel.ISupportInitialize)this.spDocSizePanel).EndInit();
			this.spDocSizePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.rcvDocsSize).EndInit();
			((System.ComponentModel.ISupportInitialize)this.btnPrint).EndInit();
			((System.ComponentModel.ISupportInitialize)this.btnOK).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadSplitContainer2).EndInit();
			this.RadSplitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.SplitPanel3).EndInit();
			this.SplitPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.SplitPanel4).EndInit();
			this.SplitPanel4.ResumeLayout(false);
			this.SplitPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.lblDisable).EndInit();
			((System.ComponentModel.ISupportInitialize)this).EndInit();
			this.ResumeLayout(false);

		}

		internal virtual global::Telerik.WinControls.UI.RadPageView rpvSummary
		{
			get
			{
				return _rpvSummary;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rpvSummary = value;
			}
		}
		private global::Telerik.WinControls.UI.RadPageView _rpvSummary;
		internal virtual global::Telerik.WinControls.UI.RadPageViewPage pvSummary
		{
			get
			{
				return _pvSummary;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pvSummary = value;
			}
		}
		private global::Telerik.WinControls.UI.RadPageViewPage _pvSummary;
		internal virtual global::Telerik.WinControls.UI.RadButton btnPrint
		{
			get
			{
				return _btnPrint;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_btnPrint = value;
			}
		}
		private global::Telerik.WinControls.UI.RadButton _btnPrint;
		internal virtual global::Telerik.WinControls.UI.RadButton btnOK
		{
			get
			{
				return _btnOK;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj = btnOK_Click;
					if (_btnOK != null)
					{
						_btnOK.Click -= obj;
					}
				_btnOK = value;
					if (_btnOK != null)
					{
						_btnOK.Click += obj;
					}
			}
		}
		private global::Telerik.WinControls.UI.RadButton _btnOK;
		internal virtual global::Telerik.WinControls.UI.RadSplitContainer RadSplitContainer1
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
		private global::Telerik.WinControls.UI.RadSplitContainer _RadSplitContainer1;
		internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel1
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
		private global::Telerik.WinControls.UI.SplitPanel _SplitPanel1;
		internal virtual global::Telerik.WinControls.UI.RadPanel rpTotalSize
		{
			get
			{
				return _rpTotalSize;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rpTotalSize = value;
			}
		}
		private global::Telerik.WinControls.UI.RadPanel _rpTotalSize;
		internal virtual global::Telerik.WinControls.UI.RadPanel rpTotalErrors
		{
			get
			{
				return _rpTotalErrors;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rpTotalErrors = value;
			}
		}
		private global::Telerik.WinControls.UI.RadPanel _rpTotalErrors;
		internal virtual global::Telerik.WinControls.UI.RadPanel rpTotalFiles
		{
			get
			{
				return _rpTotalFiles;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rpTotalFiles = value;
			}
		}
		private global::Telerik.WinControls.UI.RadPanel _rpTotalFiles;
		internal virtual global::Telerik.WinControls.UI.RadLabel lblProcessingTime
		{
			get
			{
				return _lblProcessingTime;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblProcessingTime = value;
			}
		}
		private global::Telerik.WinControls.UI.RadLabel _lblProcessingTime;
		internal virtual global::Telerik.WinControls.UI.RadLabel lblTotalDocumentSize
		{
			get
			{
				return _lblTotalDocumentSize;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblTotalDocumentSize = value;
			}
		}
		private global::Telerik.WinControls.UI.RadLabel _lblTotalDocumentSize;
		internal virtual global::Telerik.WinControls.UI.RadLabel lblNumberOfErrors
		{
			get
			{
				return _lblNumberOfErrors;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblNumberOfErrors = value;
			}
		}
		private global::Telerik.WinControls.UI.RadLabel _lblNumberOfErrors;
		internal virtual global::Telerik.WinControls.UI.RadLabel lblProcessedDocuments
		{
			get
			{
				return _lblProcessedDocuments;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblProcessedDocuments = value;
			}
		}
		private global::Telerik.WinControls.UI.RadLabel _lblProcessedDocuments;
		internal virtual global::Telerik.WinControls.UI.RadLabel lblFoundDocuments
		{
			get
			{
				return _lblFoundDocuments;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblFoundDocuments = value;
			}
		}
		private global::Telerik.WinControls.UI.RadLabel _lblFoundDocuments;
		internal virtual global::Telerik.WinControls.UI.RadSplitContainer RadSplitContainer2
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
		private global::Telerik.WinControls.UI.RadSplitContainer _RadSplitContainer2;
		internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel3
		{
			get
			{
				return _SplitPanel3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitPanel3 = value;
			}
		}
		private global::Telerik.WinControls.UI.SplitPanel _SplitPanel3;
		internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel4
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
		private global::Telerik.WinControls.UI.SplitPanel _SplitPanel4;
		internal virtual global::Telerik.WinControls.UI.RadSplitContainer RadSplitContainer3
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
		private global::Telerik.WinControls.UI.RadSplitContainer _RadSplitContainer3;
		internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel5
		{
			get
			{
				return _SplitPanel5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitPanel5 = value;
			}
		}
		private global::Telerik.WinControls.UI.SplitPanel _SplitPanel5;
		internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel6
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
		private global::Telerik.WinControls.UI.SplitPanel _SplitPanel6;
		internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel7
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
		private global::Telerik.WinControls.UI.SplitPanel _SplitPanel7;
		internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel2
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
		private global::Telerik.WinControls.UI.SplitPanel _SplitPanel2;
		internal virtual global::Telerik.WinControls.UI.RadSplitContainer RadSplitContainer4
		{
			get
			{
				return _RadSplitContainer4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadSplitContainer4 = value;
			}
		}
		private global::Telerik.WinControls.UI.RadSplitContainer _RadSplitContainer4;
		internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel8
		{
			get
			{
				return _SplitPanel8;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_SplitPanel8 = value;
			}
		}
		private global::Telerik.WinControls.UI.SplitPanel _SplitPanel8;
		internal virtual global::Telerik.WinControls.UI.RadSplitContainer RadSplitContainer5
		{
			get
			{
				return _RadSplitContainer5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadSplitContainer5 = value;
			}
		}
		private global::Telerik.WinControls.UI.RadSplitContainer _RadSplitContainer5;
		internal virtual global::Telerik.WinControls.UI.SplitPanel spErrorPanel
		{
			get
			{
				return _spErrorPanel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_spErrorPanel = value;
			}
		}
		private global::Telerik.WinControls.UI.SplitPanel _spErrorPanel;
		internal virtual global::Telerik.WinControls.UI.RadChartView rcvTotalError
		{
			get
			{
				return _rcvTotalError;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rcvTotalError = value;
			}
		}
		private global::Telerik.WinControls.UI.RadChartView _rcvTotalError;
		internal virtual global::Telerik.WinControls.UI.SplitPanel spLinkTypesPanel
		{
			get
			{
				return _spLinkTypesPanel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_spLinkTypesPanel = value;
			}
		}
		private global::Telerik.WinControls.UI.SplitPanel _spLinkTypesPanel;
		internal virtual global::Telerik.WinControls.UI.RadChartView rcvLinkTypes
		{
			get
			{
				return _rcvLinkTypes;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rcvLinkTypes = value;
			}
		}
		private global::Telerik.WinControls.UI.RadChartView _rcvLinkTypes;
		internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel9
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
		private global::Telerik.WinControls.UI.SplitPanel _SplitPanel9;
		internal virtual global::Telerik.WinControls.UI.RadSplitContainer RadSplitContainer6
		{
			get
			{
				return _RadSplitContainer6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadSplitContainer6 = value;
			}
		}
		private global::Telerik.WinControls.UI.RadSplitContainer _RadSplitContainer6;
		internal virtual global::Telerik.WinControls.UI.SplitPanel spDocTypesPanel
		{
			get
			{
				return _spDocTypesPanel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_spDocTypesPanel = value;
			}
		}
		private global::Telerik.WinControls.UI.SplitPanel _spDocTypesPanel;
		internal virtual global::Telerik.WinControls.UI.RadChartView rcvDocTypes
		{
			get
			{
				return _rcvDocTypes;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rcvDocTypes = value;
			}
		}
		private global::Telerik.WinControls.UI.RadChartView _rcvDocTypes;
		internal virtual global::Telerik.WinControls.UI.SplitPanel spDocSizePanel
		{
			get
			{
				return _spDocSizePanel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_spDocSizePanel = value;
			}
		}
		private global::Telerik.WinControls.UI.SplitPanel _spDocSizePanel;
		internal virtual global::Telerik.WinControls.UI.RadChartView rcvDocsSize
		{
			get
			{
				return _rcvDocsSize;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rcvDocsSize = value;
			}
		}
		private global::Telerik.WinControls.UI.RadChartView _rcvDocsSize;
		internal virtual global::Telerik.WinControls.UI.RadLabel lblNumberOfBrokenLinks
		{
			get
			{
				return _lblNumberOfBrokenLinks;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblNumberOfBrokenLinks = value;
			}
		}
		private global::Telerik.WinControls.UI.RadLabel _lblNumberOfBrokenLinks;
		internal virtual global::Telerik.WinControls.UI.RadLabel lblDisable
		{
			get
			{
				return _lblDisable;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblDisable = value;
			}
		}
		private global::Telerik.WinControls.UI.RadLabel _lblDisable;
	}

}
