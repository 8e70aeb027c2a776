namespace Cynotia.ReplaceMagic
{
	partial class FrmScanFiles
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScanFiles));
            this.btnMoveRight = new Telerik.WinControls.UI.RadButton();
            this.btnMoveLeft = new Telerik.WinControls.UI.RadButton();
            this.btnMoveLeftAll = new Telerik.WinControls.UI.RadButton();
            this.lstSelectedFiles = new Telerik.WinControls.UI.RadListView();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.lstDrives = new Microsoft.VisualBasic.Compatibility.VB6.DriveListBox();
            this.lstFolders = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
            this.lstFiles = new Microsoft.VisualBasic.Compatibility.VB6.FileListBox();
            this.txtSelectedFolder = new Telerik.WinControls.UI.RadTextBox();
            this.btnExtendedNetworkFolders = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeftAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExtendedNetworkFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveRight.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRight.Image")));
            this.btnMoveRight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveRight.Location = new System.Drawing.Point(256, 42);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(47, 36);
            this.btnMoveRight.TabIndex = 3;
            this.btnMoveRight.Text = "RadButton1";
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveLeft.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeft.Image")));
            this.btnMoveLeft.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveLeft.Location = new System.Drawing.Point(256, 84);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(47, 36);
            this.btnMoveLeft.TabIndex = 4;
            this.btnMoveLeft.Text = "RadButton2";
            // 
            // btnMoveLeftAll
            // 
            this.btnMoveLeftAll.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveLeftAll.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveLeftAll.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeftAll.Image")));
            this.btnMoveLeftAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveLeftAll.Location = new System.Drawing.Point(256, 126);
            this.btnMoveLeftAll.Name = "btnMoveLeftAll";
            this.btnMoveLeftAll.Size = new System.Drawing.Size(47, 36);
            this.btnMoveLeftAll.TabIndex = 5;
            this.btnMoveLeftAll.Text = "RadButton3";
            // 
            // lstSelectedFiles
            // 
            this.lstSelectedFiles.AllowArbitraryItemHeight = true;
            this.lstSelectedFiles.AllowArbitraryItemWidth = true;
            this.lstSelectedFiles.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Included Files")});
            this.lstSelectedFiles.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstSelectedFiles.Location = new System.Drawing.Point(309, 13);
            this.lstSelectedFiles.Name = "lstSelectedFiles";
            this.lstSelectedFiles.Size = new System.Drawing.Size(671, 551);
            this.lstSelectedFiles.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnOK.Location = new System.Drawing.Point(708, 584);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(130, 24);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnCancel.Location = new System.Drawing.Point(844, 583);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 24);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            // 
            // lstDrives
            // 
            this.lstDrives.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstDrives.FormattingEnabled = true;
            this.lstDrives.Location = new System.Drawing.Point(13, 13);
            this.lstDrives.Name = "lstDrives";
            this.lstDrives.Size = new System.Drawing.Size(236, 29);
            this.lstDrives.TabIndex = 10;
            // 
            // lstFolders
            // 
            this.lstFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstFolders.FormattingEnabled = true;
            this.lstFolders.HorizontalScrollbar = true;
            this.lstFolders.IntegralHeight = false;
            this.lstFolders.Location = new System.Drawing.Point(13, 78);
            this.lstFolders.Name = "lstFolders";
            this.lstFolders.Size = new System.Drawing.Size(236, 202);
            this.lstFolders.TabIndex = 11;
            // 
            // lstFiles
            // 
            this.lstFiles.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.HorizontalScrollbar = true;
            this.lstFiles.Location = new System.Drawing.Point(13, 286);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Pattern = "*.*";
            this.lstFiles.Size = new System.Drawing.Size(236, 284);
            this.lstFiles.TabIndex = 12;
            // 
            // txtSelectedFolder
            // 
            this.txtSelectedFolder.Enabled = false;
            this.txtSelectedFolder.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtSelectedFolder.Location = new System.Drawing.Point(12, 586);
            this.txtSelectedFolder.Name = "txtSelectedFolder";
            this.txtSelectedFolder.Size = new System.Drawing.Size(689, 26);
            this.txtSelectedFolder.TabIndex = 13;
            this.txtSelectedFolder.Visible = false;
            // 
            // btnExtendedNetworkFolders
            // 
            this.btnExtendedNetworkFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnExtendedNetworkFolders.Image = ((System.Drawing.Image)(resources.GetObject("btnExtendedNetworkFolders.Image")));
            this.btnExtendedNetworkFolders.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExtendedNetworkFolders.Location = new System.Drawing.Point(13, 47);
            this.btnExtendedNetworkFolders.Name = "btnExtendedNetworkFolders";
            this.btnExtendedNetworkFolders.Size = new System.Drawing.Size(237, 24);
            this.btnExtendedNetworkFolders.TabIndex = 21;
            this.btnExtendedNetworkFolders.Text = "Extended network drives";
            this.btnExtendedNetworkFolders.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExtendedNetworkFolders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // FrmScanFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(992, 620);
            this.Controls.Add(this.btnExtendedNetworkFolders);
            this.Controls.Add(this.txtSelectedFolder);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.lstFolders);
            this.Controls.Add(this.lstDrives);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstSelectedFiles);
            this.Controls.Add(this.btnMoveLeftAll);
            this.Controls.Add(this.btnMoveLeft);
            this.Controls.Add(this.btnMoveRight);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 650);
            this.MinimumSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmScanFiles";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(1000, 650);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmScanFiles";
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeftAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExtendedNetworkFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        internal virtual Telerik.WinControls.UI.RadButton btnMoveRight
        {
            get
            {
                return this._btnMoveRight;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value2 = new System.EventHandler(btnMoveRight_Click);
                Telerik.WinControls.UI.RadButton button = this._btnMoveRight;
                if (button != null)
                {
                    button.Click -= value2;
                }
                this._btnMoveRight = value;
                button = this._btnMoveRight;
                if (button != null)
                {
                    button.Click += value2;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnMoveLeft
        {
            get
            {
                return this._btnMoveLeft;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value2 = new System.EventHandler(btnMoveLeft_Click);
                Telerik.WinControls.UI.RadButton button = this._btnMoveLeft;
                if (button != null)
                {
                    button.Click -= value2;
                }
                this._btnMoveLeft = value;
                button = this._btnMoveLeft;
                if (button != null)
                {
                    button.Click += value2;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnMoveLeftAll
        {
            get
            {
                return this._btnMoveLeftAll;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value2 = new System.EventHandler(btnMoveLeftAll_Click);
                Telerik.WinControls.UI.RadButton button = this._btnMoveLeftAll;
                if (button != null)
                {
                    button.Click -= value2;
                }
                this._btnMoveLeftAll = value;
                button = this._btnMoveLeftAll;
                if (button != null)
                {
                    button.Click += value2;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadListView lstSelectedFiles
        {
            get
            {
                return this._lstSelectedFiles;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value2 = new System.EventHandler(lstSelectedFiles_DoubleClick);
                Telerik.WinControls.UI.RadListView view = this._lstSelectedFiles;
                if (view != null)
                {
                    view.DoubleClick -= value2;
                }
                this._lstSelectedFiles = value;
                view = this._lstSelectedFiles;
                if (view != null)
                {
                    view.DoubleClick += value2;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnOK
        {
            get
            {
                return this._btnOK;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value2 = new System.EventHandler(btnOK_Click);
                Telerik.WinControls.UI.RadButton button = this._btnOK;
                if (button != null)
                {
                    button.Click -= value2;
                }
                this._btnOK = value;
                button = this._btnOK;
                if (button != null)
                {
                    button.Click += value2;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnCancel
        {
            get
            {
                return this._btnCancel;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value2 = new System.EventHandler(btnCancel_Click);
                Telerik.WinControls.UI.RadButton button = this._btnCancel;
                if (button != null)
                {
                    button.Click -= value2;
                }
                this._btnCancel = value;
                button = this._btnCancel;
                if (button != null)
                {
                    button.Click += value2;
                }
            }
        }

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DriveListBox lstDrives
        {
            get
            {
                return this._lstDrives;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value2 = new System.EventHandler(lstDrives_SelectedIndexChanged);
                Microsoft.VisualBasic.Compatibility.VB6.DriveListBox box = this._lstDrives;
                if (box != null)
                {
                    box.SelectedIndexChanged -= value2;
                }
                this._lstDrives = value;
                box = this._lstDrives;
                if (box != null)
                {
                    box.SelectedIndexChanged += value2;
                }
            }
        }

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DirListBox lstFolders
        {
            get
            {
                return this._lstFolders;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value2 = new System.EventHandler(lstFolders_SelectedIndexChanged);
                System.EventHandler handler3 = new System.EventHandler(lstFolders_DoubleClick);
                Microsoft.VisualBasic.Compatibility.VB6.DirListBox box = this._lstFolders;
                if (box != null)
                {
                    box.SelectedIndexChanged -= value2;
                    box.DoubleClick -= handler3;
                }
                this._lstFolders = value;
                box = this._lstFolders;
                if (box != null)
                {
                    box.SelectedIndexChanged += value2;
                    box.DoubleClick += handler3;
                }
            }
        }

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.FileListBox lstFiles
        {
            get
            {
                return this._lstFiles;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value2 = new System.EventHandler(lstFiles_DoubleClick_1);
                Microsoft.VisualBasic.Compatibility.VB6.FileListBox box = this._lstFiles;
                if (box != null)
                {
                    box.DoubleClick -= value2;
                }
                this._lstFiles = value;
                box = this._lstFiles;
                if (box != null)
                {
                    box.DoubleClick += value2;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtSelectedFolder
        {
            get
            {
                return this._txtSelectedFolder;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._txtSelectedFolder = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnExtendedNetworkFolders
        {
            get
            {
                return this._btnExtendedNetworkFolders;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value2 = new System.EventHandler(btnExtendedNetworkFolders_Click);
                Telerik.WinControls.UI.RadButton button = this._btnExtendedNetworkFolders;
                if (button != null)
                {
                    button.Click -= value2;
                }
                this._btnExtendedNetworkFolders = value;
                button = this._btnExtendedNetworkFolders;
                if (button != null)
                {
                    button.Click += value2;
                }
            }
        }

        static FrmScanFiles()
        {
            Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        #endregion
        [System.Runtime.CompilerServices.AccessedThroughProperty("btnMoveRight")]
        private Telerik.WinControls.UI.RadButton _btnMoveRight;

        [System.Runtime.CompilerServices.AccessedThroughProperty("btnMoveLeft")]
        private Telerik.WinControls.UI.RadButton _btnMoveLeft;

        [System.Runtime.CompilerServices.AccessedThroughProperty("btnMoveLeftAll")]
        private Telerik.WinControls.UI.RadButton _btnMoveLeftAll;

        [System.Runtime.CompilerServices.AccessedThroughProperty("lstSelectedFiles")]
        private Telerik.WinControls.UI.RadListView _lstSelectedFiles;

        [System.Runtime.CompilerServices.AccessedThroughProperty("btnOK")]
        private Telerik.WinControls.UI.RadButton _btnOK;

        [System.Runtime.CompilerServices.AccessedThroughProperty("btnCancel")]
        private Telerik.WinControls.UI.RadButton _btnCancel;

        [System.Runtime.CompilerServices.AccessedThroughProperty("lstDrives")]
        private Microsoft.VisualBasic.Compatibility.VB6.DriveListBox _lstDrives;

        [System.Runtime.CompilerServices.AccessedThroughProperty("lstFolders")]
        private Microsoft.VisualBasic.Compatibility.VB6.DirListBox _lstFolders;

        [System.Runtime.CompilerServices.AccessedThroughProperty("lstFiles")]
        private Microsoft.VisualBasic.Compatibility.VB6.FileListBox _lstFiles;

        [System.Runtime.CompilerServices.AccessedThroughProperty("txtSelectedFolder")]
        private Telerik.WinControls.UI.RadTextBox _txtSelectedFolder;

        [System.Runtime.CompilerServices.AccessedThroughProperty("btnExtendedNetworkFolders")]
        private Telerik.WinControls.UI.RadButton _btnExtendedNetworkFolders;
	}
}
