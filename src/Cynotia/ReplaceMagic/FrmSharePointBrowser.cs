/*
 * Lets the user browse SharePoint sites in a tree, pick sites, libraries and folders into a
 * selection list, and build a list of exclusion strings before a scan. Adding a site runs a
 * separate dialog; LoadAddedSite then reads the shared MMain.mainCtx and builds a root node with
 * its subsites and lists. Double-clicking a node opens a new ClientContext, using the credentials
 * stored in MMain.sPointCollection for that node's root URL, and refills the node's children. Each
 * node stores its data in Text, Value (title), ToolTipText (its kind), Tag (a URL path) and
 * Image.Tag (the absolute URL of its web). The move buttons keep the visible list and
 * MMain.sSelectedSharePointNodes in step, and OK joins the list into one string, copies the
 * exclusions into MMain.EF and hides the form, so the results stay readable through the public
 * getters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.SharePoint.Client;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// Fixed-border Telerik form that OK and Cancel hide rather than close, so one instance keeps
    /// its tree, selection list and exclusion list between showings.
    /// </summary>
    [DesignerGenerated]
    public class FrmSharePointBrowser : RadForm
    {
        /// <summary>
        /// Component container, released in Dispose when it is non-null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Each control is stored in an underscore field behind a property of the same name, and
        /// the attribute ties the two together. Property setters that carry an event handler move
        /// that handler whenever the control is replaced.
        /// </summary>
        [AccessedThroughProperty("RadSplitContainer1")]
        private RadSplitContainer _RadSplitContainer1;

        [AccessedThroughProperty("SplitPanel1")]
        private SplitPanel _SplitPanel1;

        [AccessedThroughProperty("rtvSharePoint")]
        private RadTreeView _rtvSharePoint;

        [AccessedThroughProperty("SplitPanel2")]
        private SplitPanel _SplitPanel2;

        [AccessedThroughProperty("RadSplitContainer2")]
        private RadSplitContainer _RadSplitContainer2;

        [AccessedThroughProperty("spnlSelectedSites")]
        private SplitPanel _spnlSelectedSites;

        [AccessedThroughProperty("RadLabel1")]
        private RadLabel _RadLabel1;

        [AccessedThroughProperty("SplitPanel4")]
        private SplitPanel _SplitPanel4;

        [AccessedThroughProperty("lstSelectedFolders")]
        private RadListView _lstSelectedFolders;

        [AccessedThroughProperty("spnlExclude")]
        private SplitPanel _spnlExclude;

        [AccessedThroughProperty("RadLabel2")]
        private RadLabel _RadLabel2;

        [AccessedThroughProperty("SplitPanel6")]
        private SplitPanel _SplitPanel6;

        [AccessedThroughProperty("SplitPanel7")]
        private SplitPanel _SplitPanel7;

        [AccessedThroughProperty("spnlButtons")]
        private SplitPanel _spnlButtons;

        [AccessedThroughProperty("SplitPanel9")]
        private SplitPanel _SplitPanel9;

        [AccessedThroughProperty("chkFilesFolders")]
        private RadRadioButton _chkFilesFolders;

        [AccessedThroughProperty("chkOnlyFolders")]
        private RadRadioButton _chkOnlyFolders;

        [AccessedThroughProperty("chkOnlyFiles")]
        private RadRadioButton _chkOnlyFiles;

        [AccessedThroughProperty("lstExcludeFolders")]
        private RadListView _lstExcludeFolders;

        [AccessedThroughProperty("txtString")]
        private RadTextBox _txtString;
        
        [AccessedThroughProperty("btnCancel")]
        private RadButton _btnCancel;

        [AccessedThroughProperty("btnOK")]
        private RadButton _btnOK;

        [AccessedThroughProperty("btnClearList")]
        private RadButton _btnClearList;

        [AccessedThroughProperty("btnAddString")]
        private RadButton _btnAddString;

        [AccessedThroughProperty("RadSplitContainer3")]
        private RadSplitContainer _RadSplitContainer3;

        [AccessedThroughProperty("SplitPanel10")]
        private SplitPanel _SplitPanel10;

        [AccessedThroughProperty("spnlArrow")]
        private SplitPanel _spnlArrow;

        [AccessedThroughProperty("btnMoveAllLeft")]
        private RadButton _btnMoveAllLeft;

        [AccessedThroughProperty("btnMoveLeft")]
        private RadButton _btnMoveLeft;

        [AccessedThroughProperty("btnMoveRight")]
        private RadButton _btnMoveRight;

        [AccessedThroughProperty("btnMoveAllRight")]
        private RadButton _btnMoveAllRight;

        [AccessedThroughProperty("chkSubfolders")]
        private RadCheckBox _chkSubfolders;

        [AccessedThroughProperty("RadMenu1")]
        private RadMenu _RadMenu1;

        [AccessedThroughProperty("spAddSharePoint")]
        private RadMenuButtonItem _spAddSharePoint;

        [AccessedThroughProperty("btnClearTreeView")]
        private RadMenuButtonItem _btnClearTreeView;

        [AccessedThroughProperty("pbLoadSharePoint")]
        private RadProgressBar _pbLoadSharePoint;
        /// <summary>
        /// Root node most recently built by either LoadAddedSite overload.
        /// </summary>
        private RadTreeNode masterNode;
        private RadTreeNode DocNode;
        private string selectedList;
        private string clickedNode;
        private ClientContext userContext;
        /// <summary>
        /// Result of the duplicate-URL scan in the add handlers. It is set once per top-level node
        /// and read right after the scan.
        /// </summary>
        private bool bolRootExists;
        /// <summary>
        /// True while a double-click load is running. Application.DoEvents inside that load can
        /// deliver another double-click, which returns at once while this flag is set.
        /// </summary>
        private bool nodeDoubleClicked;
        /// <summary>
        /// Returned by getPath.
        /// </summary>
        private string m_path;
        /// <summary>
        /// Reported by Canceled. It is reset on Initialized and at the start of each OK, and set
        /// only when getMySelectedFolders reaches its length cap.
        /// </summary>
        private bool m_canceled;
        /// <summary>
        /// Created empty on Initialized.
        /// </summary>
        private Collection m_collAvailable;
        /// <summary>
        /// Created on Initialized and replaced by clearSelected.
        /// </summary>
        private Collection m_collSelected;
        /// <summary>
        /// Set to true on Initialized.
        /// </summary>
        private bool FirstLocalLoad;
        /// <summary>
        /// The ' | '-joined selection text built on OK and returned by getSelectedFolders. It stays
        /// empty until the first OK.
        /// </summary>
        private string m_fileSelectedFolders;
        private ListViewItem li;

        /// <summary>
        /// Load and Initialized are subscribed before InitializeComponent runs. The control events
        /// are wired inside InitializeComponent, by the property setters, as each control is
        /// assigned. Both flags start false before any handler can run.
        /// </summary>
        public FrmSharePointBrowser()
        {
            Load += FrmSharePointSearch_Load;
            Initialized += FrmSharePointBrowser_Initialized;
            bolRootExists = false;
            nodeDoubleClicked = false;
            InitializeComponent();
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose. base.Dispose runs in
        /// finally, so the Telerik form is released even if that step throws.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose( bool disposing )
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose( disposing );
            }
        }
        
        /// <summary>
        /// Builds the layout. A menu holds the add and clear-tree items, with the progress bar
        /// docked right, above RadSplitContainer1. Its left panel splits into the tree and a
        /// 53-pixel column of four arrow buttons. Its right panel stacks seven rows: a
        /// selected-sites header with the subfolder box, the selected list, an exclude header with
        /// three radios, the exclude list, the entry box, a button row and an empty last row. Rows
        /// whose minimum and maximum sizes match stay at a fixed height. Assigning each control
        /// through its property wires its handler.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSharePointBrowser));
            RadSplitContainer1 = new RadSplitContainer();
            SplitPanel1 = new SplitPanel();
            RadSplitContainer3 = new RadSplitContainer();
            SplitPanel10 = new SplitPanel();
            rtvSharePoint = new RadTreeView();
            spnlArrow = new SplitPanel();
            btnMoveAllRight = new RadButton();
            btnMoveAllLeft = new RadButton();
            btnMoveLeft = new RadButton();
            btnMoveRight = new RadButton();
            SplitPanel2 = new SplitPanel();
            RadSplitContainer2 = new RadSplitContainer();
            spnlSelectedSites = new SplitPanel();
            chkSubfolders = new RadCheckBox();
            RadLabel1 = new RadLabel();
            SplitPanel4 = new SplitPanel();
            lstSelectedFolders = new RadListView();
            spnlExclude = new SplitPanel();
            chkFilesFolders = new RadRadioButton();
            chkOnlyFolders = new RadRadioButton();
            chkOnlyFiles = new RadRadioButton();
            RadLabel2 = new RadLabel();
            SplitPanel6 = new SplitPanel();
            lstExcludeFolders = new RadListView();
            SplitPanel7 = new SplitPanel();
            txtString = new RadTextBox();
            spnlButtons = new SplitPanel();
            btnCancel = new RadButton();
            btnOK = new RadButton();
            btnClearList = new RadButton();
            btnAddString = new RadButton();
            SplitPanel9 = new SplitPanel();
            spAddSharePoint = new RadMenuButtonItem();
            btnClearTreeView = new RadMenuButtonItem();
            RadMenu1 = new RadMenu();
            pbLoadSharePoint = new RadProgressBar();
            ((ISupportInitialize) RadSplitContainer1).BeginInit();
            RadSplitContainer1.SuspendLayout();
            ((ISupportInitialize) SplitPanel1).BeginInit();
            SplitPanel1.SuspendLayout();
            ((ISupportInitialize) RadSplitContainer3).BeginInit();
            RadSplitContainer3.SuspendLayout();
            ((ISupportInitialize) SplitPanel10).BeginInit();
            SplitPanel10.SuspendLayout();
            ((ISupportInitialize) rtvSharePoint).BeginInit();
            ((ISupportInitialize) spnlArrow).BeginInit();
            spnlArrow.SuspendLayout();
            ((ISupportInitialize) btnMoveAllRight).BeginInit();
            ((ISupportInitialize) btnMoveAllLeft).BeginInit();
            ((ISupportInitialize) btnMoveLeft).BeginInit();
            ((ISupportInitialize) btnMoveRight).BeginInit();
            ((ISupportInitialize) SplitPanel2).BeginInit();
            SplitPanel2.SuspendLayout();
            ((ISupportInitialize) RadSplitContainer2).BeginInit();
            RadSplitContainer2.SuspendLayout();
            ((ISupportInitialize) spnlSelectedSites).BeginInit();
            spnlSelectedSites.SuspendLayout();
            ((ISupportInitialize) chkSubfolders).BeginInit();
            ((ISupportInitialize) RadLabel1).BeginInit();
            ((ISupportInitialize) SplitPanel4).BeginInit();
            SplitPanel4.SuspendLayout();
            ((ISupportInitialize) lstSelectedFolders).BeginInit();
            ((ISupportInitialize) spnlExclude).BeginInit();
            spnlExclude.SuspendLayout();
            ((ISupportInitialize) chkFilesFolders).BeginInit();
            ((ISupportInitialize) chkOnlyFolders).BeginInit();
            ((ISupportInitialize) chkOnlyFiles).BeginInit();
            ((ISupportInitialize) RadLabel2).BeginInit();
            ((ISupportInitialize) SplitPanel6).BeginInit();
            SplitPanel6.SuspendLayout();
            ((ISupportInitialize) lstExcludeFolders).BeginInit();
            ((ISupportInitialize) SplitPanel7).BeginInit();
            SplitPanel7.SuspendLayout();
            ((ISupportInitialize) txtString).BeginInit();
            ((ISupportInitialize) spnlButtons).BeginInit();
            spnlButtons.SuspendLayout();
            ((ISupportInitialize) btnCancel).BeginInit();
            ((ISupportInitialize) btnOK).BeginInit();
            ((ISupportInitialize) btnClearList).BeginInit();
            ((ISupportInitialize) btnAddString).BeginInit();
            ((ISupportInitialize) SplitPanel9).BeginInit();
            ((ISupportInitialize) RadMenu1).BeginInit();
            RadMenu1.SuspendLayout();
            ((ISupportInitialize) pbLoadSharePoint).BeginInit();
            ((ISupportInitialize) this).BeginInit();
            SuspendLayout();
            RadSplitContainer1.Controls.Add( SplitPanel1 );
            RadSplitContainer1.Controls.Add( SplitPanel2 );
            RadSplitContainer1.Dock = DockStyle.Fill;
            RadSplitContainer1.Font = new Font("Verdana", 10f);
            RadSplitContainer1.Location = new Point(0, 28);
            RadSplitContainer1.Name = "RadSplitContainer1";
            RadSplitContainer1.RootElement.MinSize = new Size(25, 25);
            RadSplitContainer1.Size = new Size(1045, 605);
            RadSplitContainer1.TabIndex = 1;
            RadSplitContainer1.TabStop = false;
            SplitPanel1.Controls.Add( RadSplitContainer3 );
            SplitPanel1.Font = new Font("Verdana", 10f);
            SplitPanel1.Location = new Point(0, 0);
            SplitPanel1.Name = "SplitPanel1";
            SplitPanel1.RootElement.MaxSize = new Size(516, 0);
            SplitPanel1.RootElement.MinSize = new Size(516, 0);
            SplitPanel1.Size = new Size(516, 605);
            SplitPanel1.SizeInfo.MaximumSize = new Size(516, 0);
            SplitPanel1.SizeInfo.MinimumSize = new Size(516, 0);
            SplitPanel1.TabIndex = 0;
            SplitPanel1.TabStop = false;
            SplitPanel1.Text = "SplitPanel1";
            RadSplitContainer3.Controls.Add( SplitPanel10 );
            RadSplitContainer3.Controls.Add( spnlArrow );
            RadSplitContainer3.Dock = DockStyle.Fill;
            RadSplitContainer3.Location = new Point(0, 0);
            RadSplitContainer3.Name = "RadSplitContainer3";
            RadSplitContainer3.RootElement.MinSize = new Size(25, 25);
            RadSplitContainer3.Size = new Size(516, 605);
            RadSplitContainer3.TabIndex = 1;
            RadSplitContainer3.TabStop = false;
            SplitPanel10.Controls.Add( rtvSharePoint );
            SplitPanel10.Location = new Point(0, 0);
            SplitPanel10.Name = "SplitPanel10";
            SplitPanel10.RootElement.MinSize = new Size(25, 25);
            SplitPanel10.Size = new Size(459, 605);
            SplitPanel10.SizeInfo.AutoSizeScale = new SizeF(0.3964844f, 0.0f);
            SplitPanel10.SizeInfo.SplitterCorrection = new Size(203, 0);
            SplitPanel10.TabIndex = 0;
            SplitPanel10.TabStop = false;
            SplitPanel10.Text = "SplitPanel10";
            rtvSharePoint.AllowArbitraryItemHeight = true;
            rtvSharePoint.AllowDefaultContextMenu = true;
            rtvSharePoint.Dock = DockStyle.Fill;
            rtvSharePoint.Font = new Font("Verdana", 10f);
            rtvSharePoint.Location = new Point(0, 0);
            rtvSharePoint.Name = "rtvSharePoint";
            rtvSharePoint.PathSeparator = "/";
            rtvSharePoint.ShowLines = true;
            rtvSharePoint.Size = new Size(459, 605);
            rtvSharePoint.SpacingBetweenNodes = -1;
            rtvSharePoint.TabIndex = 0;
            spnlArrow.Controls.Add( btnMoveAllRight );
            spnlArrow.Controls.Add( btnMoveAllLeft );
            spnlArrow.Controls.Add( btnMoveLeft );
            spnlArrow.Controls.Add( btnMoveRight );
            spnlArrow.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            spnlArrow.ForeColor = Color.Transparent;
            spnlArrow.Location = new Point(463, 0);
            spnlArrow.Name = "spnlArrow";
            spnlArrow.RootElement.MinSize = new Size(25, 25);
            spnlArrow.Size = new Size(53, 605);
            spnlArrow.SizeInfo.AutoSizeScale = new SizeF(-0.3964844f, 0.0f);
            spnlArrow.SizeInfo.MaximumSize = new Size(53, 0);
            spnlArrow.SizeInfo.MinimumSize = new Size(53, 0);
            spnlArrow.SizeInfo.SplitterCorrection = new Size(-203, 0);
            spnlArrow.TabIndex = 1;
            spnlArrow.TabStop = false;
            btnMoveAllRight.DisplayStyle = DisplayStyle.Image;
            btnMoveAllRight.Dock = DockStyle.Top;
            btnMoveAllRight.Font = new Font("Verdana", 10f);
            btnMoveAllRight.Image = (Image) resources.GetObject("btnMoveAllRight.Image");
            btnMoveAllRight.ImageAlignment = ContentAlignment.MiddleCenter;
            btnMoveAllRight.Location = new Point(0, 102);
            btnMoveAllRight.Name = "btnMoveAllRight";
            btnMoveAllRight.Size = new Size(53, 34);
            btnMoveAllRight.TabIndex = 6;
            btnMoveAllRight.Text = "RadButton1";
            btnMoveAllLeft.DisplayStyle = DisplayStyle.Image;
            btnMoveAllLeft.Dock = DockStyle.Top;
            btnMoveAllLeft.Font = new Font("Verdana", 10f);
            btnMoveAllLeft.Image = (Image) resources.GetObject("btnMoveAllLeft.Image");
            btnMoveAllLeft.ImageAlignment = ContentAlignment.MiddleCenter;
            btnMoveAllLeft.Location = new Point(0, 68);
            btnMoveAllLeft.Name = "btnMoveAllLeft";
            btnMoveAllLeft.Size = new Size(53, 34);
            btnMoveAllLeft.TabIndex = 7;
            btnMoveAllLeft.Text = "RadButton3";
            btnMoveLeft.DisplayStyle = DisplayStyle.Image;
            btnMoveLeft.Dock = DockStyle.Top;
            btnMoveLeft.Font = new Font("Verdana", 10f);
            btnMoveLeft.Image = (Image) resources.GetObject("btnMoveLeft.Image");
            btnMoveLeft.ImageAlignment = ContentAlignment.MiddleCenter;
            btnMoveLeft.Location = new Point(0, 34);
            btnMoveLeft.Name = "btnMoveLeft";
            btnMoveLeft.Size = new Size(53, 34);
            btnMoveLeft.TabIndex = 6;
            btnMoveLeft.Text = "RadButton2";
            btnMoveRight.DisplayStyle = DisplayStyle.Image;
            btnMoveRight.Dock = DockStyle.Top;
            btnMoveRight.Font = new Font("Verdana", 10f);
            btnMoveRight.Image = (Image) resources.GetObject("btnMoveRight.Image");
            btnMoveRight.ImageAlignment = ContentAlignment.MiddleCenter;
            btnMoveRight.Location = new Point(0, 0);
            btnMoveRight.Name = "btnMoveRight";
            btnMoveRight.Size = new Size(53, 34);
            btnMoveRight.TabIndex = 5;
            btnMoveRight.Text = "RadButton1";
            SplitPanel2.Controls.Add( RadSplitContainer2 );
            SplitPanel2.Font = new Font("Verdana", 10f);
            SplitPanel2.Location = new Point(520, 0);
            SplitPanel2.Name = "SplitPanel2";
            SplitPanel2.RootElement.MinSize = new Size(25, 25);
            SplitPanel2.Size = new Size(525, 605);
            SplitPanel2.TabIndex = 1;
            SplitPanel2.TabStop = false;
            SplitPanel2.Text = "SplitPanel2";
            RadSplitContainer2.Controls.Add( spnlSelectedSites );
            RadSplitContainer2.Controls.Add( SplitPanel4 );
            RadSplitContainer2.Controls.Add( spnlExclude );
            RadSplitContainer2.Controls.Add( SplitPanel6 );
            RadSplitContainer2.Controls.Add( SplitPanel7 );
            RadSplitContainer2.Controls.Add( spnlButtons );
            RadSplitContainer2.Controls.Add( SplitPanel9 );
            RadSplitContainer2.Dock = DockStyle.Fill;
            RadSplitContainer2.Font = new Font("Verdana", 10f);
            RadSplitContainer2.Location = new Point(0, 0);
            RadSplitContainer2.Name = "RadSplitContainer2";
            RadSplitContainer2.Orientation = Orientation.Horizontal;
            RadSplitContainer2.RootElement.MinSize = new Size(25, 25);
            RadSplitContainer2.Size = new Size(525, 605);
            RadSplitContainer2.TabIndex = 0;
            RadSplitContainer2.TabStop = false;
            spnlSelectedSites.Controls.Add( chkSubfolders );
            spnlSelectedSites.Controls.Add( RadLabel1 );
            spnlSelectedSites.Font = new Font("Verdana", 10f);
            spnlSelectedSites.Location = new Point(0, 0);
            spnlSelectedSites.Name = "spnlSelectedSites";
            spnlSelectedSites.RootElement.MaxSize = new Size(0, 35);
            spnlSelectedSites.RootElement.MinSize = new Size(0, 35);
            spnlSelectedSites.Size = new Size(525, 35);
            spnlSelectedSites.SizeInfo.AbsoluteSize = new Size(200, 20);
            spnlSelectedSites.SizeInfo.AutoSizeScale = new SizeF(0.0f, -0.09236948f);
            spnlSelectedSites.SizeInfo.MaximumSize = new Size(0, 35);
            spnlSelectedSites.SizeInfo.MinimumSize = new Size(0, 35);
            spnlSelectedSites.SizeInfo.SplitterCorrection = new Size(0, -116);
            spnlSelectedSites.TabIndex = 0;
            spnlSelectedSites.TabStop = false;
            spnlSelectedSites.Text = "SplitPanel3";
            chkSubfolders.Dock = DockStyle.Right;
            chkSubfolders.Font = new Font("Verdana", 10f);
            chkSubfolders.Location = new Point(363, 0);
            chkSubfolders.Name = "chkSubfolders";
            chkSubfolders.Size = new Size(162, 35);
            chkSubfolders.TabIndex = 7;
            chkSubfolders.Text = "Search in subfolders";
            RadLabel1.Dock = DockStyle.Left;
            RadLabel1.Font = new Font("Verdana", 10f);
            RadLabel1.Location = new Point(0, 0);
            RadLabel1.MaximumSize = new Size(236, 20);
            RadLabel1.MinimumSize = new Size(236, 20);
            RadLabel1.Name = "RadLabel1";
            RadLabel1.RootElement.MaxSize = new Size(236, 20);
            RadLabel1.RootElement.MinSize = new Size(236, 20);
            RadLabel1.Size = new Size(236, 20);
            RadLabel1.TabIndex = 0;
            RadLabel1.Text = "List of selected sites for scanning";
            SplitPanel4.Controls.Add( lstSelectedFolders );
            SplitPanel4.Font = new Font("Verdana", 10f);
            SplitPanel4.Location = new Point(0, 39);
            SplitPanel4.Name = "SplitPanel4";
            SplitPanel4.RootElement.MinSize = new Size(0, 0);
            SplitPanel4.Size = new Size(525, 255);
            SplitPanel4.SizeInfo.AutoSizeScale = new SizeF(0.0f, 0.3795181f);
            SplitPanel4.SizeInfo.SplitterCorrection = new Size(0, 214);
            SplitPanel4.TabIndex = 1;
            SplitPanel4.TabStop = false;
            SplitPanel4.Text = "SplitPanel4";
            lstSelectedFolders.AllowArbitraryItemHeight = true;
            lstSelectedFolders.AllowArbitraryItemWidth = true;
            lstSelectedFolders.AutoScroll = true;
            lstSelectedFolders.Dock = DockStyle.Fill;
            lstSelectedFolders.Font = new Font("Verdana", 10f);
            lstSelectedFolders.Location = new Point(0, 0);
            lstSelectedFolders.Name = "lstSelectedFolders";
            lstSelectedFolders.Size = new Size(525, 255);
            lstSelectedFolders.TabIndex = 0;
            spnlExclude.Controls.Add( chkFilesFolders );
            spnlExclude.Controls.Add( chkOnlyFolders );
            spnlExclude.Controls.Add( chkOnlyFiles );
            spnlExclude.Controls.Add( RadLabel2 );
            spnlExclude.Font = new Font("Verdana", 10f);
            spnlExclude.Location = new Point(0, 298);
            spnlExclude.Name = "spnlExclude";
            spnlExclude.RootElement.MaxSize = new Size(0, 30);
            spnlExclude.RootElement.MinSize = new Size(0, 30);
            spnlExclude.Size = new Size(525, 30);
            spnlExclude.SizeInfo.AutoSizeScale = new SizeF(0.0f, -0.04819278f);
            spnlExclude.SizeInfo.MaximumSize = new Size(0, 30);
            spnlExclude.SizeInfo.MinimumSize = new Size(0, 30);
            spnlExclude.TabIndex = 2;
            spnlExclude.TabStop = false;
            spnlExclude.Text = "SplitPanel5";
            chkFilesFolders.Dock = DockStyle.Left;
            chkFilesFolders.Font = new Font("Verdana", 10f);
            chkFilesFolders.Location = new Point(397, 0);
            chkFilesFolders.Name = "chkFilesFolders";
            chkFilesFolders.Size = new Size(121, 30);
            chkFilesFolders.TabIndex = 3;
            chkFilesFolders.TabStop = false;
            chkFilesFolders.Text = "Files && Folders";
            chkOnlyFolders.Dock = DockStyle.Left;
            chkOnlyFolders.Font = new Font("Verdana", 10f);
            chkOnlyFolders.Location = new Point(293, 0);
            chkOnlyFolders.Name = "chkOnlyFolders";
            chkOnlyFolders.Size = new Size(104, 30);
            chkOnlyFolders.TabIndex = 3;
            chkOnlyFolders.TabStop = false;
            chkOnlyFolders.Text = "only Folders";
            chkOnlyFiles.CheckState = CheckState.Checked;
            chkOnlyFiles.Dock = DockStyle.Left;
            chkOnlyFiles.Font = new Font("Verdana", 10f);
            chkOnlyFiles.Location = new Point(208, 0);
            chkOnlyFiles.Name = "chkOnlyFiles";
            chkOnlyFiles.Size = new Size(85, 30);
            chkOnlyFiles.TabIndex = 2;
            chkOnlyFiles.Text = "only Files";
            chkOnlyFiles.ToggleState = ToggleState.On;
            RadLabel2.Dock = DockStyle.Left;
            RadLabel2.Font = new Font("Verdana", 10f);
            RadLabel2.Location = new Point(0, 0);
            RadLabel2.Name = "RadLabel2";
            RadLabel2.Size = new Size(208, 30);
            RadLabel2.TabIndex = 1;
            RadLabel2.Text = "Exclude (not case-sensitive):";
            SplitPanel6.Controls.Add( lstExcludeFolders );
            SplitPanel6.Font = new Font("Verdana", 10f);
            SplitPanel6.Location = new Point(0, 332);
            SplitPanel6.Name = "SplitPanel6";
            SplitPanel6.RootElement.MinSize = new Size(0, 0);
            SplitPanel6.Size = new Size(525, 204);
            SplitPanel6.SizeInfo.AutoSizeScale = new SizeF(0.0f, 0.3052209f);
            SplitPanel6.SizeInfo.SplitterCorrection = new Size(0, 203);
            SplitPanel6.TabIndex = 3;
            SplitPanel6.TabStop = false;
            SplitPanel6.Text = "SplitPanel6";
            lstExcludeFolders.AllowArbitraryItemHeight = true;
            lstExcludeFolders.AllowArbitraryItemWidth = true;
            lstExcludeFolders.AutoScroll = true;
            lstExcludeFolders.Dock = DockStyle.Fill;
            lstExcludeFolders.Font = new Font("Verdana", 10f);
            lstExcludeFolders.Location = new Point(0, 0);
            lstExcludeFolders.Name = "lstExcludeFolders";
            lstExcludeFolders.Size = new Size(525, 204);
            lstExcludeFolders.TabIndex = 1;
            SplitPanel7.Controls.Add( txtString );
            SplitPanel7.Font = new Font("Verdana", 10f);
            SplitPanel7.Location = new Point(0, 540);
            SplitPanel7.Name = "SplitPanel7";
            SplitPanel7.RootElement.MaxSize = new Size(0, 25);
            SplitPanel7.RootElement.MinSize = new Size(0, 25);
            SplitPanel7.Size = new Size(525, 25);
            SplitPanel7.SizeInfo.AutoSizeScale = new SizeF(0.0f, -0.04819278f);
            SplitPanel7.SizeInfo.MaximumSize = new Size(0, 25);
            SplitPanel7.SizeInfo.MinimumSize = new Size(0, 25);
            SplitPanel7.SizeInfo.SplitterCorrection = new Size(0, -68);
            SplitPanel7.TabIndex = 4;
            SplitPanel7.TabStop = false;
            SplitPanel7.Text = "SplitPanel7";
            txtString.AutoSize = false;
            txtString.Dock = DockStyle.Fill;
            txtString.Font = new Font("Verdana", 10f);
            txtString.Location = new Point(0, 0);
            txtString.Multiline = true;
            txtString.Name = "txtString";
            txtString.Size = new Size(525, 25);
            txtString.TabIndex = 0;
            spnlButtons.Controls.Add( btnCancel );
            spnlButtons.Controls.Add( btnOK );
            spnlButtons.Controls.Add( btnClearList );
            spnlButtons.Controls.Add( btnAddString );
            spnlButtons.Font = new Font("Verdana", 10f);
            spnlButtons.Location = new Point(0, 569);
            spnlButtons.Name = "spnlButtons";
            spnlButtons.RootElement.MaxSize = new Size(0, 32);
            spnlButtons.RootElement.MinSize = new Size(0, 32);
            spnlButtons.Size = new Size(525, 32);
            spnlButtons.SizeInfo.AutoSizeScale = new SizeF(0.0f, -0.09674764f);
            spnlButtons.SizeInfo.MaximumSize = new Size(0, 32);
            spnlButtons.SizeInfo.MinimumSize = new Size(0, 32);
            spnlButtons.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
            spnlButtons.TabIndex = 5;
            spnlButtons.TabStop = false;
            spnlButtons.Text = "SplitPanel8";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Dock = DockStyle.Left;
            btnCancel.Font = new Font("Verdana", 10f);
            btnCancel.Location = new Point(369, 0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(123, 32);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "Cancel";
            btnOK.Dock = DockStyle.Left;
            btnOK.Font = new Font("Verdana", 10f);
            btnOK.Location = new Point(246, 0);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(123, 32);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            btnClearList.Dock = DockStyle.Left;
            btnClearList.Font = new Font("Verdana", 10f);
            btnClearList.Location = new Point(123, 0);
            btnClearList.Name = "btnClearList";
            btnClearList.Size = new Size(123, 32);
            btnClearList.TabIndex = 3;
            btnClearList.Text = "Clear List";
            btnAddString.Dock = DockStyle.Left;
            btnAddString.Font = new Font("Verdana", 10f);
            btnAddString.Location = new Point(0, 0);
            btnAddString.Name = "btnAddString";
            btnAddString.Size = new Size(123, 32);
            btnAddString.TabIndex = 4;
            btnAddString.Text = "Add String";
            SplitPanel9.Font = new Font("Verdana", 10f);
            SplitPanel9.Location = new Point(0, 605);
            SplitPanel9.Name = "SplitPanel9";
            SplitPanel9.RootElement.MinSize = new Size(0, 0);
            SplitPanel9.Size = new Size(525, 0);
            SplitPanel9.SizeInfo.AutoSizeScale = new SizeF(0.0f, -0.1666667f);
            SplitPanel9.TabIndex = 6;
            SplitPanel9.TabStop = false;
            SplitPanel9.Text = "SplitPanel9";
            spAddSharePoint.MaxSize = new Size(229, 28);
            spAddSharePoint.MinSize = new Size(229, 28);
            spAddSharePoint.Name = "spAddSharePoint";
            spAddSharePoint.Text = "Add SharePoint Site";
            btnClearTreeView.MaxSize = new Size(229, 28);
            btnClearTreeView.MinSize = new Size(229, 28);
            btnClearTreeView.Name = "btnClearTreeView";
            btnClearTreeView.Text = "Clear Treeview";
            RadMenu1.Controls.Add( pbLoadSharePoint );
            RadMenu1.Font = new Font("Verdana", 10f);
            RadMenu1.Items.AddRange( new RadItem[] { spAddSharePoint, btnClearTreeView } );
            RadMenu1.Location = new Point(0, 0);
            RadMenu1.MaximumSize = new Size(0, 28);
            RadMenu1.MinimumSize = new Size(0, 28);
            RadMenu1.Name = "RadMenu1";
            RadMenu1.RootElement.MaxSize = new Size(0, 28);
            RadMenu1.RootElement.MinSize = new Size(0, 28);
            RadMenu1.Size = new Size(1045, 28);
            RadMenu1.TabIndex = 0;
            pbLoadSharePoint.Dock = DockStyle.Right;
            pbLoadSharePoint.Font = new Font("Verdana", 10f);
            pbLoadSharePoint.Location = new Point(526, 0);
            pbLoadSharePoint.MaximumSize = new Size(519, 20);
            pbLoadSharePoint.MinimumSize = new Size(519, 20);
            pbLoadSharePoint.Name = "pbLoadSharePoint";
            pbLoadSharePoint.RootElement.MaxSize = new Size(519, 20);
            pbLoadSharePoint.RootElement.MinSize = new Size(519, 20);
            pbLoadSharePoint.ShowProgressIndicators = true;
            pbLoadSharePoint.Size = new Size(519, 20);
            pbLoadSharePoint.TabIndex = 17;
            pbLoadSharePoint.Text = "0 %";
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(1045, 633);
            Controls.Add( RadSplitContainer1 );
            Controls.Add( RadMenu1 );
            Font = new Font("Verdana", 10f);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon) resources.GetObject("$this.Icon");
            Name = "FrmSharePointBrowser";
            RootElement.ApplyShapeToControl = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmSharePointBrowser";
            ((ISupportInitialize) RadSplitContainer1).EndInit();
            RadSplitContainer1.ResumeLayout( false );
            ((ISupportInitialize) SplitPanel1).EndInit();
            SplitPanel1.ResumeLayout( false );
            ((ISupportInitialize) RadSplitContainer3).EndInit();
            RadSplitContainer3.ResumeLayout( false );
            ((ISupportInitialize) SplitPanel10).EndInit();
            SplitPanel10.ResumeLayout( false );
            ((ISupportInitialize) rtvSharePoint).EndInit();
            ((ISupportInitialize) spnlArrow).EndInit();
            spnlArrow.ResumeLayout( false );
            ((ISupportInitialize) btnMoveAllRight).EndInit();
            ((ISupportInitialize) btnMoveAllLeft).EndInit();
            ((ISupportInitialize) btnMoveLeft).EndInit();
            ((ISupportInitialize) btnMoveRight).EndInit();
            ((ISupportInitialize) SplitPanel2).EndInit();
            SplitPanel2.ResumeLayout( false );
            ((ISupportInitialize) RadSplitContainer2).EndInit();
            RadSplitContainer2.ResumeLayout( false );
            ((ISupportInitialize) spnlSelectedSites).EndInit();
            spnlSelectedSites.ResumeLayout( false );
            spnlSelectedSites.PerformLayout();
            ((ISupportInitialize) chkSubfolders).EndInit();
            ((ISupportInitialize) RadLabel1).EndInit();
            ((ISupportInitialize) SplitPanel4).EndInit();
            SplitPanel4.ResumeLayout( false );
            ((ISupportInitialize) lstSelectedFolders).EndInit();
            ((ISupportInitialize) spnlExclude).EndInit();
            spnlExclude.ResumeLayout( false );
            spnlExclude.PerformLayout();
            ((ISupportInitialize) chkFilesFolders).EndInit();
            ((ISupportInitialize) chkOnlyFolders).EndInit();
            ((ISupportInitialize) chkOnlyFiles).EndInit();
            ((ISupportInitialize) RadLabel2).EndInit();
            ((ISupportInitialize) SplitPanel6).EndInit();
            SplitPanel6.ResumeLayout( false );
            ((ISupportInitialize) lstExcludeFolders).EndInit();
            ((ISupportInitialize) SplitPanel7).EndInit();
            SplitPanel7.ResumeLayout( false );
            ((ISupportInitialize) txtString).EndInit();
            ((ISupportInitialize) spnlButtons).EndInit();
            spnlButtons.ResumeLayout( false );
            ((ISupportInitialize) btnCancel).EndInit();
            ((ISupportInitialize) btnOK).EndInit();
            ((ISupportInitialize) btnClearList).EndInit();
            ((ISupportInitialize) btnAddString).EndInit();
            ((ISupportInitialize) SplitPanel9).EndInit();
            ((ISupportInitialize) RadMenu1).EndInit();
            RadMenu1.ResumeLayout( false );
            ((ISupportInitialize) pbLoadSharePoint).EndInit();
            ((ISupportInitialize) this).EndInit();
            ResumeLayout( false );
            PerformLayout();
        }

        internal virtual RadSplitContainer RadSplitContainer1
        {
            get
            {
                return _RadSplitContainer1;
            }
            // Every setter is synchronized on the form instance, so concurrent assignments of one
            // control run one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _RadSplitContainer1 = value;
            }
        }

        internal virtual SplitPanel SplitPanel1
        {
            get
            {
                return _SplitPanel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _SplitPanel1 = value;
            }
        }

        internal virtual RadTreeView rtvSharePoint
        {
            get
            {
                return _rtvSharePoint;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // The handler is detached from the previous tree and attached to the new one, so
                // reassigning never leaves it on a discarded control. Assigning null only detaches
                // it.
                RadTreeView.TreeViewEventHandler value1 = new RadTreeView.TreeViewEventHandler(rtvSharePoint_NodeMouseDoubleClick);
                RadTreeView radTreeView = _rtvSharePoint;
                if (radTreeView != null)
                    radTreeView.NodeMouseDoubleClick -= value1;
                _rtvSharePoint = value;
                radTreeView = _rtvSharePoint;
                if (radTreeView == null)
                    return;
                radTreeView.NodeMouseDoubleClick += value1;
            }
        }

        internal virtual SplitPanel SplitPanel2
        {
            get
            {
                return _SplitPanel2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _SplitPanel2 = value;
            }
        }

        internal virtual RadSplitContainer RadSplitContainer2
        {
            get
            {
                return _RadSplitContainer2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _RadSplitContainer2 = value;
            }
        }

        internal virtual SplitPanel spnlSelectedSites
        {
            get
            {
                return _spnlSelectedSites;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _spnlSelectedSites = value;
            }
        }

        internal virtual RadLabel RadLabel1
        {
            get
            {
                return _RadLabel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _RadLabel1 = value;
            }
        }

        internal virtual SplitPanel SplitPanel4
        {
            get
            {
                return _SplitPanel4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _SplitPanel4 = value;
            }
        }

        internal virtual RadListView lstSelectedFolders
        {
            get
            {
                return _lstSelectedFolders;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // Double-clicking an entry removes it through lstSelectedFolders_DoubleClick. The
                // setter rewires that event in the same way as the tree's.
                EventHandler value1 = lstSelectedFolders_DoubleClick;
                RadListView radListView = _lstSelectedFolders;
                if (radListView != null)
                    radListView.DoubleClick -= value1;
                _lstSelectedFolders = value;
                radListView = _lstSelectedFolders;
                if (radListView == null)
                    return;
                radListView.DoubleClick += value1;
            }
        }

        internal virtual SplitPanel spnlExclude
        {
            get
            {
                return _spnlExclude;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _spnlExclude = value;
            }
        }

        internal virtual RadLabel RadLabel2
        {
            get
            {
                return _RadLabel2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _RadLabel2 = value;
            }
        }

        internal virtual SplitPanel SplitPanel6
        {
            get
            {
                return _SplitPanel6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _SplitPanel6 = value;
            }
        }

        internal virtual SplitPanel SplitPanel7
        {
            get
            {
                return _SplitPanel7;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _SplitPanel7 = value;
            }
        }

        internal virtual SplitPanel spnlButtons
        {
            get
            {
                return _spnlButtons;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _spnlButtons = value;
            }
        }

        internal virtual SplitPanel SplitPanel9
        {
            get
            {
                return _SplitPanel9;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _SplitPanel9 = value;
            }
        }

        internal virtual RadRadioButton chkFilesFolders
        {
            get
            {
                return _chkFilesFolders;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // Each radio setter wires its own toggle handler. Turning one radio on switches
                // the other two off and records the choice in MMain.ExcludeFilesFolders.
                StateChangedEventHandler value1 = chkFilesFolders_ToggleStateChanged;
                RadRadioButton radRadioButton = _chkFilesFolders;
                if (radRadioButton != null)
                    radRadioButton.ToggleStateChanged -= value1;
                _chkFilesFolders = value;
                radRadioButton = _chkFilesFolders;
                if (radRadioButton == null)
                    return;
                radRadioButton.ToggleStateChanged += value1;
            }
        }

        internal virtual RadRadioButton chkOnlyFolders
        {
            get
            {
                return _chkOnlyFolders;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                StateChangedEventHandler value1 = chkOnlyFolders_ToggleStateChanged;
                RadRadioButton radRadioButton = _chkOnlyFolders;
                if (radRadioButton != null)
                    radRadioButton.ToggleStateChanged -= value1;
                _chkOnlyFolders = value;
                radRadioButton = _chkOnlyFolders;
                if (radRadioButton == null)
                    return;
                radRadioButton.ToggleStateChanged += value1;
            }
        }

        internal virtual RadRadioButton chkOnlyFiles
        {
            get
            {
                return _chkOnlyFiles;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                StateChangedEventHandler value1 = chkOnlyFiles_ToggleStateChanged;
                RadRadioButton radRadioButton = _chkOnlyFiles;
                if (radRadioButton != null)
                    radRadioButton.ToggleStateChanged -= value1;
                _chkOnlyFiles = value;
                radRadioButton = _chkOnlyFiles;
                if (radRadioButton == null)
                    return;
                radRadioButton.ToggleStateChanged += value1;
            }
        }

        internal virtual RadListView lstExcludeFolders
        {
            get
            {
                return _lstExcludeFolders;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // The exclude list has no handler. It is filled by the Add String button and the
                // Enter key, and read on OK.
                _lstExcludeFolders = value;
            }
        }

        internal virtual RadTextBox txtString
        {
            get
            {
                return _txtString;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // Enter in the entry box adds its text through txtString_KeyPress.
                KeyPressEventHandler value1 = txtString_KeyPress;
                RadTextBox radTextBox = _txtString;
                if (radTextBox != null)
                    radTextBox.KeyPress -= value1;
                _txtString = value;
                radTextBox = _txtString;
                if (radTextBox == null)
                    return;
                radTextBox.KeyPress += value1;
            }
        }

        internal virtual RadButton btnCancel
        {
            get
            {
                return _btnCancel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // Cancel hides the form through btnCancel_Click. The same button is also assigned
                // as the form's CancelButton.
                EventHandler value1 = btnCancel_Click;
                RadButton radButton = _btnCancel;
                if (radButton != null)
                    radButton.Click -= value1;
                _btnCancel = value;
                radButton = _btnCancel;
                if (radButton == null)
                    return;
                radButton.Click += value1;
            }
        }

        internal virtual RadButton btnOK
        {
            get
            {
                return _btnOK;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // OK collects the results and hides the form through btnOK_Click.
                EventHandler value1 = btnOK_Click;
                RadButton radButton = _btnOK;
                if (radButton != null)
                    radButton.Click -= value1;
                _btnOK = value;
                radButton = _btnOK;
                if (radButton == null)
                    return;
                radButton.Click += value1;
            }
        }

        internal virtual RadButton btnClearList
        {
            get
            {
                return _btnClearList;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // Clear List empties the exclusion list and MMain.EF through btnClearList_Click.
                EventHandler value1 = btnClearList_Click;
                RadButton radButton = _btnClearList;
                if (radButton != null)
                    radButton.Click -= value1;
                _btnClearList = value;
                radButton = _btnClearList;
                if (radButton == null)
                    return;
                radButton.Click += value1;
            }
        }

        internal virtual RadButton btnAddString
        {
            get
            {
                return _btnAddString;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // Add String adds the entry box text through btnAddString_Click, after a license
                // check.
                EventHandler value1 = btnAddString_Click;
                RadButton radButton = _btnAddString;
                if (radButton != null)
                    radButton.Click -= value1;
                _btnAddString = value;
                radButton = _btnAddString;
                if (radButton == null)
                    return;
                radButton.Click += value1;
            }
        }

        internal virtual RadSplitContainer RadSplitContainer3
        {
            get
            {
                return _RadSplitContainer3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _RadSplitContainer3 = value;
            }
        }

        internal virtual SplitPanel SplitPanel10
        {
            get
            {
                return _SplitPanel10;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _SplitPanel10 = value;
            }
        }

        internal virtual SplitPanel spnlArrow
        {
            get
            {
                return _spnlArrow;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _spnlArrow = value;
            }
        }

        internal virtual RadButton btnMoveAllLeft
        {
            get
            {
                return _btnMoveAllLeft;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // Move All Left empties both the visible selection and the shared collection.
                EventHandler value1 = btnMoveAllLeft_Click;
                RadButton radButton = _btnMoveAllLeft;
                if (radButton != null)
                    radButton.Click -= value1;
                _btnMoveAllLeft = value;
                radButton = _btnMoveAllLeft;
                if (radButton == null)
                    return;
                radButton.Click += value1;
            }
        }

        internal virtual RadButton btnMoveLeft
        {
            get
            {
                return _btnMoveLeft;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // Move Left removes the highlighted entry from both the list and the shared
                // collection.
                EventHandler value1 = btnMoveLeft_Click;
                RadButton radButton = _btnMoveLeft;
                if (radButton != null)
                    radButton.Click -= value1;
                _btnMoveLeft = value;
                radButton = _btnMoveLeft;
                if (radButton == null)
                    return;
                radButton.Click += value1;
            }
        }

        internal virtual RadButton btnMoveRight
        {
            get
            {
                return _btnMoveRight;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // Move Right adds the selected tree node to the selection.
                EventHandler value1 = btnMoveRight_Click;
                RadButton radButton = _btnMoveRight;
                if (radButton != null)
                    radButton.Click -= value1;
                _btnMoveRight = value;
                radButton = _btnMoveRight;
                if (radButton == null)
                    return;
                radButton.Click += value1;
            }
        }

        internal virtual RadButton btnMoveAllRight
        {
            get
            {
                return _btnMoveAllRight;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // Move All Right replaces the selection with every node currently loaded in the
                // tree.
                EventHandler value1 = btnMoveAllRight_Click;
                RadButton radButton = _btnMoveAllRight;
                if (radButton != null)
                    radButton.Click -= value1;
                _btnMoveAllRight = value;
                radButton = _btnMoveAllRight;
                if (radButton == null)
                    return;
                radButton.Click += value1;
            }
        }

        internal virtual RadCheckBox chkSubfolders
        {
            get
            {
                return _chkSubfolders;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _chkSubfolders = value;
            }
        }

        internal virtual RadMenu RadMenu1
        {
            get
            {
                return _RadMenu1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _RadMenu1 = value;
            }
        }

        internal virtual RadMenuButtonItem spAddSharePoint
        {
            get
            {
                return _spAddSharePoint;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // The Add SharePoint Site menu item runs the add dialog and reloads the tree
                // through spAddSharePoint_Click.
                EventHandler value1 = spAddSharePoint_Click;
                RadMenuButtonItem radMenuButtonItem = _spAddSharePoint;
                if (radMenuButtonItem != null)
                    radMenuButtonItem.Click -= value1;
                _spAddSharePoint = value;
                radMenuButtonItem = _spAddSharePoint;
                if (radMenuButtonItem == null)
                    return;
                radMenuButtonItem.Click += value1;
            }
        }

        internal virtual RadMenuButtonItem btnClearTreeView
        {
            get
            {
                return _btnClearTreeView;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                // The Clear Treeview menu item empties only the tree.
                EventHandler value1 = btnClearTreeView_Click;
                RadMenuButtonItem radMenuButtonItem = _btnClearTreeView;
                if (radMenuButtonItem != null)
                    radMenuButtonItem.Click -= value1;
                _btnClearTreeView = value;
                radMenuButtonItem = _btnClearTreeView;
                if (radMenuButtonItem == null)
                    return;
                radMenuButtonItem.Click += value1;
            }
        }

        internal virtual RadProgressBar pbLoadSharePoint
        {
            get
            {
                return _pbLoadSharePoint;
            }
            [MethodImpl(MethodImplOptions.Synchronized)] set
            {
                _pbLoadSharePoint = value;
            }
        }

        static FrmSharePointBrowser()
        {
            // Runs once, before the first instance is created, and tells the Telerik type resolver
            // to look up types in this assembly.
            RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        /// <summary>
        /// Prepares the form each time it loads: it sets the title, hides several panels and the
        /// progress bar, and restores the subfolder setting.
        /// </summary>
        private void FrmSharePointSearch_Load( object sender, EventArgs e )
        {
            // The title is built from the assembly's product name and version.
            Text = "SharePoint Selection - " + ProductName + " (Version " +
                   ProductVersion + ")";
            // Four panels are collapsed: the arrow column, the OK/Cancel/Clear/Add row, the
            // exclude header with its radios, and the selected-sites header with the subfolder
            // box. The controls inside them are therefore hidden from the start.
            spnlArrow.SplitPanelElement.Visibility = ElementVisibility.Collapsed;
            spnlButtons.SplitPanelElement.Visibility = ElementVisibility.Collapsed;
            spnlExclude.SplitPanelElement.Visibility = ElementVisibility.Collapsed;
            spnlSelectedSites.SplitPanelElement.Visibility = ElementVisibility.Collapsed;
            pbLoadSharePoint.Visible = false;
            // Every part of the selected list's scrollbar is made visible, including the child at
            // index 1.
            lstSelectedFolders.ListViewElement.ViewElement.Scroller.Scrollbar.FirstButton.Visibility = ElementVisibility.Visible;
            lstSelectedFolders.ListViewElement.ViewElement.Scroller.Scrollbar.SecondButton.Visibility = ElementVisibility.Visible;
            lstSelectedFolders.ListViewElement.ViewElement.Scroller.Scrollbar.ThumbElement.Visibility = ElementVisibility.Visible;
            lstSelectedFolders.ListViewElement.ViewElement.Scroller.Scrollbar.FillElement.Visibility = ElementVisibility.Visible;
            lstSelectedFolders.ListViewElement.ViewElement.Scroller.Scrollbar.Children[1].Visibility = ElementVisibility.Visible;
            lstSelectedFolders.ListViewElement.ViewElement.Scroller.Scrollbar.BorderElement.Visibility = ElementVisibility.Visible;
            // The subfolder box starts from the shared MMain.frmScanFoldersSubfolders setting,
            // which btnOK_Click writes back.
            if (MMain.frmScanFoldersSubfolders)
                chkSubfolders.Checked = true;
            else
                chkSubfolders.Checked = false;
        }

        /// <summary>
        /// Opens the add-site dialog modally. Unlike spAddSharePoint_Click, it loads nothing into
        /// the tree afterwards.
        /// </summary>
        private void RadMenuItem3_Click( object sender, EventArgs e )
        {
            new FrmAddSharePointSite().ShowDialog();
        }

        /// <summary>
        /// Opens the tenant dialog modally. Its result is not read here.
        /// </summary>
        private void menuSharePointTenant_Click( object sender, EventArgs e )
        {
            new FrmAddSharePointTenant().ShowDialog();
        }

        /// <summary>
        /// Hides rather than closes, so the tree, both lists and MMain.sSelectedSharePointNodes
        /// survive. m_canceled and m_fileSelectedFolders keep the values from the last OK.
        /// </summary>
        private void btnCancel_Click( object sender, EventArgs e )
        {
            Hide();
        }

        /// <summary>
        /// Add-site variant that keeps the existing roots. It does not check SharePointAddCancelled
        /// and does not clear the tree or the selection, so a new root joins those already present.
        /// A null MMain.mainCtx after the dialog is reported as a connection problem.
        /// </summary>
        private void RadMenuButtonItem1_Click( object sender, EventArgs e )
        {
            new FrmAddSharePointSite().ShowDialog();
            if (MMain.mainCtx != null)
            {
                // A root node's FullPath is its own Text, the URL it was built from, so only
                // top-level nodes are compared. The comparison is binary, so URLs that differ only
                // in case count as different sites.
                using (IEnumerator<RadTreeNode> enumerator = rtvSharePoint.Nodes.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        if (Operators.CompareString(enumerator.Current.FullPath, MMain.spData.URL, false) == 0)
                        {
                            bolRootExists = true;
                            Interaction.MsgBox("SharePoint URL is already added!");
                            return;
                        }
                        // Reset for each node that does not match, so after the scan the flag
                        // reflects the last node checked.
                        bolRootExists = false;
                    }
                }
                if (!bolRootExists)
                    LoadAddedSite(MMain.mainCtx);
            }
            else
                Interaction.MsgBox("Problem to connect to the SharePoint, check entered data!");
        }

        /// <summary>
        /// Builds a new root node for MMain.spData.URL, with its subsites and lists, and adds it to
        /// the tree. It works on MMain.mainCtx, which stays open for later loads and the scan.
        /// Any failure is reported as the permissions message below, and nodes added before the
        /// failure stay in the tree.
        /// </summary>
        private void LoadAddedSite( ClientContext ctx )
        {
            try
            {
                ClientContext clientContext = MMain.mainCtx;
                {
                    Web rootWeb = clientContext.Web;
                    WebCollection subwebs = rootWeb.Webs;
                    // The web, its subwebs and its lists are queued and fetched in one
                    // ExecuteQuery round trip. Every property read below comes from this batch.
                    clientContext.Load(rootWeb);
                    clientContext.Load(subwebs);
                    clientContext.Load(clientContext.Web.Lists);
                    clientContext.ExecuteQuery();
                    // The root's Text is the exact URL from MMain.spData. Duplicate checks, the
                    // FullPath of every descendant and the credential lookup on double-click all
                    // compare against it.
                    RadTreeNode treenodeRootWeb = new RadTreeNode(MMain.spData.URL)
                    {
                        Image = My.Resources.Resources.SharePoint,
                        Value = "",
                        ToolTipText = "Web Site"
                    };
                    // Image.Tag carries the absolute URL that the double-click handler opens a
                    // ClientContext on.
                    treenodeRootWeb.Image.Tag = MMain.spData.URL;
                    masterNode = treenodeRootWeb;
                    string locFolder = "";
                    int pos = MMain.spData.URL.LastIndexOf("://");
                    locFolder = MMain.spData.URL.Substring(pos + 3);
                    if (locFolder.IndexOf("/") < 0)
                        locFolder = "/";
                    else
                        locFolder = locFolder.Substring(locFolder.IndexOf("/"));
                    treenodeRootWeb.Tag = locFolder;
                    rtvSharePoint.Nodes.Add(treenodeRootWeb);
                    using (IEnumerator<Web> enumerator = subwebs.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            Web subsite = enumerator.Current;
                            string subsiteUrlTitle;
                            // On servers whose version string starts with '14', the name comes
                            // from ServerRelativeUrl; on others it comes from Url. Either way the
                            // node text is the last path segment: '.../sites/a/team' gives
                            // '/team', and then 'team' once the leading slash is dropped.
                            if (!clientContext.ServerVersion.ToString().StartsWith("14"))
                                subsiteUrlTitle = subsite.Url.Substring(subsite.Url.LastIndexOf("/"));
                            else
                                subsiteUrlTitle = subsite.ServerRelativeUrl.Substring(subsite.ServerRelativeUrl.LastIndexOf("/"));
                            if (Operators.CompareString(subsiteUrlTitle.Substring(0, 1), "/", false) == 0)
                                subsiteUrlTitle = subsiteUrlTitle.Substring(1);
                            RadTreeNode treenodeSubsite = new RadTreeNode(subsiteUrlTitle)
                            {
                                Image = My.Resources.Resources.Site
                            };
                            if (!clientContext.ServerVersion.ToString().StartsWith("14"))
                                treenodeSubsite.Image.Tag = subsite.Url;
                            else
                                treenodeSubsite.Image.Tag = treenodeRootWeb.Text + subsite.ServerRelativeUrl;
                            // Value holds the web's title and Tag its server-relative URL. The
                            // move buttons copy both into SelectedSharePointNodes.
                            treenodeSubsite.Value = subsite.Title;
                            treenodeSubsite.ToolTipText = "Site";
                            treenodeSubsite.Tag = subsite.ServerRelativeUrl;
                            treenodeRootWeb.Nodes.Add(treenodeSubsite);
                        }
                    }
                    using (IEnumerator<List> enumerator = clientContext.Web.Lists.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            List oList = enumerator.Current;
                            RadTreeNode treenodeSubsite;
                            // With MMain.SPAllSharePointLibraries set, every list gets a node,
                            // with its icon chosen from BaseTemplate and DocLibrary for any value
                            // not listed. Otherwise only base templates 101 and 109 get a node.
                            // Both paths mark the node 'Document Library', so the double-click
                            // handler treats any list as a library.
                            if (MMain.SPAllSharePointLibraries)
                            {
                                treenodeSubsite = new RadTreeNode(oList.Title);
                                switch (oList.BaseTemplate)
                                {
                                    case 100:
                                    case 160:
                                        treenodeSubsite.Image = My.Resources.Resources.itgenGIF;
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
                                        treenodeSubsite.Image = My.Resources.Resources.itdl;
                                        break;
                                    case 119:
                                        treenodeSubsite.Image = My.Resources.Resources.itwp;
                                        break;
                                    case 124:
                                    case 125:
                                    case 126:
                                    case 544:
                                        treenodeSubsite.Image = My.Resources.Resources.itgenJPG;
                                        break;
                                    case 10102:
                                        treenodeSubsite.Image = My.Resources.Resources.icxddoc;
                                        break;
                                    default:
                                        treenodeSubsite.Image = My.Resources.Resources.DocLibrary;
                                        break;
                                }
                                // List nodes point Image.Tag at the web that holds the list, so a
                                // double-click opens a context there and finds the list by its
                                // title.
                                if (!clientContext.ServerVersion.ToString().StartsWith("14"))
                                    treenodeSubsite.Image.Tag = clientContext.Web.Url;
                                else
                                    treenodeSubsite.Image.Tag = clientContext.Url;
                                treenodeSubsite.Value = oList.Title;
                                treenodeSubsite.ToolTipText = "Document Library";
                                // Tag is the list's parent web URL, not a folder path.
                                treenodeSubsite.Tag = oList.ParentWebUrl;
                                treenodeRootWeb.Nodes.Add(treenodeSubsite);
                            }
                            else if (oList.BaseTemplate == 101 | oList.BaseTemplate == 109)
                            {
                                treenodeSubsite = new RadTreeNode(oList.Title)
                                {
                                    Image = My.Resources.Resources.DocLibrary
                                };
                                if (!clientContext.ServerVersion.ToString().StartsWith("14"))
                                    treenodeSubsite.Image.Tag = clientContext.Web.Url;
                                else
                                    treenodeSubsite.Image.Tag = clientContext.Url;
                                treenodeSubsite.Value = oList.Title;
                                treenodeSubsite.ToolTipText = "Document Library";
                                treenodeSubsite.Tag = oList.ParentWebUrl;
                                treenodeRootWeb.Nodes.Add(treenodeSubsite);
                            }
                        }
                    }
                }
                // Expanding the whole tree shows the new root together with every node already
                // present.
                rtvSharePoint.ExpandAll();
            }
            catch (Exception ex)
            {
                // Any failure, whether from the query or from building nodes, gets the same
                // permissions message. The ProjectData calls keep the Visual Basic error state in
                // step.
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("Your SharePoint user does not have all necessary permissions, please ensure that it is in Site Administrator Collection group!", MsgBoxStyle.Critical, "SharePoint - Not enough authorizations");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Rebuilds the root from MMain.mainCtx after the double-click handler has cleared the
        /// tree. It differs from the other overload in two ways: a subsite's Image.Tag is always
        /// its Url, and exceptions are not caught here, so the caller shows them through
        /// ex.Message.
        /// </summary>
        private void LoadAddedSite()
        {
            ClientContext rootSite = MMain.mainCtx;
            {
                Web rootWeb = rootSite.Web;
                WebCollection subwebs = rootWeb.Webs;
                rootSite.Load(rootWeb);
                rootSite.Load(subwebs);
                rootSite.Load(rootSite.Web.Lists);
                // One round trip fetches the web, its subwebs and its lists. A failure here
                // propagates to the caller.
                rootSite.ExecuteQuery();
                RadTreeNode treenodeRootWeb = new RadTreeNode(MMain.spData.URL)
                {
                    Image = My.Resources.Resources.SharePoint,
                    Value = "",
                    ToolTipText = "Web Site"
                };
                treenodeRootWeb.Image.Tag = MMain.spData.URL;
                masterNode = treenodeRootWeb;
                string locFolder = "";
                int slashesPosition = MMain.spData.URL.LastIndexOf("://");
                locFolder = MMain.spData.URL.Substring(slashesPosition + 3);
                if (locFolder.IndexOf("/") < 0)
                    locFolder = "/";
                else
                    locFolder = locFolder.Substring(locFolder.IndexOf("/"));
                treenodeRootWeb.Tag = locFolder;
                rtvSharePoint.Nodes.Add(treenodeRootWeb);
                using (IEnumerator<Web> enumerator = subwebs.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        Web subsite = enumerator.Current;
                        string subsiteUrlTitle;
                        if (!rootSite.ServerVersion.ToString().StartsWith("14"))
                            subsiteUrlTitle = subsite.Url.Substring(subsite.Url.LastIndexOf("/"));
                        else
                            subsiteUrlTitle = subsite.ServerRelativeUrl.Substring(subsite.ServerRelativeUrl.LastIndexOf("/"));
                        if (Operators.CompareString(subsiteUrlTitle.Substring(0, 1), "/", false) == 0)
                            subsiteUrlTitle = subsiteUrlTitle.Substring(1);
                        RadTreeNode treenodeSubsite = new RadTreeNode(subsiteUrlTitle)
                        {
                            Image = My.Resources.Resources.Site,
                            Value = subsite.Title,
                            ToolTipText = "Site"
                        };
                        // Unlike the other overload, Url is used on every server version.
                        treenodeSubsite.Image.Tag = subsite.Url;
                        treenodeSubsite.Tag = subsite.ServerRelativeUrl;
                        treenodeRootWeb.Nodes.Add(treenodeSubsite);
                    }
                }
                using (IEnumerator<List> enumerator = rootSite.Web.Lists.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        List oList = enumerator.Current;
                        RadTreeNode treenodeSubsite;
                        // Same list filter and icon choice as the other overload.
                        if (MMain.SPAllSharePointLibraries)
                        {
                            treenodeSubsite = new RadTreeNode(oList.Title);
                            switch (oList.BaseTemplate)
                            {
                                case 100:
                                case 160:
                                    treenodeSubsite.Image = My.Resources.Resources.itgenGIF;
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
                                    treenodeSubsite.Image = My.Resources.Resources.itdl;
                                    break;
                                case 119:
                                    treenodeSubsite.Image = My.Resources.Resources.itwp;
                                    break;
                                case 124:
                                case 125:
                                case 126:
                                case 544:
                                    treenodeSubsite.Image = My.Resources.Resources.itgenJPG;
                                    break;
                                case 10102:
                                    treenodeSubsite.Image = My.Resources.Resources.icxddoc;
                                    break;
                                default:
                                    treenodeSubsite.Image = My.Resources.Resources.DocLibrary;
                                    break;
                            }
                            if (!rootSite.ServerVersion.ToString().StartsWith("14"))
                                treenodeSubsite.Image.Tag = rootSite.Web.Url;
                            else
                                treenodeSubsite.Image.Tag = rootSite.Url;
                            treenodeSubsite.Value = oList.Title;
                            treenodeSubsite.ToolTipText = "Document Library";
                            treenodeSubsite.Tag = oList.ParentWebUrl;
                            treenodeRootWeb.Nodes.Add(treenodeSubsite);
                        }
                        else if (oList.BaseTemplate == 101 | oList.BaseTemplate == 109)
                        {
                            treenodeSubsite = new RadTreeNode(oList.Title)
                            {
                                Image = My.Resources.Resources.DocLibrary
                            };
                            if (!rootSite.ServerVersion.ToString().StartsWith("14"))
                                treenodeSubsite.Image.Tag = rootSite.Web.Url;
                            else
                                treenodeSubsite.Image.Tag = rootSite.Url;
                            treenodeSubsite.Value = oList.Title;
                            treenodeSubsite.ToolTipText = "Document Library";
                            treenodeSubsite.Tag = oList.ParentWebUrl;
                            treenodeRootWeb.Nodes.Add(treenodeSubsite);
                        }
                    }
                }
            }
            rtvSharePoint.ExpandAll();
        }

        /// <summary>
        /// Adds every subfolder of subFolder under MainNode, depth first, with one ExecuteQuery per
        /// folder visited, so a library with 200 folders costs about 200 round trips. Children copy
        /// the parent's Image.Tag and Value, so every nested node still carries the web URL and the
        /// library title. Only Tag changes, to the folder's own server-relative URL. Nested folders
        /// are drawn navy, and 'Forms' is filtered only at the first level, by the caller.
        /// </summary>
        public void IterateFolders( RadTreeNode MainNode, Folder subFolder, ClientContext clientcontext )
        {
            // Only the Folders collection is loaded. Each child's Name and ServerRelativeUrl come
            // from that load.
            clientcontext.Load(subFolder.Folders);
            clientcontext.ExecuteQuery();
            using (IEnumerator<Folder> enumerator = subFolder.Folders.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Folder clientFolder = enumerator.Current;
                    RadTreeNode treenodeSubsite = new RadTreeNode(clientFolder.Name)
                    {
                        ForeColor = Color.Navy,
                        Image = My.Resources.Resources.Folder
                    };
                    treenodeSubsite.Image.Tag = MainNode.Image.Tag;
                    treenodeSubsite.Value = MainNode.Value;
                    treenodeSubsite.ToolTipText = "Folder";
                    treenodeSubsite.Tag = clientFolder.ServerRelativeUrl;
                    MainNode.Nodes.Add(treenodeSubsite);
                    // The recursion happens after the child is attached, so the tree fills in
                    // pre-order.
                    IterateFolders(treenodeSubsite, clientFolder, clientcontext);
                }
            }
        }

        /// <summary>
        /// Reloads the selected node's children, choosing the work by the node's kind. The first
        /// root reloads from the shared context. 'Site' lists subsites and lists, 'Document
        /// Library' lists folders, and anything else is treated as a folder. Apart from the root
        /// reload, it builds a new ClientContext from the credentials stored for the node's root
        /// URL. A progress bar and DoEvents keep the window painting during the queries.
        /// </summary>
        private void rtvSharePoint_NodeMouseDoubleClick( object sender, RadTreeViewEventArgs e )
        {
            // Double-clicks that arrive through DoEvents while a load is running are dropped here.
            // The flag is cleared at the end.
            if (nodeDoubleClicked)
                return;
            nodeDoubleClicked = true;
            string connURL = "";
            string connAuthMode = "";
            string connUserName = "";
            string connUserPWD = "";
            int pBarValue = 0;
            string libVisibleURL = "";
            // The target is the selected node, not e.Node. Its children are cleared first, so the
            // load replaces them rather than appending.
            RadTreeNode targetNode = rtvSharePoint.SelectedNode;
            targetNode.Nodes.Clear();
            pbLoadSharePoint.Visible = true;
            pbLoadSharePoint.Minimum = 0;
            pbLoadSharePoint.Value1 = 0;
            pbLoadSharePoint.Text = "Loading SharePoint data";
            // DoEvents paints the progress bar before the blocking query starts.
            Application.DoEvents();
            string rootNodeUrl;
            // If reading RootNode throws, the node's own FullPath is used; for a root node that is
            // its URL.
            try
            {
                rootNodeUrl = targetNode.RootNode.FullPath;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                rootNodeUrl = targetNode.FullPath;
                ProjectData.ClearProjectError();
            }
            // Searches the saved connections for an entry whose URL equals the root URL, using a
            // binary comparison. With several matches the last one wins; with none, all four
            // strings stay empty.
            IEnumerator enumerator = MMain.sPointCollection.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    SharePointCollection targetURL = (SharePointCollection) enumerator.Current;
                    if (Operators.CompareString(targetURL.URL, rootNodeUrl, false) == 0)
                    {
                        connURL = targetURL.URL;
                        connAuthMode = targetURL.AuthenticationMode;
                        connUserName = targetURL.Username;
                        connUserPWD = targetURL.Password;
                    }
                }
            }
            finally
            {
                if (enumerator is IDisposable)
                    (enumerator as IDisposable).Dispose();
            }
            // Image.Tag holds the absolute URL of the web the node belongs to. In every mode it
            // becomes the ClientContext URL, so libraries and folders open a context on
            // their parent web.
            string nodeURL = Conversions.ToString(targetNode.Image.Tag);
            // Only the top-level node at index 0 whose path is the root URL takes this branch. The
            // whole tree, including any other roots, is cleared and rebuilt from MMain.mainCtx,
            // and the credentials just found are not used. Other top-level nodes carry 'Web Site'
            // and reach the folder branch below.
            if (targetNode.Index == 0 & Operators.CompareString(targetNode.FullPath.ToString(), rootNodeUrl, false) == 0)
            {
                rtvSharePoint.Nodes.Clear();
                try
                {
                    LoadAddedSite();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Interaction.MsgBox(ex.Message);
                    ProjectData.ClearProjectError();
                }
            }
            else
            {
                try
                {
                    // The SecureString copy of the password is used only by mode '1'. The other
                    // modes pass the plain string.
                    SecureString pw = MMain.GetPassword(connUserPWD);
                    ClientContext clientContext = null;
                    // Mode 4 authenticates through the PnP authentication manager, using the
                    // claims settings held in MMain. An empty mode, as when no saved connection
                    // matched, fails this numeric conversion and lands in the outer catch.
                    if (Conversions.ToDouble(connAuthMode) == 4.0)
                    {
                        OfficeDevPnP.Core.AuthenticationManager authManager = new OfficeDevPnP.Core.AuthenticationManager();
                        try
                        {
                            // Like the other modes, this context targets nodeURL. A failure here is
                            // swallowed and leaves clientContext null, so its first use below throws
                            // into the outer catch.
                            clientContext = authManager.GetADFSUserNameMixedAuthenticatedContext(nodeURL, connUserName, connUserPWD, MMain.claimsDomain, MMain.claimsSTS, MMain.claimsIDPLD, 10);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                    }
                    else
                    {
                        // The other modes are compared as text. '0' sets network credentials, '1'
                        // SharePoint Online credentials, '2' anonymous access and '3' a forms
                        // login. Any other text leaves the context without credentials or a mode
                        // change.
                        clientContext = new ClientContext(nodeURL);
                        string calcConnUserName = connAuthMode;
                        if (Operators.CompareString(calcConnUserName, Conversions.ToString(0), false) == 0)
                            clientContext.Credentials = new System.Net.NetworkCredential(connUserName, connUserPWD);
                        else if (Operators.CompareString(calcConnUserName, Conversions.ToString(1), false) == 0)
                            clientContext.Credentials = new SharePointOnlineCredentials(connUserName, pw);
                        else if (Operators.CompareString(calcConnUserName, Conversions.ToString(2), false) == 0)
                        {
                            clientContext.AuthenticationMode = ClientAuthenticationMode.Anonymous;
                        }
                        else if (Operators.CompareString(calcConnUserName, Conversions.ToString(3), false) == 0)
                        {
                            clientContext.AuthenticationMode = ClientAuthenticationMode.FormsAuthentication;
                            FormsAuthenticationLoginInfo formsAuthn = new FormsAuthenticationLoginInfo(connUserName, connUserPWD);
                            clientContext.FormsAuthenticationLoginInfo = formsAuthn;
                        }
                    }
                    // 'Site' nodes get the same batch as LoadAddedSite, here run against the
                    // subsite's own context.
                    if (Operators.CompareString(targetNode.ToolTipText, "Site", false) == 0)
                    {
                        Web rootWeb = clientContext.Web;
                        WebCollection subWebs = rootWeb.Webs;
                        clientContext.Load(rootWeb);
                        clientContext.Load(subWebs);
                        clientContext.Load(clientContext.Web.Lists);
                        // A failed query is shown in a message box, and execution continues into
                        // the enumerations below.
                        try
                        {
                            clientContext.ExecuteQuery();
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            Interaction.MsgBox(ex, MsgBoxStyle.OkOnly);
                            ProjectData.ClearProjectError();
                        }
                        using (IEnumerator<Web> webEnumerator = subWebs.GetEnumerator())
                        {
                            while (webEnumerator.MoveNext())
                            {
                                Web web = webEnumerator.Current;
                                string actualWebTitle;
                                if (!clientContext.ServerVersion.ToString().StartsWith("14"))
                                    actualWebTitle = web.Url.Substring(web.Url.LastIndexOf("/"));
                                else
                                    actualWebTitle = web.ServerRelativeUrl.Substring(web.ServerRelativeUrl.LastIndexOf("/"));
                                if (Operators.CompareString(actualWebTitle.Substring(0, 1), "/", false) == 0)
                                    actualWebTitle = actualWebTitle.Substring(1);
                                RadTreeNode treenodeSubsite = new RadTreeNode(actualWebTitle)
                                {
                                    Image = My.Resources.Resources.Site
                                };
                                if (!clientContext.ServerVersion.ToString().StartsWith("14"))
                                    treenodeSubsite.Image.Tag = web.Url;
                                else
                                    treenodeSubsite.Image.Tag = clientContext.Url + "/" + actualWebTitle;
                                treenodeSubsite.Value = web.Title;
                                treenodeSubsite.ToolTipText = "Site";
                                treenodeSubsite.Tag = web.ServerRelativeUrl;
                                targetNode.Nodes.Add(treenodeSubsite);
                            }
                        }
                        using (IEnumerator<List> listEnumerator = clientContext.Web.Lists.GetEnumerator())
                        {
                            while (listEnumerator.MoveNext())
                            {
                                List oList = listEnumerator.Current;
                                RadTreeNode treenodeSubsite;
                                // Same list filter and icons as LoadAddedSite.
                                if (MMain.SPAllSharePointLibraries)
                                {
                                    treenodeSubsite = new RadTreeNode(oList.Title);
                                    switch (oList.BaseTemplate)
                                    {
                                        case 100:
                                        case 160:
                                            treenodeSubsite.Image = My.Resources.Resources.itgenGIF;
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
                                            treenodeSubsite.Image = My.Resources.Resources.itdl;
                                            break;
                                        case 119:
                                            treenodeSubsite.Image = My.Resources.Resources.itwp;
                                            break;
                                        case 124:
                                        case 125:
                                        case 126:
                                        case 544:
                                            treenodeSubsite.Image = My.Resources.Resources.itgenJPG;
                                            break;
                                        case 10102:
                                            treenodeSubsite.Image = My.Resources.Resources.icxddoc;
                                            break;
                                        default:
                                            treenodeSubsite.Image = My.Resources.Resources.DocLibrary;
                                            break;
                                    }
                                    if (!clientContext.ServerVersion.ToString().StartsWith("14"))
                                        treenodeSubsite.Image.Tag = clientContext.Web.Url;
                                    else
                                        treenodeSubsite.Image.Tag = clientContext.Url;
                                    treenodeSubsite.Value = oList.Title;
                                    treenodeSubsite.ToolTipText = "Document Library";
                                    treenodeSubsite.Tag = oList.ParentWebUrl;
                                    targetNode.Nodes.Add(treenodeSubsite);
                                }
                                else if (oList.BaseTemplate == 101 | oList.BaseTemplate == 109)
                                {
                                    treenodeSubsite = new RadTreeNode(oList.Title)
                                    {
                                        Image = My.Resources.Resources.DocLibrary
                                    };
                                    if (!clientContext.ServerVersion.ToString().StartsWith("14"))
                                        treenodeSubsite.Image.Tag = clientContext.Web.Url;
                                    else
                                        treenodeSubsite.Image.Tag = clientContext.Url;
                                    treenodeSubsite.Value = oList.Title;
                                    treenodeSubsite.ToolTipText = "Document Library";
                                    treenodeSubsite.Tag = oList.ParentWebUrl;
                                    targetNode.Nodes.Add(treenodeSubsite);
                                }
                            }
                        }
                    }
                    else if (Operators.CompareString(targetNode.ToolTipText, "Document Library", false) == 0)
                    {
                        // The list is looked up by the node's display text, which is the list
                        // title set when the node was built. Image.Tag pointed the context at the
                        // list's parent web, so GetByTitle searches the right web.
                        List docLibrary = clientContext.Web.Lists.GetByTitle(rtvSharePoint.SelectedNode.Text);
                        clientContext.Load(clientContext.Web);
                        clientContext.Load(docLibrary);
                        clientContext.Load(docLibrary.RootFolder);
                        clientContext.Load(docLibrary.RootFolder.Folders);
                        // One round trip loads the list and its first-level folders. Deeper levels
                        // are fetched by IterateFolders.
                        clientContext.ExecuteQuery();
                        libVisibleURL = Conversions.ToString(targetNode.Image.Tag);
                        int folderCount = docLibrary.RootFolder.Folders.Count;
                        // The bar counts first-level folders including 'Forms', which is skipped
                        // but still advances the bar. With five folders, one of them 'Forms', the
                        // bar reaches 5 of 5 after adding four nodes.
                        pbLoadSharePoint.Maximum = folderCount;
                        using (IEnumerator<Folder> folderEnumerator = docLibrary.RootFolder.Folders.GetEnumerator())
                        {
                            while (folderEnumerator.MoveNext())
                            {
                                Folder folderLoop = folderEnumerator.Current;
                                if (Operators.CompareString(folderLoop.Name, "Forms", false) != 0)
                                {
                                    RadTreeNode treenodeSubsite = new RadTreeNode(folderLoop.Name)
                                    {
                                        Image = My.Resources.Resources.Folder
                                    };
                                    treenodeSubsite.Image.Tag = libVisibleURL;
                                    // Folder nodes store the library title in Value and the web
                                    // URL in Image.Tag. IterateFolders passes both on to every
                                    // nested folder.
                                    treenodeSubsite.Value = docLibrary.Title;
                                    treenodeSubsite.ToolTipText = "Folder";
                                    treenodeSubsite.Tag = folderLoop.ServerRelativeUrl;
                                    targetNode.Nodes.Add(treenodeSubsite);
                                    IterateFolders(treenodeSubsite, folderLoop, clientContext);
                                }
                                // Progress moves once per first-level folder, after that folder's
                                // whole subtree has loaded.
                                ++pBarValue;
                                pbLoadSharePoint.Value1 = pBarValue;
                                Application.DoEvents();
                            }
                        }
                    }
                    else
                    {
                        // Folders, and any other kind not handled above, are reopened by the
                        // server-relative URL in Tag, on a context built from Image.Tag.
                        Folder rootFolder = clientContext.Web.GetFolderByServerRelativeUrl(Conversions.ToString(targetNode.Tag));
                        clientContext.Load(rootFolder);
                        clientContext.Load(rootFolder.Folders);
                        try
                        {
                            // A failed query is shown in a message box, and execution continues.
                            clientContext.ExecuteQuery();
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            Interaction.MsgBox(ex.Message);
                            ProjectData.ClearProjectError();
                        }
                        pbLoadSharePoint.Maximum = rootFolder.Folders.Count;
                        using (IEnumerator<Folder> folderEnumerator = rootFolder.Folders.GetEnumerator())
                        {
                            while (folderEnumerator.MoveNext())
                            {
                                Folder folderLoop = folderEnumerator.Current;
                                if (Operators.CompareString(folderLoop.Name, "Forms", false) != 0)
                                {
                                    RadTreeNode treenodeSubsite = new RadTreeNode(folderLoop.Name)
                                    {
                                        Image = My.Resources.Resources.Folder
                                    };
                                    // Children inherit the target's Image.Tag and Value, keeping
                                    // the web URL and the library title intact down the tree.
                                    treenodeSubsite.Image.Tag = targetNode.Image.Tag;
                                    treenodeSubsite.Value = targetNode.Value;
                                    treenodeSubsite.ToolTipText = "Folder";
                                    treenodeSubsite.Tag = folderLoop.ServerRelativeUrl;
                                    targetNode.Nodes.Add(treenodeSubsite);
                                    IterateFolders(treenodeSubsite, folderLoop, clientContext);
                                }
                                ++pBarValue;
                                pbLoadSharePoint.Value1 = pBarValue;
                                Application.DoEvents();
                            }
                        }
                    }
                    rtvSharePoint.ExpandAll();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Interaction.MsgBox(ex.Message);
                    ProjectData.ClearProjectError();
                }
            }
            // Runs after any branch whose errors were caught. It hides the bar and releases the
            // double-click guard.
            pbLoadSharePoint.Text = "";
            pbLoadSharePoint.Visible = false;
            nodeDoubleClicked = false;
        }

        private void btnMoveRight_Click( object sender, EventArgs e )
        {
            bool isTopLevel = false;
            bool isLibrary = false;
            bool isFolder = false;
            bool isGlobal = false;
            bool duplicateItem = false;
            RadListDataItem selStatsItem = new RadListDataItem();
            if (!Information.IsNothing(rtvSharePoint.SelectedNode))
            {
                selStatsItem.Text = rtvSharePoint.SelectedNode.FullPath;
                // One flag ends true: 'Web Site' sets isTopLevel, 'Site' sets isLibrary, 'Document
                // Library' sets isFolder and 'Folder' sets isGlobal. Any other text sets
                // isTopLevel. LoopNodes and LoopSubNodes use the same mapping.
                switch (rtvSharePoint.SelectedNode.ToolTipText)
                {
                    case "Web Site":
                        isTopLevel = true;
                        isLibrary = false;
                        isFolder = false;
                        isGlobal = false;
                        break;
                    case "Site":
                        isTopLevel = false;
                        isLibrary = true;
                        isFolder = false;
                        isGlobal = false;
                        break;
                    case "Document Library":
                        isTopLevel = false;
                        isLibrary = false;
                        isFolder = true;
                        isGlobal = false;
                        break;
                    case "Folder":
                        isTopLevel = false;
                        isLibrary = false;
                        isFolder = false;
                        isGlobal = true;
                        break;
                    default:
                        isTopLevel = true;
                        isLibrary = false;
                        isFolder = false;
                        isGlobal = false;
                        break;
                }
                // The duplicate check is a binary text comparison against every list entry. A
                // repeat leaves both lists untouched.
                using (IEnumerator<ListViewDataItem> enumerator = lstSelectedFolders.Items.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        if (Operators.CompareString(enumerator.Current.Text, selStatsItem.Text, false) == 0)
                            duplicateItem = true;
                    }
                }
                if (!duplicateItem)
                {
                    lstSelectedFolders.Items.Add(selStatsItem);
                    // The record carries the full path, root text, Image.Tag URL, Value title,
                    // Name, Tag path and the four flags. It is added without a key, so the
                    // list-text check is the only guard against duplicates.
                    MMain.sSelectedSharePointNodes.Add(
                        new SelectedSharePointNodes(rtvSharePoint.SelectedNode.FullPath, rtvSharePoint.SelectedNode.RootNode.Text,
                            Conversions.ToString(rtvSharePoint.SelectedNode.Image.Tag),
                            rtvSharePoint.SelectedNode.Value.ToString(), rtvSharePoint.SelectedNode.Name,
                            Conversions.ToString(rtvSharePoint.SelectedNode.Tag), isTopLevel, isLibrary, isFolder, isGlobal),
                        null, null, null);
                }
            }
        }

        /// <summary>
        /// Empties the list and the shared collection together, keeping them aligned. The Count
        /// check only skips clearing a list that is already empty.
        /// </summary>
        private void btnMoveAllLeft_Click( object sender, EventArgs e )
        {
            if (lstSelectedFolders.Items.Count > 0)
                lstSelectedFolders.Items.Clear();
            MMain.sSelectedSharePointNodes.Clear();
        }

        /// <summary>
        /// Removes the highlighted entry from the list, and removes from
        /// MMain.sSelectedSharePointNodes each record whose SelectedNodeURL equals the entry's
        /// text.
        /// </summary>
        private void btnMoveLeft_Click( object sender, EventArgs e )
        {
            int i = 0;
            if (!Information.IsNothing(lstSelectedFolders.SelectedItem))
            {
                IEnumerator enumerator = MMain.sSelectedSharePointNodes.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        SelectedSharePointNodes gitem = (SelectedSharePointNodes) enumerator.Current;
                        // i counts from 1 because Visual Basic Collection indices start at 1.
                        ++i;
                        if (Operators.CompareString(gitem.SelectedNodeURL, lstSelectedFolders.SelectedItem.Text, false) == 0)
                            MMain.sSelectedSharePointNodes.Remove(i);
                    }
                }
                finally
                {
                    if (enumerator is IDisposable)
                        (enumerator as IDisposable).Dispose();
                }
                lstSelectedFolders.Items.Remove(lstSelectedFolders.SelectedItem);
            }
        }

        /// <summary>
        /// Replaces the selection with every node in the tree. Both lists are emptied first, so
        /// repeated clicks do not pile up duplicates; then LoopNodes walks all the roots.
        /// </summary>
        private void btnMoveAllRight_Click( object sender, EventArgs e )
        {
            lstSelectedFolders.Items.Clear();
            MMain.sSelectedSharePointNodes.Clear();
            LoopNodes(rtvSharePoint.Nodes);
        }

        /// <summary>
        /// Adds each top-level node and then its descendants, through LoopSubNodes, in pre-order: a
        /// root, its first subsite, that subsite's children, then the next sibling. Each node
        /// becomes one list entry and one record, with flags chosen as in btnMoveRight_Click. No
        /// duplicate check is made, and only nodes already loaded into the tree are included.
        /// </summary>
        private void LoopNodes( RadTreeNodeCollection nodes )
        {
            bool isTopLevel = false;
            bool isLibrary = false;
            bool isFolder = false;
            bool isGlobal = false;
            // Only this item's Text is used; the list receives the plain string.
            RadListDataItem selStatsItem = new RadListDataItem();
            using (IEnumerator<RadTreeNode> enumerator = nodes.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    RadTreeNode nodeLoop = enumerator.Current;
                    selStatsItem.Text = nodeLoop.FullPath;
                    lstSelectedFolders.Items.Add(selStatsItem.Text);
                    switch (nodeLoop.ToolTipText)
                    {
                        case "Web Site":
                            isTopLevel = true;
                            isLibrary = false;
                            isFolder = false;
                            isGlobal = false;
                            break;
                        case "Site":
                            isTopLevel = false;
                            isLibrary = true;
                            isFolder = false;
                            isGlobal = false;
                            break;
                        case "Document Library":
                            isTopLevel = false;
                            isLibrary = false;
                            isFolder = true;
                            isGlobal = false;
                            break;
                        case "Folder":
                            isTopLevel = false;
                            isLibrary = false;
                            isFolder = false;
                            isGlobal = true;
                            break;
                        default:
                            isTopLevel = true;
                            isLibrary = false;
                            isFolder = false;
                            isGlobal = false;
                            break;
                    }
                    MMain.sSelectedSharePointNodes.Add(
                        new SelectedSharePointNodes(nodeLoop.FullPath, nodeLoop.RootNode.Text,
                            Conversions.ToString(nodeLoop.Image.Tag), nodeLoop.Value.ToString(), nodeLoop.Name,
                            Conversions.ToString(nodeLoop.Tag), isTopLevel, isLibrary, isFolder, isGlobal),
                        null, null, null);
                    if (nodeLoop.Nodes.Count > 0)
                        LoopSubNodes(nodeLoop.Nodes);
                }
            }
        }

        /// <summary>
        /// Recursive part of the walk. It produces the same list entry and record per node as
        /// LoopNodes and descends into every child collection that is not empty.
        /// </summary>
        private void LoopSubNodes(RadTreeNodeCollection nodes)
        {
            bool isTopLevel = false;
            bool isLibrary = false;
            bool isFolder = false;
            bool isGlobal = false;
            RadListDataItem selStatsItem = new RadListDataItem();
            using (IEnumerator<RadTreeNode> enumerator = nodes.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    RadTreeNode nodeLoop = enumerator.Current;
                    selStatsItem.Text = nodeLoop.FullPath;
                    switch (nodeLoop.ToolTipText)
                    {
                        case "Web Site":
                            isTopLevel = true;
                            isLibrary = false;
                            isFolder = false;
                            isGlobal = false;
                            break;
                        case "Site":
                            isTopLevel = false;
                            isLibrary = true;
                            isFolder = false;
                            isGlobal = false;
                            break;
                        case "Document Library":
                            isTopLevel = false;
                            isLibrary = false;
                            isFolder = true;
                            isGlobal = false;
                            break;
                        case "Folder":
                            isTopLevel = false;
                            isLibrary = false;
                            isFolder = false;
                            isGlobal = true;
                            break;
                        default:
                            isTopLevel = true;
                            isLibrary = false;
                            isFolder = false;
                            isGlobal = false;
                            break;
                    }
                    lstSelectedFolders.Items.Add(selStatsItem.Text);
                    MMain.sSelectedSharePointNodes.Add(
                        new SelectedSharePointNodes(nodeLoop.FullPath, nodeLoop.RootNode.Text,
                            Conversions.ToString(nodeLoop.Image.Tag), nodeLoop.Value.ToString(), nodeLoop.Name,
                            Conversions.ToString(nodeLoop.Tag), isTopLevel, isLibrary, isFolder, isGlobal),
                        null, null, null);
                    if (nodeLoop.Nodes.Count > 0)
                        LoopSubNodes(nodeLoop.Nodes);
                }
            }
        }

        /// <summary>
        /// Double-click removal, matching btnMoveLeft_Click. Records whose SelectedNodeURL equals
        /// the entry text are removed by 1-based position, then the entry itself is removed.
        /// Nothing happens if no entry is selected.
        /// </summary>
        private void lstSelectedFolders_DoubleClick( object sender, EventArgs e )
        {
            if (lstSelectedFolders.SelectedItem == null)
                return;
            int selRemIndex = 0;
            IEnumerator enumerator = MMain.sSelectedSharePointNodes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    SelectedSharePointNodes gitem = (SelectedSharePointNodes) enumerator.Current;
                    ++selRemIndex;
                    if (Operators.CompareString(gitem.SelectedNodeURL, lstSelectedFolders.SelectedItem.Text, false) == 0)
                        MMain.sSelectedSharePointNodes.Remove(selRemIndex);
                }
            }
            finally
            {
                if (enumerator is IDisposable)
                    (enumerator as IDisposable).Dispose();
            }
            lstSelectedFolders.Items.Remove(lstSelectedFolders.SelectedItem);
        }

        /// <summary>
        /// Collects the results and hides the form. m_canceled is reset before getMySelectedFolders
        /// runs, because that call sets it when the joined text reaches its cap. Canceled() then
        /// reports true even though the partial string is still stored.
        /// </summary>
        private void btnOK_Click( object sender, EventArgs e )
        {
            MMain.EF = new Collection();
            m_canceled = false;
            m_fileSelectedFolders = getMySelectedFolders();
            // Any state other than Off, including Indeterminate, counts as searching subfolders.
            MMain.frmScanFoldersSubfolders = chkSubfolders.ToggleState != ToggleState.Off;
            int localFoldersRemCount = MMain.EF.Count;
            int remindex;
            checked
            {
                for (remindex = 1; remindex <= localFoldersRemCount; ++remindex)
                    MMain.EF.Remove(remindex);
            }
            // The exclusions are copied in list order with keys '0', '1' and so on: entries 'tmp'
            // and 'old' become items keyed '0' and '1'. Index strings are unique, so
            // Collection.Add never meets a duplicate key.
            if (lstExcludeFolders.Items.Count > 0)
            {
                int ctrlority = lstExcludeFolders.Items.Count;
                int excludeUB;
                checked
                {
                    excludeUB = ctrlority - 1;
                }
                int excludeIndex;
                checked
                {
                    for (excludeIndex = 0; excludeIndex <= excludeUB; ++excludeIndex)
                        MMain.EF.Add(lstExcludeFolders.Items[excludeIndex].Text, Conversions.ToString(excludeIndex), null, null);
                }
            }
            else
                MMain.EF = new Collection();
            MMain.SearchDone = false;
            Hide();
        }

        /// <summary>
        /// Adds the entry box text to the exclusion list. Only the license ID 'NRM' may use it; any
        /// other ID gets a notice and the box is cleared. Duplicates are found by binary
        /// comparison, so 'Temp' and 'temp' are both kept, and empty text is not rejected on this
        /// path.
        /// </summary>
        private void btnAddString_Click( object sender, EventArgs e )
        {
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                Interaction.MsgBox("Filter Folders option is available only in Professional edition!",
                    MsgBoxStyle.Exclamation, "ReplaceMagic - Notification");
                txtString.Text = "";
                return;
            }
            bool duplicateItem = false;
            if (lstExcludeFolders.Items.Count > 0)
            {
                int ctrlority = lstExcludeFolders.Items.Count;
                checked
                {
                    int lastIndex = ctrlority - 1;
                    for (int j = 0; j <= lastIndex; j++)
                    {
                        if (Operators.CompareString(txtString.Text, lstExcludeFolders.Items[j].Text, false) == 0)
                        {
                            duplicateItem = true;
                        }
                    }
                }
            }
            if (!duplicateItem)
                lstExcludeFolders.Items.Add(txtString.Text);
            // The box is cleared and refocused whether or not the text was added.
            txtString.Text = "";
            txtString.Focus();
        }

        /// <summary>
        /// Clearing the list also resets MMain.EF immediately, rather than waiting for OK.
        /// </summary>
        private void btnClearList_Click( object sender, EventArgs e )
        {
            lstExcludeFolders.Items.Clear();
            MMain.EF = new Collection();
            txtString.Focus();
        }

        /// <summary>
        /// Resets the form's state on the Telerik Initialized event, which the constructor
        /// subscribes.
        /// </summary>
        private void FrmSharePointBrowser_Initialized( object sender, EventArgs e )
        {
            m_canceled = false;
            m_fileSelectedFolders = "";
            m_collAvailable = new Collection();
            m_collSelected = new Collection();
            FirstLocalLoad = true;
        }

        /// <summary>
        /// Joins the selected list texts with ' | ': 'a', 'b' and 'c' give 'a | b | c', and an
        /// empty list gives ''. The length is checked before each append, so the result can exceed
        /// 60000 by one entry. Once the length reaches 60000, the user is told, m_canceled is set
        /// and the partial string is returned.
        /// </summary>
        private string getMySelectedFolders()
        {
            string sReturn = "";
            long localFoldersRemCount = lstSelectedFolders.Items.Count;
            if (localFoldersRemCount != 0L)
            {
                sReturn = lstSelectedFolders.Items[0].Text;
                long ctrlority = localFoldersRemCount;
                // j runs from 2 to the count over 1-based positions and is read at index j - 1.
                // Checked arithmetic makes an out-of-range conversion throw instead of wrapping.
                for (long j = 2; j <= ctrlority; ++j)
                {
                    if (Strings.Len(sReturn) < 60000)
                    {
                        checked
                        {
                            sReturn = sReturn + " | " + lstSelectedFolders.Items[(int) (j - 1L)].Text;
                        }
                    }
                    else
                    {
                        Interaction.MsgBox("You have reached maximum number (max. 60.000 characters) of folders that you can include !\r\nPlease run scan folders again but this time limit number of them.", MsgBoxStyle.Information, "ReplaceMagic - Notification");
                        m_canceled = true;
                        return sReturn;
                    }
                }
            }
            return sReturn;
        }

        /// <summary>
        /// True only when the last OK stopped at the length cap in getMySelectedFolders.
        /// </summary>
        public bool Canceled()
        {
            return m_canceled;
        }

        /// <summary>
        /// Replaces m_collSelected with a new empty collection.
        /// </summary>
        private void clearSelected()
        {
            m_collSelected = null;
            m_collSelected = new Collection();
        }

        /// <summary>
        /// Returns m_path as stored.
        /// </summary>
        public string getPath()
        {
            return m_path;
        }

        /// <summary>
        /// The three radios act as one group. A handler runs its body only when its own button
        /// turns On: it records 0 for files only, 1 for folders only or 2 for both in
        /// MMain.ExcludeFilesFolders, then switches the other two Off. The handlers fired by those
        /// Off transitions do nothing, so no loop arises.
        /// </summary>
        private void chkOnlyFiles_ToggleStateChanged( object sender, StateChangedEventArgs args )
        {
            if (chkOnlyFiles.ToggleState == ToggleState.On)
            {
                MMain.ExcludeFilesFolders = 0;
                chkOnlyFolders.ToggleState = ToggleState.Off;
                chkFilesFolders.ToggleState = ToggleState.Off;
            }
        }

        /// <summary>
        /// Folders-only choice, value 1, turning the other two radios Off.
        /// </summary>
        private void chkOnlyFolders_ToggleStateChanged( object sender, StateChangedEventArgs args )
        {
            if (chkOnlyFolders.ToggleState == ToggleState.On)
            {
                MMain.ExcludeFilesFolders = 1;
                chkOnlyFiles.ToggleState = ToggleState.Off;
                chkFilesFolders.ToggleState = ToggleState.Off;
            }
        }

        /// <summary>
        /// Files-and-folders choice, value 2, turning the other two radios Off.
        /// </summary>
        private void chkFilesFolders_ToggleStateChanged( object sender, StateChangedEventArgs args )
        {
            if (chkFilesFolders.ToggleState == ToggleState.On)
            {
                MMain.ExcludeFilesFolders = 2;
                chkOnlyFiles.ToggleState = ToggleState.Off;
                chkOnlyFolders.ToggleState = ToggleState.Off;
            }
        }

        /// <summary>
        /// Returns the joined selection text from the last OK, or '' before any OK.
        /// </summary>
        public string getSelectedFolders()
        {
            return m_fileSelectedFolders;
        }

        /// <summary>
        /// Runs the add-site dialog and, unless it was cancelled or left MMain.mainCtx null,
        /// replaces the tree with the new site. The tree, the selection list and the shared
        /// selection are cleared first, so only one root remains after a successful add. A URL
        /// equal to the current root's gets a message and changes nothing.
        /// </summary>
        private void spAddSharePoint_Click( object sender, EventArgs e )
        {
            new FrmAddSharePointSite().ShowDialog();
            // '&' evaluates both sides, so the cancel flag is read even when the context is null.
            if (MMain.mainCtx != null & !MMain.SharePointAddCancelled)
            {
                using (IEnumerator<RadTreeNode> enumerator = rtvSharePoint.Nodes.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        if (Operators.CompareString(enumerator.Current.FullPath, MMain.spData.URL, false) == 0)
                        {
                            bolRootExists = true;
                            Interaction.MsgBox("SharePoint URL is already added!");
                            return;
                        }
                        bolRootExists = false;
                    }
                }
                if (!bolRootExists)
                {
                    rtvSharePoint.Nodes.Clear();
                    lstSelectedFolders.Items.Clear();
                    MMain.sSelectedSharePointNodes.Clear();
                    LoadAddedSite(MMain.mainCtx);
                }
            }
        }

        /// <summary>
        /// Clears only the tree. The selection list and MMain.sSelectedSharePointNodes keep their
        /// entries.
        /// </summary>
        private void btnClearTreeView_Click( object sender, EventArgs e )
        {
            rtvSharePoint.Nodes.Clear();
        }

        /// <summary>
        /// Enter adds non-empty text straight to the exclusion list. The license and duplicate
        /// checks in btnAddString_Click are not run on this path.
        /// </summary>
        private void txtString_KeyPress( object sender, KeyPressEventArgs e )
        {
            if (e.KeyChar == '\r' && Operators.CompareString(txtString.Text, "", false) != 0)
            {
                lstExcludeFolders.Items.Add(txtString.Text);
                txtString.Text = "";
                txtString.Focus();
            }
        }
    }
}
