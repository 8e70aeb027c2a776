using Microsoft.VisualBasic;
using System;
using System.Configuration;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrmResultSummary : RadForm
    {
        #region Def
        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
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
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmResultSummary));
            Telerik.WinControls.UI.CartesianArea CartesianArea1 = new Telerik.WinControls.UI.CartesianArea();
            Telerik.WinControls.UI.CartesianArea CartesianArea2 = new Telerik.WinControls.UI.CartesianArea();
            Telerik.WinControls.UI.CartesianArea CartesianArea3 = new Telerik.WinControls.UI.CartesianArea();
            Telerik.WinControls.UI.CartesianArea CartesianArea4 = new Telerik.WinControls.UI.CartesianArea();
            Telerik.WinControls.UI.CartesianArea CartesianArea5 = new Telerik.WinControls.UI.CartesianArea();
            Telerik.WinControls.UI.CartesianArea CartesianArea6 = new Telerik.WinControls.UI.CartesianArea();
            this.rpvSummary = new Telerik.WinControls.UI.RadPageView();
            this.pvSummary = new Telerik.WinControls.UI.RadPageViewPage();
            this.RadSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.RadSplitContainer3 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel5 = new Telerik.WinControls.UI.SplitPanel();
            this.rpTotalFiles = new Telerik.WinControls.UI.RadPanel();
            this.lblProcessedDocuments = new Telerik.WinControls.UI.RadLabel();
            this.lblFoundDocuments = new Telerik.WinControls.UI.RadLabel();
            this.SplitPanel6 = new Telerik.WinControls.UI.SplitPanel();
            this.rpTotalErrors = new Telerik.WinControls.UI.RadPanel();
            this.lblNumberOfBrokenLinks = new Telerik.WinControls.UI.RadLabel();
            this.lblNumberOfErrors = new Telerik.WinControls.UI.RadLabel();
            this.SplitPanel7 = new Telerik.WinControls.UI.SplitPanel();
            this.rpTotalSize = new Telerik.WinControls.UI.RadPanel();
            this.lblProcessingTime = new Telerik.WinControls.UI.RadLabel();
            this.lblTotalDocumentSize = new Telerik.WinControls.UI.RadLabel();
            this.SplitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.RadSplitContainer4 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel8 = new Telerik.WinControls.UI.SplitPanel();
            this.RadSplitContainer5 = new Telerik.WinControls.UI.RadSplitContainer();
            this.spErrorPanel = new Telerik.WinControls.UI.SplitPanel();
            this.rcvTotalError = new Telerik.WinControls.UI.RadChartView();
            this.spLinkTypesPanel = new Telerik.WinControls.UI.SplitPanel();
            this.rcvLinkTypes = new Telerik.WinControls.UI.RadChartView();
            this.SplitPanel9 = new Telerik.WinControls.UI.SplitPanel();
            this.RadSplitContainer6 = new Telerik.WinControls.UI.RadSplitContainer();
            this.spDocTypesPanel = new Telerik.WinControls.UI.SplitPanel();
            this.rcvDocTypes = new Telerik.WinControls.UI.RadChartView();
            this.spDocSizePanel = new Telerik.WinControls.UI.SplitPanel();
            this.rcvDocsSize = new Telerik.WinControls.UI.RadChartView();
            this.pvDocsPerCreationDate = new Telerik.WinControls.UI.RadPageViewPage();
            this.splitCreateDate = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel10 = new Telerik.WinControls.UI.SplitPanel();
            this.rcvCreateDateCounter = new Telerik.WinControls.UI.RadChartView();
            this.SplitPanel11 = new Telerik.WinControls.UI.SplitPanel();
            this.rcvCreateDateSize = new Telerik.WinControls.UI.RadChartView();
            this.pvDocsPerModificationDate = new Telerik.WinControls.UI.RadPageViewPage();
            this.splitModifyDate = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel12 = new Telerik.WinControls.UI.SplitPanel();
            this.rcvModifyDateCounter = new Telerik.WinControls.UI.RadChartView();
            this.SplitPanel13 = new Telerik.WinControls.UI.SplitPanel();
            this.rcvModifyDateSize = new Telerik.WinControls.UI.RadChartView();
            this.pvDocsPerAccessedDate = new Telerik.WinControls.UI.RadPageViewPage();
            this.splitAccessDate = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel14 = new Telerik.WinControls.UI.SplitPanel();
            this.rcvAccessDateCounter = new Telerik.WinControls.UI.RadChartView();
            this.SplitPanel15 = new Telerik.WinControls.UI.SplitPanel();
            this.rcvAccessDateSize = new Telerik.WinControls.UI.RadChartView();
            this.RadSplitContainer2 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel3 = new Telerik.WinControls.UI.SplitPanel();
            this.rpPrintable = new Telerik.WinControls.UI.RadPanel();
            this.SplitPanel4 = new Telerik.WinControls.UI.SplitPanel();
            this.lblDocsAge = new Telerik.WinControls.UI.RadLabel();
            this.lblDisable = new Telerik.WinControls.UI.RadLabel();
            this.btnPrint = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.rpvSummary)).BeginInit();
            this.rpvSummary.SuspendLayout();
            this.pvSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer1)).BeginInit();
            this.RadSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel1)).BeginInit();
            this.SplitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer3)).BeginInit();
            this.RadSplitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel5)).BeginInit();
            this.SplitPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpTotalFiles)).BeginInit();
            this.rpTotalFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblProcessedDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFoundDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel6)).BeginInit();
            this.SplitPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpTotalErrors)).BeginInit();
            this.rpTotalErrors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumberOfBrokenLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumberOfErrors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel7)).BeginInit();
            this.SplitPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpTotalSize)).BeginInit();
            this.rpTotalSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblProcessingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumentSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel2)).BeginInit();
            this.SplitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer4)).BeginInit();
            this.RadSplitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel8)).BeginInit();
            this.SplitPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer5)).BeginInit();
            this.RadSplitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spErrorPanel)).BeginInit();
            this.spErrorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcvTotalError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spLinkTypesPanel)).BeginInit();
            this.spLinkTypesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcvLinkTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel9)).BeginInit();
            this.SplitPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer6)).BeginInit();
            this.RadSplitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spDocTypesPanel)).BeginInit();
            this.spDocTypesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcvDocTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDocSizePanel)).BeginInit();
            this.spDocSizePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcvDocsSize)).BeginInit();
            this.pvDocsPerCreationDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCreateDate)).BeginInit();
            this.splitCreateDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel10)).BeginInit();
            this.SplitPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcvCreateDateCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel11)).BeginInit();
            this.SplitPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcvCreateDateSize)).BeginInit();
            this.pvDocsPerModificationDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitModifyDate)).BeginInit();
            this.splitModifyDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel12)).BeginInit();
            this.SplitPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcvModifyDateCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel13)).BeginInit();
            this.SplitPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcvModifyDateSize)).BeginInit();
            this.pvDocsPerAccessedDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitAccessDate)).BeginInit();
            this.splitAccessDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel14)).BeginInit();
            this.SplitPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcvAccessDateCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel15)).BeginInit();
            this.SplitPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcvAccessDateSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer2)).BeginInit();
            this.RadSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel3)).BeginInit();
            this.SplitPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpPrintable)).BeginInit();
            this.rpPrintable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel4)).BeginInit();
            this.SplitPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocsAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rpvSummary
            // 
            this.rpvSummary.BackColor = System.Drawing.Color.FromArgb(233, 240, 249);
            this.rpvSummary.Controls.Add(this.pvSummary);
            this.rpvSummary.Controls.Add(this.pvDocsPerCreationDate);
            this.rpvSummary.Controls.Add(this.pvDocsPerModificationDate);
            this.rpvSummary.Controls.Add(this.pvDocsPerAccessedDate);
            this.rpvSummary.DefaultPage = this.pvSummary;
            this.rpvSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rpvSummary.Font = new System.Drawing.Font("Verdana", 10F);
            this.rpvSummary.Location = new System.Drawing.Point(0, 0);
            this.rpvSummary.Name = "rpvSummary";
            this.rpvSummary.SelectedPage = this.pvSummary;
            this.rpvSummary.Size = new System.Drawing.Size(972, 665);
            this.rpvSummary.TabIndex = 0;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.rpvSummary.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.rpvSummary.GetChildAt(0))).ShowItemCloseButton = false;
            // 
            // pvSummary
            // 
            this.pvSummary.BackColor = System.Drawing.Color.FromArgb(233, 240, 249);
            this.pvSummary.Controls.Add(this.RadSplitContainer1);
            this.pvSummary.Font = new System.Drawing.Font("Verdana", 10F);
            this.pvSummary.ItemSize = new System.Drawing.SizeF(152F, 30F);
            this.pvSummary.Location = new System.Drawing.Point(10, 39);
            this.pvSummary.Name = "pvSummary";
            this.pvSummary.Size = new System.Drawing.Size(951, 615);
            this.pvSummary.Text = "Scanning Summary";
            // 
            // RadSplitContainer1
            // 
            this.RadSplitContainer1.Controls.Add(this.SplitPanel1);
            this.RadSplitContainer1.Controls.Add(this.SplitPanel2);
            this.RadSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer1.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer1.Name = "RadSplitContainer1";
            this.RadSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // 
            // 
            this.RadSplitContainer1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.RadSplitContainer1.Size = new System.Drawing.Size(951, 615);
            this.RadSplitContainer1.TabIndex = 0;
            this.RadSplitContainer1.TabStop = false;
            // 
            // SplitPanel1
            // 
            this.SplitPanel1.BackColor = System.Drawing.Color.White;
            this.SplitPanel1.Controls.Add(this.RadSplitContainer3);
            this.SplitPanel1.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel1.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel1.Name = "SplitPanel1";
            // 
            // 
            // 
            this.SplitPanel1.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel1.Size = new System.Drawing.Size(951, 70);
            this.SplitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.3854337F);
            this.SplitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -234);
            this.SplitPanel1.TabIndex = 0;
            this.SplitPanel1.TabStop = false;
            this.SplitPanel1.Text = "SplitPanel1";
            // 
            // RadSplitContainer3
            // 
            this.RadSplitContainer3.Controls.Add(this.SplitPanel5);
            this.RadSplitContainer3.Controls.Add(this.SplitPanel6);
            this.RadSplitContainer3.Controls.Add(this.SplitPanel7);
            this.RadSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer3.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadSplitContainer3.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer3.Name = "RadSplitContainer3";
            // 
            // 
            // 
            this.RadSplitContainer3.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.RadSplitContainer3.Size = new System.Drawing.Size(951, 70);
            this.RadSplitContainer3.TabIndex = 0;
            this.RadSplitContainer3.TabStop = false;
            // 
            // SplitPanel5
            // 
            this.SplitPanel5.Controls.Add(this.rpTotalFiles);
            this.SplitPanel5.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel5.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel5.Name = "SplitPanel5";
            // 
            // 
            // 
            this.SplitPanel5.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel5.Size = new System.Drawing.Size(314, 70);
            this.SplitPanel5.TabIndex = 0;
            this.SplitPanel5.TabStop = false;
            this.SplitPanel5.Text = "SplitPanel5";
            // 
            // rpTotalFiles
            // 
            this.rpTotalFiles.BackgroundImage = (System.Drawing.Image)resources.GetObject("rpTotalFiles.BackgroundImage");
            this.rpTotalFiles.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rpTotalFiles.Controls.Add(this.lblProcessedDocuments);
            this.rpTotalFiles.Controls.Add(this.lblFoundDocuments);
            this.rpTotalFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rpTotalFiles.Font = new System.Drawing.Font("Verdana", 10F);
            this.rpTotalFiles.Location = new System.Drawing.Point(0, 0);
            this.rpTotalFiles.Name = "rpTotalFiles";
            this.rpTotalFiles.Size = new System.Drawing.Size(314, 70);
            this.rpTotalFiles.TabIndex = 0;
            // 
            // lblProcessedDocuments
            // 
            this.lblProcessedDocuments.BackColor = System.Drawing.Color.Transparent;
            this.lblProcessedDocuments.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblProcessedDocuments.Location = new System.Drawing.Point(3, 40);
            this.lblProcessedDocuments.Name = "lblProcessedDocuments";
            this.lblProcessedDocuments.Size = new System.Drawing.Size(131, 20);
            this.lblProcessedDocuments.TabIndex = 1;
            this.lblProcessedDocuments.Text = "Processed docs:";
            // 
            // lblFoundDocuments
            // 
            this.lblFoundDocuments.BackColor = System.Drawing.Color.Transparent;
            this.lblFoundDocuments.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblFoundDocuments.Location = new System.Drawing.Point(3, 14);
            this.lblFoundDocuments.Name = "lblFoundDocuments";
            this.lblFoundDocuments.Size = new System.Drawing.Size(100, 20);
            this.lblFoundDocuments.TabIndex = 0;
            this.lblFoundDocuments.Text = "Found docs:";
            // 
            // SplitPanel6
            // 
            this.SplitPanel6.Controls.Add(this.rpTotalErrors);
            this.SplitPanel6.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel6.Location = new System.Drawing.Point(318, 0);
            this.SplitPanel6.Name = "SplitPanel6";
            // 
            // 
            // 
            this.SplitPanel6.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel6.Size = new System.Drawing.Size(314, 70);
            this.SplitPanel6.TabIndex = 1;
            this.SplitPanel6.TabStop = false;
            this.SplitPanel6.Text = "SplitPanel6";
            // 
            // rpTotalErrors
            // 
            this.rpTotalErrors.BackgroundImage = (System.Drawing.Image)resources.GetObject("rpTotalErrors.BackgroundImage");
            this.rpTotalErrors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rpTotalErrors.Controls.Add(this.lblNumberOfBrokenLinks);
            this.rpTotalErrors.Controls.Add(this.lblNumberOfErrors);
            this.rpTotalErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rpTotalErrors.Font = new System.Drawing.Font("Verdana", 10F);
            this.rpTotalErrors.Location = new System.Drawing.Point(0, 0);
            this.rpTotalErrors.Name = "rpTotalErrors";
            this.rpTotalErrors.Size = new System.Drawing.Size(314, 70);
            this.rpTotalErrors.TabIndex = 1;
            // 
            // lblNumberOfBrokenLinks
            // 
            this.lblNumberOfBrokenLinks.BackColor = System.Drawing.Color.Transparent;
            this.lblNumberOfBrokenLinks.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblNumberOfBrokenLinks.Location = new System.Drawing.Point(4, 40);
            this.lblNumberOfBrokenLinks.Name = "lblNumberOfBrokenLinks";
            this.lblNumberOfBrokenLinks.Size = new System.Drawing.Size(109, 20);
            this.lblNumberOfBrokenLinks.TabIndex = 1;
            this.lblNumberOfBrokenLinks.Text = "Broken links:";
            // 
            // lblNumberOfErrors
            // 
            this.lblNumberOfErrors.BackColor = System.Drawing.Color.Transparent;
            this.lblNumberOfErrors.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblNumberOfErrors.Location = new System.Drawing.Point(4, 14);
            this.lblNumberOfErrors.Name = "lblNumberOfErrors";
            this.lblNumberOfErrors.Size = new System.Drawing.Size(114, 20);
            this.lblNumberOfErrors.TabIndex = 0;
            this.lblNumberOfErrors.Text = "Skipped docs:";
            // 
            // SplitPanel7
            // 
            this.SplitPanel7.Controls.Add(this.rpTotalSize);
            this.SplitPanel7.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel7.Location = new System.Drawing.Point(636, 0);
            this.SplitPanel7.Name = "SplitPanel7";
            // 
            // 
            // 
            this.SplitPanel7.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel7.Size = new System.Drawing.Size(315, 70);
            this.SplitPanel7.TabIndex = 2;
            this.SplitPanel7.TabStop = false;
            this.SplitPanel7.Text = "SplitPanel7";
            // 
            // rpTotalSize
            // 
            this.rpTotalSize.BackgroundImage = (System.Drawing.Image)resources.GetObject("rpTotalSize.BackgroundImage");
            this.rpTotalSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rpTotalSize.Controls.Add(this.lblProcessingTime);
            this.rpTotalSize.Controls.Add(this.lblTotalDocumentSize);
            this.rpTotalSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rpTotalSize.Font = new System.Drawing.Font("Verdana", 10F);
            this.rpTotalSize.Location = new System.Drawing.Point(0, 0);
            this.rpTotalSize.Name = "rpTotalSize";
            this.rpTotalSize.Size = new System.Drawing.Size(315, 70);
            this.rpTotalSize.TabIndex = 2;
            // 
            // lblProcessingTime
            // 
            this.lblProcessingTime.BackColor = System.Drawing.Color.Transparent;
            this.lblProcessingTime.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblProcessingTime.Location = new System.Drawing.Point(3, 40);
            this.lblProcessingTime.Name = "lblProcessingTime";
            this.lblProcessingTime.Size = new System.Drawing.Size(136, 20);
            this.lblProcessingTime.TabIndex = 1;
            this.lblProcessingTime.Text = "Processing time:";
            // 
            // lblTotalDocumentSize
            // 
            this.lblTotalDocumentSize.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalDocumentSize.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold);
            this.lblTotalDocumentSize.Location = new System.Drawing.Point(3, 14);
            this.lblTotalDocumentSize.Name = "lblTotalDocumentSize";
            this.lblTotalDocumentSize.Size = new System.Drawing.Size(134, 20);
            this.lblTotalDocumentSize.TabIndex = 0;
            this.lblTotalDocumentSize.Text = "Documents size:";
            // 
            // SplitPanel2
            // 
            this.SplitPanel2.BackColor = System.Drawing.Color.White;
            this.SplitPanel2.Controls.Add(this.RadSplitContainer4);
            this.SplitPanel2.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel2.Location = new System.Drawing.Point(0, 74);
            this.SplitPanel2.Name = "SplitPanel2";
            // 
            // 
            // 
            this.SplitPanel2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel2.Size = new System.Drawing.Size(951, 541);
            this.SplitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.3854337F);
            this.SplitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 234);
            this.SplitPanel2.TabIndex = 1;
            this.SplitPanel2.TabStop = false;
            this.SplitPanel2.Text = "SplitPanel2";
            // 
            // RadSplitContainer4
            // 
            this.RadSplitContainer4.Controls.Add(this.SplitPanel8);
            this.RadSplitContainer4.Controls.Add(this.SplitPanel9);
            this.RadSplitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer4.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadSplitContainer4.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer4.Name = "RadSplitContainer4";
            // 
            // 
            // 
            this.RadSplitContainer4.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.RadSplitContainer4.Size = new System.Drawing.Size(951, 541);
            this.RadSplitContainer4.TabIndex = 0;
            this.RadSplitContainer4.TabStop = false;
            // 
            // SplitPanel8
            // 
            this.SplitPanel8.Controls.Add(this.RadSplitContainer5);
            this.SplitPanel8.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel8.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel8.Name = "SplitPanel8";
            // 
            // 
            // 
            this.SplitPanel8.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel8.Size = new System.Drawing.Size(474, 541);
            this.SplitPanel8.TabIndex = 0;
            this.SplitPanel8.TabStop = false;
            this.SplitPanel8.Text = "SplitPanel8";
            // 
            // RadSplitContainer5
            // 
            this.RadSplitContainer5.Controls.Add(this.spErrorPanel);
            this.RadSplitContainer5.Controls.Add(this.spLinkTypesPanel);
            this.RadSplitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer5.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadSplitContainer5.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer5.Name = "RadSplitContainer5";
            this.RadSplitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // 
            // 
            this.RadSplitContainer5.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.RadSplitContainer5.Size = new System.Drawing.Size(474, 541);
            this.RadSplitContainer5.TabIndex = 0;
            this.RadSplitContainer5.TabStop = false;
            // 
            // spErrorPanel
            // 
            this.spErrorPanel.Controls.Add(this.rcvTotalError);
            this.spErrorPanel.Font = new System.Drawing.Font("Verdana", 10F);
            this.spErrorPanel.Location = new System.Drawing.Point(0, 0);
            this.spErrorPanel.Name = "spErrorPanel";
            // 
            // 
            // 
            this.spErrorPanel.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.spErrorPanel.Size = new System.Drawing.Size(474, 268);
            this.spErrorPanel.TabIndex = 0;
            this.spErrorPanel.TabStop = false;
            this.spErrorPanel.Text = "SplitPanel10";
            // 
            // rcvTotalError
            // 
            this.rcvTotalError.AreaType = Telerik.WinControls.UI.ChartAreaType.Pie;
            this.rcvTotalError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rcvTotalError.Font = new System.Drawing.Font("Verdana", 10F);
            this.rcvTotalError.Location = new System.Drawing.Point(0, 0);
            this.rcvTotalError.Name = "rcvTotalError";
            this.rcvTotalError.ShowGrid = false;
            this.rcvTotalError.Size = new System.Drawing.Size(474, 268);
            this.rcvTotalError.TabIndex = 1;
            // 
            // spLinkTypesPanel
            // 
            this.spLinkTypesPanel.Controls.Add(this.rcvLinkTypes);
            this.spLinkTypesPanel.Font = new System.Drawing.Font("Verdana", 10F);
            this.spLinkTypesPanel.Location = new System.Drawing.Point(0, 272);
            this.spLinkTypesPanel.Name = "spLinkTypesPanel";
            // 
            // 
            // 
            this.spLinkTypesPanel.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.spLinkTypesPanel.Size = new System.Drawing.Size(474, 269);
            this.spLinkTypesPanel.TabIndex = 1;
            this.spLinkTypesPanel.TabStop = false;
            this.spLinkTypesPanel.Text = "SplitPanel11";
            // 
            // rcvLinkTypes
            // 
            this.rcvLinkTypes.AreaType = Telerik.WinControls.UI.ChartAreaType.Pie;
            this.rcvLinkTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rcvLinkTypes.Font = new System.Drawing.Font("Verdana", 10F);
            this.rcvLinkTypes.Location = new System.Drawing.Point(0, 0);
            this.rcvLinkTypes.Name = "rcvLinkTypes";
            this.rcvLinkTypes.ShowGrid = false;
            this.rcvLinkTypes.Size = new System.Drawing.Size(474, 269);
            this.rcvLinkTypes.TabIndex = 1;
            // 
            // SplitPanel9
            // 
            this.SplitPanel9.Controls.Add(this.RadSplitContainer6);
            this.SplitPanel9.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel9.Location = new System.Drawing.Point(478, 0);
            this.SplitPanel9.Name = "SplitPanel9";
            // 
            // 
            // 
            this.SplitPanel9.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel9.Size = new System.Drawing.Size(473, 541);
            this.SplitPanel9.TabIndex = 1;
            this.SplitPanel9.TabStop = false;
            this.SplitPanel9.Text = "SplitPanel9";
            // 
            // RadSplitContainer6
            // 
            this.RadSplitContainer6.Controls.Add(this.spDocTypesPanel);
            this.RadSplitContainer6.Controls.Add(this.spDocSizePanel);
            this.RadSplitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer6.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadSplitContainer6.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer6.Name = "RadSplitContainer6";
            this.RadSplitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // 
            // 
            this.RadSplitContainer6.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.RadSplitContainer6.Size = new System.Drawing.Size(473, 541);
            this.RadSplitContainer6.TabIndex = 0;
            this.RadSplitContainer6.TabStop = false;
            // 
            // spDocTypesPanel
            // 
            this.spDocTypesPanel.Controls.Add(this.rcvDocTypes);
            this.spDocTypesPanel.Font = new System.Drawing.Font("Verdana", 10F);
            this.spDocTypesPanel.Location = new System.Drawing.Point(0, 0);
            this.spDocTypesPanel.Name = "spDocTypesPanel";
            // 
            // 
            // 
            this.spDocTypesPanel.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.spDocTypesPanel.Size = new System.Drawing.Size(473, 268);
            this.spDocTypesPanel.TabIndex = 0;
            this.spDocTypesPanel.TabStop = false;
            this.spDocTypesPanel.Text = "SplitPanel12";
            // 
            // rcvDocTypes
            // 
            this.rcvDocTypes.AreaType = Telerik.WinControls.UI.ChartAreaType.Pie;
            this.rcvDocTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rcvDocTypes.Font = new System.Drawing.Font("Verdana", 10F);
            this.rcvDocTypes.Location = new System.Drawing.Point(0, 0);
            this.rcvDocTypes.Name = "rcvDocTypes";
            this.rcvDocTypes.ShowGrid = false;
            this.rcvDocTypes.Size = new System.Drawing.Size(473, 268);
            this.rcvDocTypes.TabIndex = 1;
            // 
            // spDocSizePanel
            // 
            this.spDocSizePanel.Controls.Add(this.rcvDocsSize);
            this.spDocSizePanel.Font = new System.Drawing.Font("Verdana", 10F);
            this.spDocSizePanel.Location = new System.Drawing.Point(0, 272);
            this.spDocSizePanel.Name = "spDocSizePanel";
            // 
            // 
            // 
            this.spDocSizePanel.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.spDocSizePanel.Size = new System.Drawing.Size(473, 269);
            this.spDocSizePanel.TabIndex = 1;
            this.spDocSizePanel.TabStop = false;
            this.spDocSizePanel.Text = "SplitPanel13";
            // 
            // rcvDocsSize
            // 
            this.rcvDocsSize.AreaType = Telerik.WinControls.UI.ChartAreaType.Pie;
            this.rcvDocsSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rcvDocsSize.Font = new System.Drawing.Font("Verdana", 10F);
            this.rcvDocsSize.Location = new System.Drawing.Point(0, 0);
            this.rcvDocsSize.Name = "rcvDocsSize";
            this.rcvDocsSize.ShowGrid = false;
            this.rcvDocsSize.Size = new System.Drawing.Size(473, 269);
            this.rcvDocsSize.TabIndex = 1;
            // 
            // pvDocsPerCreationDate
            // 
            this.pvDocsPerCreationDate.Controls.Add(this.splitCreateDate);
            this.pvDocsPerCreationDate.ItemSize = new System.Drawing.SizeF(173F, 30F);
            this.pvDocsPerCreationDate.Location = new System.Drawing.Point(10, 39);
            this.pvDocsPerCreationDate.Name = "pvDocsPerCreationDate";
            this.pvDocsPerCreationDate.Size = new System.Drawing.Size(951, 615);
            this.pvDocsPerCreationDate.Text = "Docs per creation date";
            // 
            // splitCreateDate
            // 
            this.splitCreateDate.Controls.Add(this.SplitPanel10);
            this.splitCreateDate.Controls.Add(this.SplitPanel11);
            this.splitCreateDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCreateDate.Location = new System.Drawing.Point(0, 0);
            this.splitCreateDate.Name = "splitCreateDate";
            this.splitCreateDate.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitCreateDate.RootElement
            // 
            this.splitCreateDate.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitCreateDate.Size = new System.Drawing.Size(951, 615);
            this.splitCreateDate.TabIndex = 1;
            this.splitCreateDate.TabStop = false;
            // 
            // SplitPanel10
            // 
            this.SplitPanel10.Controls.Add(this.rcvCreateDateCounter);
            this.SplitPanel10.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel10.Name = "SplitPanel10";
            // 
            // 
            // 
            this.SplitPanel10.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel10.Size = new System.Drawing.Size(951, 306);
            this.SplitPanel10.TabIndex = 0;
            this.SplitPanel10.TabStop = false;
            this.SplitPanel10.Text = "SplitPanel10";
            // 
            // rcvCreateDateCounter
            // 
            this.rcvCreateDateCounter.AreaDesign = CartesianArea1;
            this.rcvCreateDateCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rcvCreateDateCounter.Font = new System.Drawing.Font("Verdana", 10F);
            this.rcvCreateDateCounter.Location = new System.Drawing.Point(0, 0);
            this.rcvCreateDateCounter.Name = "rcvCreateDateCounter";
            this.rcvCreateDateCounter.ShowGrid = false;
            this.rcvCreateDateCounter.Size = new System.Drawing.Size(951, 306);
            this.rcvCreateDateCounter.TabIndex = 0;
            // 
            // SplitPanel11
            // 
            this.SplitPanel11.Controls.Add(this.rcvCreateDateSize);
            this.SplitPanel11.Location = new System.Drawing.Point(0, 310);
            this.SplitPanel11.Name = "SplitPanel11";
            // 
            // 
            // 
            this.SplitPanel11.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel11.Size = new System.Drawing.Size(951, 305);
            this.SplitPanel11.TabIndex = 1;
            this.SplitPanel11.TabStop = false;
            this.SplitPanel11.Text = "SplitPanel11";
            // 
            // rcvCreateDateSize
            // 
            this.rcvCreateDateSize.AreaDesign = CartesianArea2;
            this.rcvCreateDateSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rcvCreateDateSize.Font = new System.Drawing.Font("Verdana", 10F);
            this.rcvCreateDateSize.Location = new System.Drawing.Point(0, 0);
            this.rcvCreateDateSize.Name = "rcvCreateDateSize";
            this.rcvCreateDateSize.ShowGrid = false;
            this.rcvCreateDateSize.Size = new System.Drawing.Size(951, 305);
            this.rcvCreateDateSize.TabIndex = 0;
            // 
            // pvDocsPerModificationDate
            // 
            this.pvDocsPerModificationDate.Controls.Add(this.splitModifyDate);
            this.pvDocsPerModificationDate.ItemSize = new System.Drawing.SizeF(202F, 30F);
            this.pvDocsPerModificationDate.Location = new System.Drawing.Point(10, 39);
            this.pvDocsPerModificationDate.Name = "pvDocsPerModificationDate";
            this.pvDocsPerModificationDate.Size = new System.Drawing.Size(951, 615);
            this.pvDocsPerModificationDate.Text = "Docs per modification date";
            // 
            // splitModifyDate
            // 
            this.splitModifyDate.Controls.Add(this.SplitPanel12);
            this.splitModifyDate.Controls.Add(this.SplitPanel13);
            this.splitModifyDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitModifyDate.Location = new System.Drawing.Point(0, 0);
            this.splitModifyDate.Name = "splitModifyDate";
            this.splitModifyDate.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // 
            // 
            this.splitModifyDate.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitModifyDate.Size = new System.Drawing.Size(951, 615);
            this.splitModifyDate.TabIndex = 1;
            this.splitModifyDate.TabStop = false;
            // 
            // SplitPanel12
            // 
            this.SplitPanel12.Controls.Add(this.rcvModifyDateCounter);
            this.SplitPanel12.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel12.Name = "SplitPanel12";
            // 
            // 
            // 
            this.SplitPanel12.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel12.Size = new System.Drawing.Size(951, 306);
            this.SplitPanel12.TabIndex = 0;
            this.SplitPanel12.TabStop = false;
            this.SplitPanel12.Text = "SplitPanel12";
            // 
            // rcvModifyDateCounter
            // 
            this.rcvModifyDateCounter.AreaDesign = CartesianArea3;
            this.rcvModifyDateCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rcvModifyDateCounter.Font = new System.Drawing.Font("Verdana", 10F);
            this.rcvModifyDateCounter.Location = new System.Drawing.Point(0, 0);
            this.rcvModifyDateCounter.Name = "rcvModifyDateCounter";
            this.rcvModifyDateCounter.ShowGrid = false;
            this.rcvModifyDateCounter.Size = new System.Drawing.Size(951, 306);
            this.rcvModifyDateCounter.TabIndex = 0;
            // 
            // SplitPanel13
            // 
            this.SplitPanel13.Controls.Add(this.rcvModifyDateSize);
            this.SplitPanel13.Location = new System.Drawing.Point(0, 310);
            this.SplitPanel13.Name = "SplitPanel13";
            // 
            // 
            // 
            this.SplitPanel13.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel13.Size = new System.Drawing.Size(951, 305);
            this.SplitPanel13.TabIndex = 1;
            this.SplitPanel13.TabStop = false;
            this.SplitPanel13.Text = "SplitPanel13";
            // 
            // rcvModifyDateSize
            // 
            this.rcvModifyDateSize.AreaDesign = CartesianArea4;
            this.rcvModifyDateSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rcvModifyDateSize.Font = new System.Drawing.Font("Verdana", 10F);
            this.rcvModifyDateSize.Location = new System.Drawing.Point(0, 0);
            this.rcvModifyDateSize.Name = "rcvModifyDateSize";
            this.rcvModifyDateSize.ShowGrid = false;
            this.rcvModifyDateSize.Size = new System.Drawing.Size(951, 305);
            this.rcvModifyDateSize.TabIndex = 0;
            // 
            // pvDocsPerAccessedDate
            // 
            this.pvDocsPerAccessedDate.Controls.Add(this.splitAccessDate);
            this.pvDocsPerAccessedDate.ItemSize = new System.Drawing.SizeF(163F, 30F);
            this.pvDocsPerAccessedDate.Location = new System.Drawing.Point(10, 39);
            this.pvDocsPerAccessedDate.Name = "pvDocsPerAccessedDate";
            this.pvDocsPerAccessedDate.Size = new System.Drawing.Size(951, 615);
            this.pvDocsPerAccessedDate.Text = "Docs per access date";
            // 
            // splitAccessDate
            // 
            this.splitAccessDate.Controls.Add(this.SplitPanel14);
            this.splitAccessDate.Controls.Add(this.SplitPanel15);
            this.splitAccessDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitAccessDate.Location = new System.Drawing.Point(0, 0);
            this.splitAccessDate.Name = "splitAccessDate";
            this.splitAccessDate.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitAccessDate.RootElement
            // 
            this.splitAccessDate.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitAccessDate.Size = new System.Drawing.Size(951, 615);
            this.splitAccessDate.TabIndex = 1;
            this.splitAccessDate.TabStop = false;
            // 
            // SplitPanel14
            // 
            this.SplitPanel14.Controls.Add(this.rcvAccessDateCounter);
            this.SplitPanel14.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel14.Name = "SplitPanel14";
            // 
            // 
            // 
            this.SplitPanel14.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel14.Size = new System.Drawing.Size(951, 306);
            this.SplitPanel14.TabIndex = 0;
            this.SplitPanel14.TabStop = false;
            this.SplitPanel14.Text = "SplitPanel14";
            // 
            // rcvAccessDateCounter
            // 
            this.rcvAccessDateCounter.AreaDesign = CartesianArea5;
            this.rcvAccessDateCounter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rcvAccessDateCounter.Font = new System.Drawing.Font("Verdana", 10F);
            this.rcvAccessDateCounter.Location = new System.Drawing.Point(0, 0);
            this.rcvAccessDateCounter.Name = "rcvAccessDateCounter";
            this.rcvAccessDateCounter.ShowGrid = false;
            this.rcvAccessDateCounter.Size = new System.Drawing.Size(951, 306);
            this.rcvAccessDateCounter.TabIndex = 0;
            // 
            // SplitPanel15
            // 
            this.SplitPanel15.Controls.Add(this.rcvAccessDateSize);
            this.SplitPanel15.Location = new System.Drawing.Point(0, 310);
            this.SplitPanel15.Name = "SplitPanel15";
            // 
            // 
            // 
            this.SplitPanel15.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel15.Size = new System.Drawing.Size(951, 305);
            this.SplitPanel15.TabIndex = 1;
            this.SplitPanel15.TabStop = false;
            this.SplitPanel15.Text = "SplitPanel15";
            // 
            // rcvAccessDateSize
            // 
            this.rcvAccessDateSize.AreaDesign = CartesianArea6;
            this.rcvAccessDateSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.rcvAccessDateSize.Font = new System.Drawing.Font("Verdana", 10F);
            this.rcvAccessDateSize.Location = new System.Drawing.Point(0, 0);
            this.rcvAccessDateSize.Name = "rcvAccessDateSize";
            this.rcvAccessDateSize.ShowGrid = false;
            this.rcvAccessDateSize.Size = new System.Drawing.Size(951, 320);
            this.rcvAccessDateSize.TabIndex = 0;
            // 
            // RadSplitContainer2
            // 
            this.RadSplitContainer2.Controls.Add(this.SplitPanel3);
            this.RadSplitContainer2.Controls.Add(this.SplitPanel4);
            this.RadSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer2.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer2.Name = "RadSplitContainer2";
            this.RadSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // 
            // 
            this.RadSplitContainer2.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.RadSplitContainer2.Size = new System.Drawing.Size(972, 720);
            this.RadSplitContainer2.TabIndex = 3;
            this.RadSplitContainer2.TabStop = false;
            // 
            // SplitPanel3
            // 
            this.SplitPanel3.Controls.Add(this.rpPrintable);
            this.SplitPanel3.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel3.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel3.Name = "SplitPanel3";
            // 
            // 
            // 
            this.SplitPanel3.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel3.Size = new System.Drawing.Size(972, 665);
            this.SplitPanel3.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.428771F);
            this.SplitPanel3.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 307);
            this.SplitPanel3.TabIndex = 0;
            this.SplitPanel3.TabStop = false;
            this.SplitPanel3.Text = "SplitPanel3";
            // 
            // rpPrintable
            // 
            this.rpPrintable.Controls.Add(this.rpvSummary);
            this.rpPrintable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rpPrintable.Font = new System.Drawing.Font("Verdana", 10F);
            this.rpPrintable.Location = new System.Drawing.Point(0, 0);
            this.rpPrintable.Name = "rpPrintable";
            this.rpPrintable.Size = new System.Drawing.Size(972, 665);
            this.rpPrintable.TabIndex = 1;
            // 
            // SplitPanel4
            // 
            this.SplitPanel4.Controls.Add(this.lblDocsAge);
            this.SplitPanel4.Controls.Add(this.lblDisable);
            this.SplitPanel4.Controls.Add(this.btnPrint);
            this.SplitPanel4.Controls.Add(this.btnOK);
            this.SplitPanel4.Font = new System.Drawing.Font("Verdana", 10F);
            this.SplitPanel4.Location = new System.Drawing.Point(0, 669);
            this.SplitPanel4.Name = "SplitPanel4";
            // 
            // 
            // 
            this.SplitPanel4.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.SplitPanel4.Size = new System.Drawing.Size(972, 51);
            this.SplitPanel4.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.428771F);
            this.SplitPanel4.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -307);
            this.SplitPanel4.TabIndex = 1;
            this.SplitPanel4.TabStop = false;
            this.SplitPanel4.Text = "SplitPanel4";
            // 
            // lblDocsAge
            // 
            this.lblDocsAge.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblDocsAge.Location = new System.Drawing.Point(12, 28);
            this.lblDocsAge.Name = "lblDocsAge";
            this.lblDocsAge.Size = new System.Drawing.Size(460, 16);
            this.lblDocsAge.TabIndex = 5;
            this.lblDocsAge.Text = "*Documents age split is always for all identified documents in selected location(" +
                "s)";
            // 
            // lblDisable
            // 
            this.lblDisable.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblDisable.Location = new System.Drawing.Point(12, 6);
            this.lblDisable.Name = "lblDisable";
            this.lblDisable.Size = new System.Drawing.Size(581, 20);
            this.lblDisable.TabIndex = 4;
            this.lblDisable.Text = "To disable dashboard go to Configuration and uncheck \"Show scanning dashboard\"";
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnPrint.Image = (System.Drawing.Image)resources.GetObject("btnPrint.Image");
            this.btnPrint.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrint.Location = new System.Drawing.Point(835, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(64, 43);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnPrint.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnOK.Image = (System.Drawing.Image)resources.GetObject("btnOK.Image");
            this.btnOK.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Location = new System.Drawing.Point(905, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 43);
            this.btnOK.TabIndex = 2;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // FrmResultSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(972, 720);
            this.Controls.Add(this.RadSplitContainer2);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmResultSummary";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scanning Processing Dashboard";
            ((System.ComponentModel.ISupportInitialize)(this.rpvSummary)).EndInit();
            this.rpvSummary.ResumeLayout(false);
            this.pvSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer1)).EndInit();
            this.RadSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel1)).EndInit();
            this.SplitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer3)).EndInit();
            this.RadSplitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel5)).EndInit();
            this.SplitPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpTotalFiles)).EndInit();
            this.rpTotalFiles.ResumeLayout(false);
            this.rpTotalFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblProcessedDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFoundDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel6)).EndInit();
            this.SplitPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpTotalErrors)).EndInit();
            this.rpTotalErrors.ResumeLayout(false);
            this.rpTotalErrors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumberOfBrokenLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumberOfErrors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel7)).EndInit();
            this.SplitPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpTotalSize)).EndInit();
            this.rpTotalSize.ResumeLayout(false);
            this.rpTotalSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblProcessingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalDocumentSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel2)).EndInit();
            this.SplitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer4)).EndInit();
            this.RadSplitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel8)).EndInit();
            this.SplitPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer5)).EndInit();
            this.RadSplitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spErrorPanel)).EndInit();
            this.spErrorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rcvTotalError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spLinkTypesPanel)).EndInit();
            this.spLinkTypesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rcvLinkTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel9)).EndInit();
            this.SplitPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer6)).EndInit();
            this.RadSplitContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spDocTypesPanel)).EndInit();
            this.spDocTypesPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rcvDocTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDocSizePanel)).EndInit();
            this.spDocSizePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rcvDocsSize)).EndInit();
            this.pvDocsPerCreationDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCreateDate)).EndInit();
            this.splitCreateDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel10)).EndInit();
            this.SplitPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rcvCreateDateCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel11)).EndInit();
            this.SplitPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rcvCreateDateSize)).EndInit();
            this.pvDocsPerModificationDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitModifyDate)).EndInit();
            this.splitModifyDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel12)).EndInit();
            this.SplitPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rcvModifyDateCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel13)).EndInit();
            this.SplitPanel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rcvModifyDateSize)).EndInit();
            this.pvDocsPerAccessedDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitAccessDate)).EndInit();
            this.splitAccessDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel14)).EndInit();
            this.SplitPanel14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rcvAccessDateCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel15)).EndInit();
            this.SplitPanel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rcvAccessDateSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer2)).EndInit();
            this.RadSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel3)).EndInit();
            this.SplitPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rpPrintable)).EndInit();
            this.rpPrintable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel4)).EndInit();
            this.SplitPanel4.ResumeLayout(false);
            this.SplitPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocsAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region def
        internal virtual RadPageView rpvSummary { get; set; }

        private RadPageViewPage _pvSummary;
        internal virtual RadPageViewPage pvSummary
        {
            get { return _pvSummary; }
            set { _pvSummary = value; }
        }

        private RadButton _btnPrint;
        internal virtual RadButton btnPrint
        {
            get { return _btnPrint; }
            set
            {
                _btnPrint = value;
            }
        }

        private RadButton _btnOK;
        internal virtual RadButton btnOK
        {
            get { return _btnOK; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnOK_Click;
                if (_btnOK != null)
                {
                    _btnOK.Click -= eventHandler;
                }

                _btnOK = value;
                if (_btnOK != null)
                {
                    _btnOK.Click += eventHandler;
                }
            }
        }

        internal virtual RadSplitContainer RadSplitContainer1 { get; set; }

        internal virtual SplitPanel SplitPanel1 { get; set; }

        private RadPanel _rpTotalSize;
        internal virtual RadPanel rpTotalSize
        {
            get { return _rpTotalSize; }
            set { _rpTotalSize = value; }
        }

        private RadPanel _rpTotalErrors;
        internal virtual RadPanel rpTotalErrors
        {
            get { return _rpTotalErrors; }
            set { _rpTotalErrors = value; }
        }

        private RadPanel _rpTotalFiles;
        internal virtual RadPanel rpTotalFiles
        {
            get { return _rpTotalFiles; }
            set { _rpTotalFiles = value; }
        }

        private RadLabel _lblProcessingTime;
        internal virtual RadLabel lblProcessingTime
        {
            get { return _lblProcessingTime; }
            set { _lblProcessingTime = value; }
        }

        private RadLabel _lblTotalDocumentSize;
        internal virtual RadLabel lblTotalDocumentSize
        {
            get { return _lblTotalDocumentSize; }
            set { _lblTotalDocumentSize = value; }
        }

        private RadLabel _lblNumberOfErrors;
        internal virtual RadLabel lblNumberOfErrors
        {
            get { return _lblNumberOfErrors; }
            set { _lblNumberOfErrors = value; }
        }

        private RadLabel _lblProcessedDocuments;
        internal virtual RadLabel lblProcessedDocuments
        {
            get { return _lblProcessedDocuments; }
            set { _lblProcessedDocuments = value; }
        }

        private RadLabel _lblFoundDocuments;
        internal virtual RadLabel lblFoundDocuments
        {
            get { return _lblFoundDocuments; }
            set { _lblFoundDocuments = value; }
        }

        internal virtual RadSplitContainer RadSplitContainer2 { get; set; }

        internal virtual SplitPanel SplitPanel3 { get; set; }

        internal virtual SplitPanel SplitPanel4 { get; set; }

        internal virtual RadSplitContainer RadSplitContainer3 { get; set; }

        internal virtual SplitPanel SplitPanel5 { get; set; }

        internal virtual SplitPanel SplitPanel6 { get; set; }

        internal virtual SplitPanel SplitPanel7 { get; set; }

        internal virtual SplitPanel SplitPanel2 { get; set; }

        internal virtual RadSplitContainer RadSplitContainer4 { get; set; }

        internal virtual SplitPanel SplitPanel8 { get; set; }

        internal virtual RadSplitContainer RadSplitContainer5 { get; set; }

        private SplitPanel _spErrorPanel;
        internal virtual SplitPanel spErrorPanel
        {
            get { return _spErrorPanel; }
            set { _spErrorPanel = value; }
        }

        private RadChartView _rcvTotalError;
        internal virtual RadChartView rcvTotalError
        {
            get { return _rcvTotalError; }
            set { _rcvTotalError = value; }
        }

        private SplitPanel _spLinkTypesPanel;
        internal virtual SplitPanel spLinkTypesPanel
        {
            get { return _spLinkTypesPanel; }
            set { _spLinkTypesPanel = value; }
        }

        private RadChartView _rcvLinkTypes;
        internal virtual RadChartView rcvLinkTypes
        {
            get { return _rcvLinkTypes; }
            set { _rcvLinkTypes = value; }
        }

        internal virtual SplitPanel SplitPanel9 { get; set; }

        internal virtual RadSplitContainer RadSplitContainer6 { get; set; }

        private SplitPanel _spDocTypesPanel;
        internal virtual SplitPanel spDocTypesPanel
        {
            get { return _spDocTypesPanel; }
            set { _spDocTypesPanel = value; }
        }

        private RadChartView _rcvDocTypes;
        internal virtual RadChartView rcvDocTypes
        {
            get { return _rcvDocTypes; }
            set { _rcvDocTypes = value; }
        }

        private SplitPanel _spDocSizePanel;
        internal virtual SplitPanel spDocSizePanel
        {
            get { return _spDocSizePanel; }
            set { _spDocSizePanel = value; }
        }

        private RadChartView _rcvDocsSize;
        internal virtual RadChartView rcvDocsSize
        {
            get { return _rcvDocsSize; }
            set { _rcvDocsSize = value; }
        }

        private RadLabel _lblNumberOfBrokenLinks;
        internal virtual RadLabel lblNumberOfBrokenLinks
        {
            get { return _lblNumberOfBrokenLinks; }
            set
            {
                _lblNumberOfBrokenLinks = value;
            }
        }

        private RadPanel _rpPrintable;
        internal virtual RadPanel rpPrintable
        {
            get { return _rpPrintable; }
            set { _rpPrintable = value; }
        }

        private RadLabel _lblDisable;
        internal virtual RadLabel lblDisable
        {
            get { return _lblDisable; }
            set
            {
                _lblDisable = value;
            }
        }

        private RadPageViewPage _pvDocsPerCreationDate;
        internal virtual RadPageViewPage pvDocsPerCreationDate
        {
            get { return _pvDocsPerCreationDate; }
            set { _pvDocsPerCreationDate = value; }
        }

        private RadChartView _rcvCreateDateCounter;
        internal virtual RadChartView rcvCreateDateCounter
        {
            get { return _rcvCreateDateCounter; }
            set
            {
                ChartViewLabelFormattingEventHandler eventHandler = chartView_LabelFormatting;
                if (_rcvCreateDateCounter != null)
                {
                    _rcvCreateDateCounter.LabelFormatting -= eventHandler;
                }

                _rcvCreateDateCounter = value;
                if (_rcvCreateDateCounter != null)
                {
                    _rcvCreateDateCounter.LabelFormatting += eventHandler;
                }
            }
        }

        private RadPageViewPage _pvDocsPerModificationDate;
        internal virtual RadPageViewPage pvDocsPerModificationDate
        {
            get { return _pvDocsPerModificationDate; }
            set { _pvDocsPerModificationDate = value; }
        }

        private RadChartView _rcvModifyDateCounter;
        internal virtual RadChartView rcvModifyDateCounter
        {
            get { return _rcvModifyDateCounter; }
            set
            {
                ChartViewLabelFormattingEventHandler eventHandler = chartView_LabelFormatting;
                if (_rcvModifyDateCounter != null)
                {
                    _rcvModifyDateCounter.LabelFormatting -= eventHandler;
                }

                _rcvModifyDateCounter = value;
                if (_rcvModifyDateCounter != null)
                {
                    _rcvModifyDateCounter.LabelFormatting += eventHandler;
                }
            }
        }

        private RadPageViewPage _pvDocsPerAccessedDate;
        internal virtual RadPageViewPage pvDocsPerAccessedDate
        {
            get { return _pvDocsPerAccessedDate; }
            set { _pvDocsPerAccessedDate = value; }
        }

        private RadChartView _rcvAccessDateCounter;
        internal virtual RadChartView rcvAccessDateCounter
        {
            get { return _rcvAccessDateCounter; }
            set
            {
                ChartViewLabelFormattingEventHandler eventHandler = chartView_LabelFormatting;
                if (_rcvAccessDateCounter != null)
                {
                    _rcvAccessDateCounter.LabelFormatting -= eventHandler;
                }

                _rcvAccessDateCounter = value;
                if (_rcvAccessDateCounter != null)
                {
                    _rcvAccessDateCounter.LabelFormatting += eventHandler;
                }
            }
        }

        private RadSplitContainer _splitCreateDate;
        internal virtual RadSplitContainer splitCreateDate
        {
            get { return _splitCreateDate; }
            set { _splitCreateDate = value; }
        }

        internal virtual SplitPanel SplitPanel10 { get; set; }

        internal virtual SplitPanel SplitPanel11 { get; set; }

        private RadChartView _rcvCreateDateSize;
        internal virtual RadChartView rcvCreateDateSize
        {
            get { return _rcvCreateDateSize; }
            set
            {
                ChartViewLabelFormattingEventHandler eventHandler = chartView_LabelFormatting;
                if (_rcvCreateDateSize != null)
                {
                    _rcvCreateDateSize.LabelFormatting -= eventHandler;
                }

                _rcvCreateDateSize = value;
                if (_rcvCreateDateSize != null)
                {
                    _rcvCreateDateSize.LabelFormatting += eventHandler;
                }
            }
        }

        private RadSplitContainer _splitModifyDate;
        internal virtual RadSplitContainer splitModifyDate
        {
            get { return _splitModifyDate; }
            set { _splitModifyDate = value; }
        }

        internal virtual SplitPanel SplitPanel12 { get; set; }

        internal virtual SplitPanel SplitPanel13 { get; set; }

        private RadChartView _rcvModifyDateSize;
        internal virtual RadChartView rcvModifyDateSize
        {
            get { return _rcvModifyDateSize; }
            set
            {
                ChartViewLabelFormattingEventHandler eventHandler = chartView_LabelFormatting;
                if (_rcvModifyDateSize != null)
                {
                    _rcvModifyDateSize.LabelFormatting -= eventHandler;
                }

                _rcvModifyDateSize = value;
                if (_rcvModifyDateSize != null)
                {
                    _rcvModifyDateSize.LabelFormatting += eventHandler;
                }
            }
        }

        private RadSplitContainer _splitAccessDate;
        internal virtual RadSplitContainer splitAccessDate
        {
            get { return _splitAccessDate; }
            set { _splitAccessDate = value; }
        }

        internal virtual SplitPanel SplitPanel14 { get; set; }

        internal virtual SplitPanel SplitPanel15 { get; set; }

        private RadChartView _rcvAccessDateSize;
        internal virtual RadChartView rcvAccessDateSize
        {
            get { return _rcvAccessDateSize; }
            set
            {
                ChartViewLabelFormattingEventHandler eventHandler = chartView_LabelFormatting;
                if (_rcvAccessDateSize != null)
                {
                    _rcvAccessDateSize.LabelFormatting -= eventHandler;
                }

                _rcvAccessDateSize = value;
                if (_rcvAccessDateSize != null)
                {
                    _rcvAccessDateSize.LabelFormatting += eventHandler;
                }
            }
        }

        private RadLabel _lblDocsAge;
        internal virtual RadLabel lblDocsAge
        {
            get { return _lblDocsAge; }
            set { _lblDocsAge = value; }
        }
        #endregion
    }
}
