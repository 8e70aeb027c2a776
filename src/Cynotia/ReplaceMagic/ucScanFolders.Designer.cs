using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated()]
    public partial class ucScanFolders : System.Windows.Forms.UserControl
    {


        //UserControl overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucScanFolders));
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lblSelectedFolder = new Telerik.WinControls.UI.RadLabel();
            this.txtSelectedFolder = new Telerik.WinControls.UI.RadTextBox();
            this.chkFilesFolders = new Telerik.WinControls.UI.RadRadioButton();
            this.lstFolders = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
            this.lstDrives = new Microsoft.VisualBasic.Compatibility.VB6.DriveListBox();
            this.chkOnlyFolders = new Telerik.WinControls.UI.RadRadioButton();
            this.btnClearList = new Telerik.WinControls.UI.RadButton();
            this.btnAddString = new Telerik.WinControls.UI.RadButton();
            this.txtString = new Telerik.WinControls.UI.RadTextBox();
            this.lstExcludeFolders = new Telerik.WinControls.UI.RadListView();
            this.chkOnlyFiles = new Telerik.WinControls.UI.RadRadioButton();
            this.lblInfo2 = new Telerik.WinControls.UI.RadLabel();
            this.lstSelectedFolders = new Telerik.WinControls.UI.RadListView();
            this.chkSubfolders = new Telerik.WinControls.UI.RadCheckBox();
            this.lblInfo1 = new Telerik.WinControls.UI.RadLabel();
            this.btnExtendedNetworkFolders = new Telerik.WinControls.UI.RadButton();
            this.btnMoveLeftAll = new Telerik.WinControls.UI.RadButton();
            this.btnMoveLeft = new Telerik.WinControls.UI.RadButton();
            this.btnMoveRight = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)this.lblSelectedFolder).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtSelectedFolder).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkFilesFolders).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkOnlyFolders).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnClearList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnAddString).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtString).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lstExcludeFolders).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkOnlyFiles).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblInfo2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lstSelectedFolders).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSubfolders).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblInfo1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnExtendedNetworkFolders).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnMoveLeftAll).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnMoveLeft).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnMoveRight).BeginInit();
            this.SuspendLayout();
            // 
            // lblSelectedFolder
            // 
            this.lblSelectedFolder.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.lblSelectedFolder.Location = new System.Drawing.Point(4, 424);
            this.lblSelectedFolder.Name = "lblSelectedFolder";
            this.lblSelectedFolder.Size = new System.Drawing.Size(110, 20);
            this.lblSelectedFolder.TabIndex = 26;
            this.lblSelectedFolder.Text = "Selected folder";
            // 
            // txtSelectedFolder
            // 
            this.txtSelectedFolder.Enabled = false;
            this.txtSelectedFolder.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.txtSelectedFolder.Location = new System.Drawing.Point(120, 422);
            this.txtSelectedFolder.Name = "txtSelectedFolder";
            this.txtSelectedFolder.Size = new System.Drawing.Size(950, 26);
            this.txtSelectedFolder.TabIndex = 42;
            // 
            // chkFilesFolders
            // 
            this.chkFilesFolders.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.chkFilesFolders.Location = new System.Drawing.Point(934, 233);
            this.chkFilesFolders.Name = "chkFilesFolders";
            this.chkFilesFolders.Size = new System.Drawing.Size(121, 20);
            this.chkFilesFolders.TabIndex = 32;
            this.chkFilesFolders.Text = "Files && Folders";
            // 
            // lstFolders
            // 
            this.lstFolders.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.lstFolders.FormattingEnabled = true;
            this.lstFolders.HorizontalScrollbar = true;
            this.lstFolders.IntegralHeight = false;
            this.lstFolders.Location = new System.Drawing.Point(4, 78);
            this.lstFolders.Name = "lstFolders";
            this.lstFolders.Size = new System.Drawing.Size(275, 304);
            this.lstFolders.TabIndex = 40;
            // 
            // lstDrives
            // 
            this.lstDrives.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.lstDrives.FormattingEnabled = true;
            this.lstDrives.Location = new System.Drawing.Point(3, 13);
            this.lstDrives.Name = "lstDrives";
            this.lstDrives.Size = new System.Drawing.Size(276, 29);
            this.lstDrives.TabIndex = 39;
            // 
            // chkOnlyFolders
            // 
            this.chkOnlyFolders.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.chkOnlyFolders.Location = new System.Drawing.Point(815, 233);
            this.chkOnlyFolders.Name = "chkOnlyFolders";
            this.chkOnlyFolders.Size = new System.Drawing.Size(104, 20);
            this.chkOnlyFolders.TabIndex = 31;
            this.chkOnlyFolders.Text = "only Folders";
            // 
            // btnClearList
            // 
            this.btnClearList.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.btnClearList.Location = new System.Drawing.Point(457, 392);
            this.btnClearList.Name = "btnClearList";
            this.btnClearList.Size = new System.Drawing.Size(106, 24);
            this.btnClearList.TabIndex = 36;
            this.btnClearList.Text = "Clear List";
            // 
            // btnAddString
            // 
            this.btnAddString.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.btnAddString.Location = new System.Drawing.Point(339, 392);
            this.btnAddString.Name = "btnAddString";
            this.btnAddString.Size = new System.Drawing.Size(112, 24);
            this.btnAddString.TabIndex = 35;
            this.btnAddString.Text = "Add String";
            // 
            // txtString
            // 
            this.txtString.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.txtString.Location = new System.Drawing.Point(339, 360);
            this.txtString.Name = "txtString";
            this.txtString.Size = new System.Drawing.Size(732, 26);
            this.txtString.TabIndex = 34;
            this.txtString.TabStop = false;
            // 
            // lstExcludeFolders
            // 
            this.lstExcludeFolders.AllowArbitraryItemHeight = true;
            this.lstExcludeFolders.AllowArbitraryItemWidth = true;
            this.lstExcludeFolders.AutoScroll = true;
            this.lstExcludeFolders.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] { new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Exclude String") });
            this.lstExcludeFolders.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.lstExcludeFolders.Location = new System.Drawing.Point(339, 259);
            this.lstExcludeFolders.Name = "lstExcludeFolders";
            this.lstExcludeFolders.Size = new System.Drawing.Size(732, 95);
            this.lstExcludeFolders.TabIndex = 33;
            // 
            // chkOnlyFiles
            // 
            this.chkOnlyFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOnlyFiles.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.chkOnlyFiles.Location = new System.Drawing.Point(712, 233);
            this.chkOnlyFiles.Name = "chkOnlyFiles";
            this.chkOnlyFiles.Size = new System.Drawing.Size(85, 20);
            this.chkOnlyFiles.TabIndex = 30;
            this.chkOnlyFiles.Text = "only Files";
            this.chkOnlyFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // lblInfo2
            // 
            this.lblInfo2.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.lblInfo2.Location = new System.Drawing.Point(339, 233);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(370, 20);
            this.lblInfo2.TabIndex = 29;
            this.lblInfo2.Text = "Exclude file && folders containing (not case-sensitive)";
            // 
            // lstSelectedFolders
            // 
            this.lstSelectedFolders.AllowArbitraryItemHeight = true;
            this.lstSelectedFolders.AllowArbitraryItemWidth = true;
            this.lstSelectedFolders.AutoScroll = true;
            this.lstSelectedFolders.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] { new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Included Folders") });
            this.lstSelectedFolders.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.lstSelectedFolders.Location = new System.Drawing.Point(339, 41);
            this.lstSelectedFolders.Name = "lstSelectedFolders";
            this.lstSelectedFolders.Size = new System.Drawing.Size(731, 186);
            this.lstSelectedFolders.TabIndex = 28;
            // 
            // chkSubfolders
            // 
            this.chkSubfolders.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.chkSubfolders.Location = new System.Drawing.Point(861, 17);
            this.chkSubfolders.Name = "chkSubfolders";
            this.chkSubfolders.Size = new System.Drawing.Size(162, 20);
            this.chkSubfolders.TabIndex = 27;
            this.chkSubfolders.Text = "Search in subfolders";
            // 
            // lblInfo1
            // 
            this.lblInfo1.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.lblInfo1.Location = new System.Drawing.Point(339, 17);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(252, 20);
            this.lblInfo1.TabIndex = 25;
            this.lblInfo1.Text = "List of selected folders for scanning";
            // 
            // btnExtendedNetworkFolders
            // 
            this.btnExtendedNetworkFolders.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.btnExtendedNetworkFolders.Image = ((System.Drawing.Image)(resources.GetObject("btnExtendedNetworkFolders.Image")));
            this.btnExtendedNetworkFolders.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExtendedNetworkFolders.Location = new System.Drawing.Point(4, 47);
            this.btnExtendedNetworkFolders.Name = "btnExtendedNetworkFolders";
            this.btnExtendedNetworkFolders.Size = new System.Drawing.Size(275, 24);
            this.btnExtendedNetworkFolders.TabIndex = 41;
            this.btnExtendedNetworkFolders.Text = "Extended network drives";
            this.btnExtendedNetworkFolders.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExtendedNetworkFolders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnMoveLeftAll
            // 
            this.btnMoveLeftAll.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveLeftAll.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.btnMoveLeftAll.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeftAll.Image")));
            this.btnMoveLeftAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveLeftAll.Location = new System.Drawing.Point(285, 143);
            this.btnMoveLeftAll.Name = "btnMoveLeftAll";
            this.btnMoveLeftAll.Size = new System.Drawing.Size(48, 38);
            this.btnMoveLeftAll.TabIndex = 24;
            this.btnMoveLeftAll.Text = "RadButton3";
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveLeft.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.btnMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeft.Image")));
            this.btnMoveLeft.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveLeft.Location = new System.Drawing.Point(285, 99);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(48, 38);
            this.btnMoveLeft.TabIndex = 23;
            this.btnMoveLeft.Text = "RadButton2";
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveRight.Font = new System.Drawing.Font("Verdana", 10.0F);
            this.btnMoveRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRight.Image")));
            this.btnMoveRight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveRight.Location = new System.Drawing.Point(285, 55);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(48, 38);
            this.btnMoveRight.TabIndex = 22;
            this.btnMoveRight.Text = "RadButton1";
            // 
            // ucScanFolders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8.0F, 16.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSelectedFolder);
            this.Controls.Add(this.txtSelectedFolder);
            this.Controls.Add(this.btnExtendedNetworkFolders);
            this.Controls.Add(this.chkFilesFolders);
            this.Controls.Add(this.lstFolders);
            this.Controls.Add(this.lstDrives);
            this.Controls.Add(this.chkOnlyFolders);
            this.Controls.Add(this.btnClearList);
            this.Controls.Add(this.btnAddString);
            this.Controls.Add(this.txtString);
            this.Controls.Add(this.lstExcludeFolders);
            this.Controls.Add(this.chkOnlyFiles);
            this.Controls.Add(this.lblInfo2);
            this.Controls.Add(this.lstSelectedFolders);
            this.Controls.Add(this.chkSubfolders);
            this.Controls.Add(this.lblInfo1);
            this.Controls.Add(this.btnMoveLeftAll);
            this.Controls.Add(this.btnMoveLeft);
            this.Controls.Add(this.btnMoveRight);
            this.Name = "ucScanFolders";
            this.Size = new System.Drawing.Size(1083, 459);
            ((System.ComponentModel.ISupportInitialize)this.lblSelectedFolder).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtSelectedFolder).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkFilesFolders).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkOnlyFolders).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnClearList).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnAddString).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtString).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lstExcludeFolders).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkOnlyFiles).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblInfo2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lstSelectedFolders).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSubfolders).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblInfo1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnExtendedNetworkFolders).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnMoveLeftAll).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnMoveLeft).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnMoveRight).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FolderBrowserDialog _FolderBrowserDialog1;

        internal virtual FolderBrowserDialog FolderBrowserDialog1
        {
            get
            {
                return _FolderBrowserDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FolderBrowserDialog1 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSelectedFolder;

        internal virtual Telerik.WinControls.UI.RadLabel lblSelectedFolder
        {
            get
            {
                return _lblSelectedFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSelectedFolder = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtSelectedFolder;

        internal virtual Telerik.WinControls.UI.RadTextBox txtSelectedFolder
        {
            get
            {
                return _txtSelectedFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtSelectedFolder = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnExtendedNetworkFolders;

        internal virtual Telerik.WinControls.UI.RadButton btnExtendedNetworkFolders
        {
            get
            {
                return _btnExtendedNetworkFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnExtendedNetworkFolders_Click;
                if (_btnExtendedNetworkFolders != null)
                {
                    _btnExtendedNetworkFolders.Click -= handler;
                }

                _btnExtendedNetworkFolders = value;
                if (_btnExtendedNetworkFolders != null)
                {
                    _btnExtendedNetworkFolders.Click += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _chkFilesFolders;

        internal virtual Telerik.WinControls.UI.RadRadioButton chkFilesFolders
        {
            get
            {
                return _chkFilesFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = chkFilesFolders_ToggleStateChanged;
                if (_chkFilesFolders != null)
                {
                    _chkFilesFolders.ToggleStateChanged -= handler;
                }

                _chkFilesFolders = value;
                if (_chkFilesFolders != null)
                {
                    _chkFilesFolders.ToggleStateChanged += handler;
                }
            }
        }

        private Microsoft.VisualBasic.Compatibility.VB6.DirListBox _lstFolders;

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DirListBox lstFolders
        {
            get
            {
                return _lstFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = lstFolders_SelectedIndexChanged;
                if (_lstFolders != null)
                {
                    _lstFolders.SelectedIndexChanged -= handler;
                }

                _lstFolders = value;
                if (_lstFolders != null)
                {
                    _lstFolders.SelectedIndexChanged += handler;
                }
            }
        }

        private Microsoft.VisualBasic.Compatibility.VB6.DriveListBox _lstDrives;

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DriveListBox lstDrives
        {
            get
            {
                return _lstDrives;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = lstDrives_SelectedIndexChanged_1;
                if (_lstDrives != null)
                {
                    _lstDrives.SelectedIndexChanged -= handler;
                }

                _lstDrives = value;
                if (_lstDrives != null)
                {
                    _lstDrives.SelectedIndexChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _chkOnlyFolders;

        internal virtual Telerik.WinControls.UI.RadRadioButton chkOnlyFolders
        {
            get
            {
                return _chkOnlyFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = chkOnlyFolders_ToggleStateChanged;
                if (_chkOnlyFolders != null)
                {
                    _chkOnlyFolders.ToggleStateChanged -= handler;
                }

                _chkOnlyFolders = value;
                if (_chkOnlyFolders != null)
                {
                    _chkOnlyFolders.ToggleStateChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnClearList;

        internal virtual Telerik.WinControls.UI.RadButton btnClearList
        {
            get
            {
                return _btnClearList;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnClearList_Click;
                if (_btnClearList != null)
                {
                    _btnClearList.Click -= handler;
                }

                _btnClearList = value;
                if (_btnClearList != null)
                {
                    _btnClearList.Click += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnAddString;

        internal virtual Telerik.WinControls.UI.RadButton btnAddString
        {
            get
            {
                return _btnAddString;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnAddString_Click;
                if (_btnAddString != null)
                {
                    _btnAddString.Click -= handler;
                }

                _btnAddString = value;
                if (_btnAddString != null)
                {
                    _btnAddString.Click += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtString;

        internal virtual Telerik.WinControls.UI.RadTextBox txtString
        {
            get
            {
                return _txtString;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtString = value;
            }
        }

        private Telerik.WinControls.UI.RadListView _lstExcludeFolders;

        internal virtual Telerik.WinControls.UI.RadListView lstExcludeFolders
        {
            get
            {
                return _lstExcludeFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = lstExcludeFolders_DoubleClick;
                if (_lstExcludeFolders != null)
                {
                    _lstExcludeFolders.DoubleClick -= handler;
                }

                _lstExcludeFolders = value;
                if (_lstExcludeFolders != null)
                {
                    _lstExcludeFolders.DoubleClick += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _chkOnlyFiles;

        internal virtual Telerik.WinControls.UI.RadRadioButton chkOnlyFiles
        {
            get
            {
                return _chkOnlyFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = chkOnlyFiles_ToggleStateChanged;
                if (_chkOnlyFiles != null)
                {
                    _chkOnlyFiles.ToggleStateChanged -= handler;
                }

                _chkOnlyFiles = value;
                if (_chkOnlyFiles != null)
                {
                    _chkOnlyFiles.ToggleStateChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblInfo2;

        internal virtual Telerik.WinControls.UI.RadLabel lblInfo2
        {
            get
            {
                return _lblInfo2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo2 = value;
            }
        }

        private Telerik.WinControls.UI.RadListView _lstSelectedFolders;

        internal virtual Telerik.WinControls.UI.RadListView lstSelectedFolders
        {
            get
            {
                return _lstSelectedFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = lstSelectedFolders_DoubleClick;
                if (_lstSelectedFolders != null)
                {
                    _lstSelectedFolders.DoubleClick -= handler;
                }

                _lstSelectedFolders = value;
                if (_lstSelectedFolders != null)
                {
                    _lstSelectedFolders.DoubleClick += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSubfolders;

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

        private Telerik.WinControls.UI.RadLabel _lblInfo1;

        internal virtual Telerik.WinControls.UI.RadLabel lblInfo1
        {
            get
            {
                return _lblInfo1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo1 = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnMoveLeftAll;

        internal virtual Telerik.WinControls.UI.RadButton btnMoveLeftAll
        {
            get
            {
                return _btnMoveLeftAll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnMoveLeftAll_Click;
                if (_btnMoveLeftAll != null)
                {
                    _btnMoveLeftAll.Click -= handler;
                }

                _btnMoveLeftAll = value;
                if (_btnMoveLeftAll != null)
                {
                    _btnMoveLeftAll.Click += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnMoveLeft;

        internal virtual Telerik.WinControls.UI.RadButton btnMoveLeft
        {
            get
            {
                return _btnMoveLeft;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnMoveLeft_Click;
                if (_btnMoveLeft != null)
                {
                    _btnMoveLeft.Click -= handler;
                }

                _btnMoveLeft = value;
                if (_btnMoveLeft != null)
                {
                    _btnMoveLeft.Click += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnMoveRight;

        internal virtual Telerik.WinControls.UI.RadButton btnMoveRight
        {
            get
            {
                return _btnMoveRight;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnMoveRight_Click;
                if (_btnMoveRight != null)
                {
                    _btnMoveRight.Click -= handler;
                }

                _btnMoveRight = value;
                if (_btnMoveRight != null)
                {
                    _btnMoveRight.Click += handler;
                }
            }
        }
    }
}
