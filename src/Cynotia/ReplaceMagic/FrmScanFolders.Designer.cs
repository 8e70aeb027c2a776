#pragma warning disable 1591

using System;

namespace Cynotia.ReplaceMagic
{
    partial class FrmScanFolders
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScanFolders));
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn5 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Included Folders");
            Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn6 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Exclude String");
            this.btnMoveRight = new Telerik.WinControls.UI.RadButton();
            this.btnMoveLeft = new Telerik.WinControls.UI.RadButton();
            this.btnMoveLeftAll = new Telerik.WinControls.UI.RadButton();
            this.lblInfo1 = new Telerik.WinControls.UI.RadLabel();
            this.chkSubfolders = new Telerik.WinControls.UI.RadCheckBox();
            this.lstSelectedFolders = new Telerik.WinControls.UI.RadListView();
            this.lblInfo2 = new Telerik.WinControls.UI.RadLabel();
            this.chkOnlyFiles = new Telerik.WinControls.UI.RadRadioButton();
            this.chkOnlyFolders = new Telerik.WinControls.UI.RadRadioButton();
            this.chkFilesFolders = new Telerik.WinControls.UI.RadRadioButton();
            this.lstExcludeFolders = new Telerik.WinControls.UI.RadListView();
            this.txtString = new Telerik.WinControls.UI.RadTextBox();
            this.btnAddString = new Telerik.WinControls.UI.RadButton();
            this.btnClearList = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.lstDrives = new Microsoft.VisualBasic.Compatibility.VB6.DriveListBox();
            this.lstFolders = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
            this.btnExtendedNetworkFolders = new Telerik.WinControls.UI.RadButton();
            this.txtSelectedFolder = new Telerik.WinControls.UI.RadTextBox();
            this.lblSelectedFolder = new Telerik.WinControls.UI.RadLabel();
            this.RadButton1 = new Telerik.WinControls.UI.RadButton();
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeftAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubfolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFilesFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstExcludeFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExtendedNetworkFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectedFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveRight.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRight.Image")));
            this.btnMoveRight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveRight.Location = new System.Drawing.Point(294, 55);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(48, 38);
            this.btnMoveRight.TabIndex = 2;
            this.btnMoveRight.Text = "RadButton1";
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveLeft.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeft.Image")));
            this.btnMoveLeft.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveLeft.Location = new System.Drawing.Point(294, 99);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(48, 38);
            this.btnMoveLeft.TabIndex = 3;
            this.btnMoveLeft.Text = "RadButton2";
            // 
            // btnMoveLeftAll
            // 
            this.btnMoveLeftAll.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveLeftAll.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveLeftAll.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeftAll.Image")));
            this.btnMoveLeftAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveLeftAll.Location = new System.Drawing.Point(294, 143);
            this.btnMoveLeftAll.Name = "btnMoveLeftAll";
            this.btnMoveLeftAll.Size = new System.Drawing.Size(48, 38);
            this.btnMoveLeftAll.TabIndex = 4;
            this.btnMoveLeftAll.Text = "RadButton3";
            // 
            // lblInfo1
            // 
            this.lblInfo1.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblInfo1.Location = new System.Drawing.Point(348, 17);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(252, 20);
            this.lblInfo1.TabIndex = 5;
            this.lblInfo1.Text = "List of selected folders for scanning";
            // 
            // chkSubfolders
            // 
            this.chkSubfolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkSubfolders.Location = new System.Drawing.Point(870, 17);
            this.chkSubfolders.Name = "chkSubfolders";
            this.chkSubfolders.Size = new System.Drawing.Size(162, 20);
            this.chkSubfolders.TabIndex = 6;
            this.chkSubfolders.Text = "Search in subfolders";
            // 
            // lstSelectedFolders
            // 
            this.lstSelectedFolders.AllowArbitraryItemHeight = true;
            this.lstSelectedFolders.AllowArbitraryItemWidth = true;
            this.lstSelectedFolders.AutoScroll = true;
            listViewDetailColumn5.HeaderText = "Included Folders";
            this.lstSelectedFolders.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn5});
            this.lstSelectedFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstSelectedFolders.Location = new System.Drawing.Point(348, 41);
            this.lstSelectedFolders.Name = "lstSelectedFolders";
            this.lstSelectedFolders.Size = new System.Drawing.Size(731, 186);
            this.lstSelectedFolders.TabIndex = 7;
            // 
            // lblInfo2
            // 
            this.lblInfo2.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblInfo2.Location = new System.Drawing.Point(348, 233);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(370, 20);
            this.lblInfo2.TabIndex = 8;
            this.lblInfo2.Text = "Exclude file && folders containing (not case-sensitive)";
            // 
            // chkOnlyFiles
            // 
            this.chkOnlyFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOnlyFiles.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkOnlyFiles.Location = new System.Drawing.Point(721, 233);
            this.chkOnlyFiles.Name = "chkOnlyFiles";
            this.chkOnlyFiles.Size = new System.Drawing.Size(85, 20);
            this.chkOnlyFiles.TabIndex = 9;
            this.chkOnlyFiles.Text = "only Files";
            this.chkOnlyFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkOnlyFolders
            // 
            this.chkOnlyFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkOnlyFolders.Location = new System.Drawing.Point(824, 233);
            this.chkOnlyFolders.Name = "chkOnlyFolders";
            this.chkOnlyFolders.Size = new System.Drawing.Size(104, 20);
            this.chkOnlyFolders.TabIndex = 10;
            this.chkOnlyFolders.Text = "only Folders";
            // 
            // chkFilesFolders
            // 
            this.chkFilesFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkFilesFolders.Location = new System.Drawing.Point(943, 233);
            this.chkFilesFolders.Name = "chkFilesFolders";
            this.chkFilesFolders.Size = new System.Drawing.Size(121, 20);
            this.chkFilesFolders.TabIndex = 11;
            this.chkFilesFolders.Text = "Files && Folders";
            // 
            // lstExcludeFolders
            // 
            this.lstExcludeFolders.AllowArbitraryItemHeight = true;
            this.lstExcludeFolders.AllowArbitraryItemWidth = true;
            this.lstExcludeFolders.AutoScroll = true;
            listViewDetailColumn6.HeaderText = "Exclude String";
            this.lstExcludeFolders.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn6});
            this.lstExcludeFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstExcludeFolders.Location = new System.Drawing.Point(348, 259);
            this.lstExcludeFolders.Name = "lstExcludeFolders";
            this.lstExcludeFolders.Size = new System.Drawing.Size(732, 95);
            this.lstExcludeFolders.TabIndex = 12;
            // 
            // txtString
            // 
            this.txtString.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtString.Location = new System.Drawing.Point(348, 360);
            this.txtString.Name = "txtString";
            this.txtString.Size = new System.Drawing.Size(732, 26);
            this.txtString.TabIndex = 13;
            this.txtString.TabStop = false;
            // 
            // btnAddString
            // 
            this.btnAddString.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnAddString.Location = new System.Drawing.Point(348, 392);
            this.btnAddString.Name = "btnAddString";
            this.btnAddString.Size = new System.Drawing.Size(112, 24);
            this.btnAddString.TabIndex = 14;
            this.btnAddString.Text = "Add String";
            // 
            // btnClearList
            // 
            this.btnClearList.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnClearList.Location = new System.Drawing.Point(466, 392);
            this.btnClearList.Name = "btnClearList";
            this.btnClearList.Size = new System.Drawing.Size(106, 24);
            this.btnClearList.TabIndex = 15;
            this.btnClearList.Text = "Clear List";
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnOK.Location = new System.Drawing.Point(887, 392);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 24);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnCancel.Location = new System.Drawing.Point(986, 392);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 24);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            // 
            // lstDrives
            // 
            this.lstDrives.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstDrives.FormattingEnabled = true;
            this.lstDrives.Location = new System.Drawing.Point(12, 13);
            this.lstDrives.Name = "lstDrives";
            this.lstDrives.Size = new System.Drawing.Size(276, 29);
            this.lstDrives.TabIndex = 18;
            // 
            // lstFolders
            // 
            this.lstFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstFolders.FormattingEnabled = true;
            this.lstFolders.HorizontalScrollbar = true;
            this.lstFolders.IntegralHeight = false;
            this.lstFolders.Location = new System.Drawing.Point(13, 78);
            this.lstFolders.Name = "lstFolders";
            this.lstFolders.Size = new System.Drawing.Size(275, 304);
            this.lstFolders.TabIndex = 19;
            // 
            // btnExtendedNetworkFolders
            // 
            this.btnExtendedNetworkFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnExtendedNetworkFolders.Image = ((System.Drawing.Image)(resources.GetObject("btnExtendedNetworkFolders.Image")));
            this.btnExtendedNetworkFolders.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExtendedNetworkFolders.Location = new System.Drawing.Point(13, 47);
            this.btnExtendedNetworkFolders.Name = "btnExtendedNetworkFolders";
            this.btnExtendedNetworkFolders.Size = new System.Drawing.Size(275, 24);
            this.btnExtendedNetworkFolders.TabIndex = 20;
            this.btnExtendedNetworkFolders.Text = "Extended network drives";
            this.btnExtendedNetworkFolders.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExtendedNetworkFolders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // txtSelectedFolder
            // 
            this.txtSelectedFolder.Enabled = false;
            this.txtSelectedFolder.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtSelectedFolder.Location = new System.Drawing.Point(129, 422);
            this.txtSelectedFolder.Name = "txtSelectedFolder";
            this.txtSelectedFolder.Size = new System.Drawing.Size(950, 26);
            this.txtSelectedFolder.TabIndex = 21;
            // 
            // lblSelectedFolder
            // 
            this.lblSelectedFolder.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblSelectedFolder.Location = new System.Drawing.Point(13, 424);
            this.lblSelectedFolder.Name = "lblSelectedFolder";
            this.lblSelectedFolder.Size = new System.Drawing.Size(110, 20);
            this.lblSelectedFolder.TabIndex = 6;
            this.lblSelectedFolder.Text = "Selected folder";
            // 
            // RadButton1
            // 
            this.RadButton1.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadButton1.Location = new System.Drawing.Point(667, 392);
            this.RadButton1.Name = "RadButton1";
            this.RadButton1.Size = new System.Drawing.Size(214, 24);
            this.RadButton1.TabIndex = 21;
            this.RadButton1.Text = "New extended network drives";
            this.RadButton1.Visible = false;
            // 
            // FrmScanFolders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1092, 445);
            this.Controls.Add(this.RadButton1);
            this.Controls.Add(this.lblSelectedFolder);
            this.Controls.Add(this.txtSelectedFolder);
            this.Controls.Add(this.btnExtendedNetworkFolders);
            this.Controls.Add(this.chkFilesFolders);
            this.Controls.Add(this.lstFolders);
            this.Controls.Add(this.lstDrives);
            this.Controls.Add(this.chkOnlyFolders);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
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
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1100, 475);
            this.MinimumSize = new System.Drawing.Size(900, 475);
            this.Name = "FrmScanFolders";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(1100, 475);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmScanFolders";
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeftAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubfolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFilesFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstExcludeFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExtendedNetworkFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectedFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal virtual Telerik.WinControls.UI.RadButton btnMoveRight
        {
            get
            {
                return _btnMoveRight;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(btnMoveRight_Click);
                Telerik.WinControls.UI.RadButton value_cast = _btnMoveRight;
                if (value_cast != null)
                    value_cast.Click -= value_local;
                _btnMoveRight = value;
                value_cast = _btnMoveRight;
                if (value_cast != null)
                    value_cast.Click += value_local;
            }
        }
        private Telerik.WinControls.UI.RadButton _btnMoveRight;
        internal virtual Telerik.WinControls.UI.RadButton btnMoveLeft
        {
            get
            {
                return _btnMoveLeft;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(btnMoveLeft_Click);
                Telerik.WinControls.UI.RadButton value_cast = _btnMoveLeft;
                if (value_cast != null)
                    value_cast.Click -= value_local;
                _btnMoveLeft = value;
                value_cast = _btnMoveLeft;
                if (value_cast != null)
                    value_cast.Click += value_local;
            }
        }
        private Telerik.WinControls.UI.RadButton _btnMoveLeft;
        internal virtual Telerik.WinControls.UI.RadButton btnMoveLeftAll
        {
            get
            {
                return _btnMoveLeftAll;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(btnMoveLeftAll_Click);
                Telerik.WinControls.UI.RadButton value_cast = _btnMoveLeftAll;
                if (value_cast != null)
                    value_cast.Click -= value_local;
                _btnMoveLeftAll = value;
                value_cast = _btnMoveLeftAll;
                if (value_cast != null)
                    value_cast.Click += value_local;
            }
        }
        private Telerik.WinControls.UI.RadButton _btnMoveLeftAll;
        internal virtual Telerik.WinControls.UI.RadLabel lblInfo1
        {
            get
            {
                return _lblInfo1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo1 = value;
            }
        }
        private Telerik.WinControls.UI.RadLabel _lblInfo1;
        internal virtual Telerik.WinControls.UI.RadCheckBox chkSubfolders
        {
            get
            {
                return _chkSubfolders;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkSubfolders = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkSubfolders;
        internal virtual Telerik.WinControls.UI.RadListView lstSelectedFolders
        {
            get
            {
                return _lstSelectedFolders;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(lstSelectedFolders_DoubleClick);
                Telerik.WinControls.UI.RadListView value_cast = _lstSelectedFolders;
                if (value_cast != null)
                    value_cast.DoubleClick -= value_local;
                _lstSelectedFolders = value;
                value_cast = _lstSelectedFolders;
                if (value_cast != null)
                    value_cast.DoubleClick += value_local;
            }
        }
        private Telerik.WinControls.UI.RadListView _lstSelectedFolders;
        internal virtual Telerik.WinControls.UI.RadLabel lblInfo2
        {
            get
            {
                return _lblInfo2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo2 = value;
            }
        }
        private Telerik.WinControls.UI.RadLabel _lblInfo2;
        internal virtual Telerik.WinControls.UI.RadRadioButton chkOnlyFiles
        {
            get
            {
                return _chkOnlyFiles;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler value_local = new Telerik.WinControls.UI.StateChangedEventHandler(chkOnlyFiles_ToggleStateChanged);
                Telerik.WinControls.UI.RadRadioButton value_cast = _chkOnlyFiles;
                if (value_cast != null)
                    value_cast.ToggleStateChanged -= value_local;
                _chkOnlyFiles = value;
                value_cast = _chkOnlyFiles;
                if (value_cast != null)
                    value_cast.ToggleStateChanged += value_local;
            }
        }
        private Telerik.WinControls.UI.RadRadioButton _chkOnlyFiles;
        internal virtual Telerik.WinControls.UI.RadRadioButton chkOnlyFolders
        {
            get
            {
                return _chkOnlyFolders;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler value_local = new Telerik.WinControls.UI.StateChangedEventHandler(chkOnlyFolders_ToggleStateChanged);
                Telerik.WinControls.UI.RadRadioButton value_cast = _chkOnlyFolders;
                if (value_cast != null)
                    value_cast.ToggleStateChanged -= value_local;
                _chkOnlyFolders = value;
                value_cast = _chkOnlyFolders;
                if (value_cast != null)
                    value_cast.ToggleStateChanged += value_local;
            }
        }
        private Telerik.WinControls.UI.RadRadioButton _chkOnlyFolders;
        internal virtual Telerik.WinControls.UI.RadRadioButton chkFilesFolders
        {
            get
            {
                return _chkFilesFolders;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler value_local = new Telerik.WinControls.UI.StateChangedEventHandler(chkFilesFolders_ToggleStateChanged);
                Telerik.WinControls.UI.RadRadioButton value_cast = _chkFilesFolders;
                if (value_cast != null)
                    value_cast.ToggleStateChanged -= value_local;
                _chkFilesFolders = value;
                value_cast = _chkFilesFolders;
                if (value_cast != null)
                    value_cast.ToggleStateChanged += value_local;
            }
        }
        private Telerik.WinControls.UI.RadRadioButton _chkFilesFolders;
        internal virtual Telerik.WinControls.UI.RadListView lstExcludeFolders
        {
            get
            {
                return _lstExcludeFolders;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(lstExcludeFolders_DoubleClick);
                Telerik.WinControls.UI.RadListView value_cast = _lstExcludeFolders;
                if (value_cast != null)
                    value_cast.DoubleClick -= value_local;
                _lstExcludeFolders = value;
                value_cast = _lstExcludeFolders;
                if (value_cast != null)
                    value_cast.DoubleClick += value_local;
            }
        }
        private Telerik.WinControls.UI.RadListView _lstExcludeFolders;
        internal virtual Telerik.WinControls.UI.RadTextBox txtString
        {
            get
            {
                return _txtString;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(txtString_TextChanged);
                Telerik.WinControls.UI.RadTextBox value_cast = _txtString;
                if (value_cast != null)
                    value_cast.TextChanged -= value_local;
                _txtString = value;
                value_cast = _txtString;
                if (value_cast != null)
                    value_cast.TextChanged += value_local;
            }
        }
        private Telerik.WinControls.UI.RadTextBox _txtString;
        internal virtual Telerik.WinControls.UI.RadButton btnAddString
        {
            get
            {
                return _btnAddString;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(btnAddString_Click);
                Telerik.WinControls.UI.RadButton value_cast = _btnAddString;
                if (value_cast != null)
                    value_cast.Click -= value_local;
                _btnAddString = value;
                value_cast = _btnAddString;
                if (value_cast != null)
                    value_cast.Click += value_local;
            }
        }
        private Telerik.WinControls.UI.RadButton _btnAddString;
        internal virtual Telerik.WinControls.UI.RadButton btnClearList
        {
            get
            {
                return _btnClearList;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(btnClearList_Click);
                Telerik.WinControls.UI.RadButton value_cast = _btnClearList;
                if (value_cast != null)
                    value_cast.Click -= value_local;
                _btnClearList = value;
                value_cast = _btnClearList;
                if (value_cast != null)
                    value_cast.Click += value_local;
            }
        }
        private Telerik.WinControls.UI.RadButton _btnClearList;
        internal virtual Telerik.WinControls.UI.RadButton btnOK
        {
            get
            {
                return _btnOK;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(btnOK_Click);
                Telerik.WinControls.UI.RadButton value_cast = _btnOK;
                if (value_cast != null)
                    value_cast.Click -= value_local;
                _btnOK = value;
                value_cast = _btnOK;
                if (value_cast != null)
                    value_cast.Click += value_local;
            }
        }
        private Telerik.WinControls.UI.RadButton _btnOK;
        internal virtual Telerik.WinControls.UI.RadButton btnCancel
        {
            get
            {
                return _btnCancel;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(btnCancel_Click);
                Telerik.WinControls.UI.RadButton value_cast = _btnCancel;
                if (value_cast != null)
                    value_cast.Click -= value_local;
                _btnCancel = value;
                value_cast = _btnCancel;
                if (value_cast != null)
                    value_cast.Click += value_local;
            }
        }
        private Telerik.WinControls.UI.RadButton _btnCancel;
        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DriveListBox lstDrives
        {
            get
            {
                return _lstDrives;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(lstDrives_SelectedIndexChanged_1);
                Microsoft.VisualBasic.Compatibility.VB6.DriveListBox value_cast = _lstDrives;
                if (value_cast != null)
                    value_cast.SelectedIndexChanged -= value_local;
                _lstDrives = value;
                value_cast = _lstDrives;
                if (value_cast != null)
                    value_cast.SelectedIndexChanged += value_local;
            }
        }
        private Microsoft.VisualBasic.Compatibility.VB6.DriveListBox _lstDrives;
        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DirListBox lstFolders
        {
            get
            {
                return _lstFolders;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(lstFolders_SelectedIndexChanged);
                Microsoft.VisualBasic.Compatibility.VB6.DirListBox value_cast = _lstFolders;
                if (value_cast != null)
                    value_cast.SelectedIndexChanged -= value_local;
                _lstFolders = value;
                value_cast = _lstFolders;
                if (value_cast != null)
                    value_cast.SelectedIndexChanged += value_local;
            }
        }
        private Microsoft.VisualBasic.Compatibility.VB6.DirListBox _lstFolders;
        internal virtual Telerik.WinControls.UI.RadButton btnExtendedNetworkFolders
        {
            get
            {
                return _btnExtendedNetworkFolders;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(btnExtendedNetworkFolders_Click);
                Telerik.WinControls.UI.RadButton value_cast = _btnExtendedNetworkFolders;
                if (value_cast != null)
                    value_cast.Click -= value_local;
                _btnExtendedNetworkFolders = value;
                value_cast = _btnExtendedNetworkFolders;
                if (value_cast != null)
                    value_cast.Click += value_local;
            }
        }
        private Telerik.WinControls.UI.RadButton _btnExtendedNetworkFolders;
        internal virtual Telerik.WinControls.UI.RadTextBox txtSelectedFolder
        {
            get
            {
                return _txtSelectedFolder;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(txtSelectedFolder_TextChanged);
                Telerik.WinControls.UI.RadTextBox value_cast = _txtSelectedFolder;
                if (value_cast != null)
                    value_cast.TextChanged -= value_local;
                _txtSelectedFolder = value;
                value_cast = _txtSelectedFolder;
                if (value_cast != null)
                    value_cast.TextChanged += value_local;
            }
        }
        private Telerik.WinControls.UI.RadTextBox _txtSelectedFolder;
        internal virtual Telerik.WinControls.UI.RadLabel lblSelectedFolder
        {
            get
            {
                return _lblSelectedFolder;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSelectedFolder = value;
            }
        }
        private Telerik.WinControls.UI.RadLabel _lblSelectedFolder;
        internal virtual Telerik.WinControls.UI.RadButton RadButton1
        {
            get
            {
                return _RadButton1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_local = new EventHandler(RadButton1_Click);
                Telerik.WinControls.UI.RadButton value_cast = _RadButton1;
                if (value_cast != null)
                    value_cast.Click -= value_local;
                _RadButton1 = value;
                value_cast = _RadButton1;
                if (value_cast != null)
                    value_cast.Click += value_local;
            }
        }
        private Telerik.WinControls.UI.RadButton _RadButton1;
        internal virtual System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1
        {
            get
            {
                return _FolderBrowserDialog1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _FolderBrowserDialog1 = value;
            }
        }
        private System.Windows.Forms.FolderBrowserDialog _FolderBrowserDialog1;
    }
}
