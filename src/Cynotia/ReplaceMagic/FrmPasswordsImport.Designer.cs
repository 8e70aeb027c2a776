namespace Cynotia.ReplaceMagic
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrmPasswordsImport : Telerik.WinControls.UI.RadForm
    {

        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPasswordsImport));
            lblFolder = new Telerik.WinControls.UI.RadLabel();
            lblImportFile = new Telerik.WinControls.UI.RadLabel();
            btnImportPasswords = new Telerik.WinControls.UI.RadButton();
            btnClearList = new Telerik.WinControls.UI.RadButton();
            btnOK = new Telerik.WinControls.UI.RadButton();
            btnCancel = new Telerik.WinControls.UI.RadButton();
            lstPasswordsImport = new System.Windows.Forms.ListView();
            ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            lstDrives = new Microsoft.VisualBasic.Compatibility.VB6.DriveListBox();
            lstFolders = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
            lstFiles = new Microsoft.VisualBasic.Compatibility.VB6.FileListBox();
            btnExtendedNetworkFolders = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)lblFolder).BeginInit();
            lblFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lblImportFile).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnImportPasswords).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnClearList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnExtendedNetworkFolders).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // lblFolder
            // 
            lblFolder.AutoSize = false;
            lblFolder.Controls.Add(lblImportFile);
            lblFolder.Font = new System.Drawing.Font("Verdana", 10F);
            lblFolder.Location = new System.Drawing.Point(16, 373);
            lblFolder.Name = "lblFolder";
            lblFolder.Size = new System.Drawing.Size(907, 23);
            lblFolder.TabIndex = 3;
            // 
            // lblImportFile
            // 
            lblImportFile.Font = new System.Drawing.Font("Verdana", 8.25F);
            lblImportFile.Location = new System.Drawing.Point(268, 18);
            lblImportFile.Name = "lblImportFile";
            lblImportFile.Size = new System.Drawing.Size(2, 2);
            lblImportFile.TabIndex = 10;
            // 
            // btnImportPasswords
            // 
            btnImportPasswords.Font = new System.Drawing.Font("Verdana", 10F);
            btnImportPasswords.Location = new System.Drawing.Point(317, 399);
            btnImportPasswords.Name = "btnImportPasswords";
            btnImportPasswords.Size = new System.Drawing.Size(147, 36);
            btnImportPasswords.TabIndex = 4;
            btnImportPasswords.Text = "Import Passwords";
            // 
            // btnClearList
            // 
            btnClearList.Font = new System.Drawing.Font("Verdana", 10F);
            btnClearList.Location = new System.Drawing.Point(470, 399);
            btnClearList.Name = "btnClearList";
            btnClearList.Size = new System.Drawing.Size(147, 36);
            btnClearList.TabIndex = 5;
            btnClearList.Text = "Clear List";
            // 
            // btnOK
            // 
            btnOK.Font = new System.Drawing.Font("Verdana", 10F);
            btnOK.Location = new System.Drawing.Point(623, 399);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(147, 36);
            btnOK.TabIndex = 6;
            btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Font = new System.Drawing.Font("Verdana", 10F);
            btnCancel.Location = new System.Drawing.Point(776, 399);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(147, 36);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            // 
            // lstPasswordsImport
            // 
            lstPasswordsImport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { ColumnHeader1, ColumnHeader2 });
            lstPasswordsImport.Font = new System.Drawing.Font("Verdana", 10F);
            lstPasswordsImport.GridLines = true;
            lstPasswordsImport.Location = new System.Drawing.Point(572, 85);
            lstPasswordsImport.Name = "lstPasswordsImport";
            lstPasswordsImport.Size = new System.Drawing.Size(351, 276);
            lstPasswordsImport.TabIndex = 9;
            lstPasswordsImport.UseCompatibleStateImageBehavior = false;
            lstPasswordsImport.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            ColumnHeader1.Text = "Open Document Password";
            ColumnHeader1.Width = 176;
            // 
            // ColumnHeader2
            // 
            ColumnHeader2.Text = "Unprotect Document Password";
            ColumnHeader2.Width = 158;
            // 
            // lstDrives
            // 
            lstDrives.Font = new System.Drawing.Font("Verdana", 10F);
            lstDrives.FormattingEnabled = true;
            lstDrives.Location = new System.Drawing.Point(16, 13);
            lstDrives.Name = "lstDrives";
            lstDrives.Size = new System.Drawing.Size(907, 29);
            lstDrives.TabIndex = 11;
            // 
            // lstFolders
            // 
            lstFolders.Font = new System.Drawing.Font("Verdana", 10F);
            lstFolders.FormattingEnabled = true;
            lstFolders.IntegralHeight = false;
            lstFolders.Location = new System.Drawing.Point(16, 85);
            lstFolders.Name = "lstFolders";
            lstFolders.Size = new System.Drawing.Size(262, 276);
            lstFolders.TabIndex = 12;
            // 
            // lstFiles
            // 
            lstFiles.Font = new System.Drawing.Font("Verdana", 10F);
            lstFiles.FormattingEnabled = true;
            lstFiles.Location = new System.Drawing.Point(284, 85);
            lstFiles.Name = "lstFiles";
            lstFiles.Pattern = "*.*";
            lstFiles.Size = new System.Drawing.Size(282, 284);
            lstFiles.TabIndex = 13;
            // 
            // btnExtendedNetworkFolders
            // 
            btnExtendedNetworkFolders.Font = new System.Drawing.Font("Verdana", 10F);
            btnExtendedNetworkFolders.Image = (System.Drawing.Image)resources.GetObject("btnExtendedNetworkFolders.Image");
            btnExtendedNetworkFolders.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            btnExtendedNetworkFolders.Location = new System.Drawing.Point(16, 49);
            btnExtendedNetworkFolders.Name = "btnExtendedNetworkFolders";
            btnExtendedNetworkFolders.Size = new System.Drawing.Size(907, 30);
            btnExtendedNetworkFolders.TabIndex = 21;
            btnExtendedNetworkFolders.Text = "Extended network drives";
            btnExtendedNetworkFolders.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnExtendedNetworkFolders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // FrmPasswordsImport
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 16.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(928, 441);
            Controls.Add(btnExtendedNetworkFolders);
            Controls.Add(lstFiles);
            Controls.Add(btnImportPasswords);
            Controls.Add(lstFolders);
            Controls.Add(lstDrives);
            Controls.Add(lstPasswordsImport);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(btnClearList);
            Controls.Add(lblFolder);
            Cursor = System.Windows.Forms.Cursors.Default;
            Font = new System.Drawing.Font("Verdana", 10F);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(936, 471);
            MinimumSize = new System.Drawing.Size(936, 471);
            Name = "FrmPasswordsImport";
            RootElement.ApplyShapeToControl = true;
            RootElement.MaxSize = new System.Drawing.Size(936, 471);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "FrmPasswordsImport";
            ((System.ComponentModel.ISupportInitialize)lblFolder).EndInit();
            lblFolder.ResumeLayout(false);
            lblFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)lblImportFile).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnImportPasswords).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnClearList).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnExtendedNetworkFolders).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadLabel _lblFolder;

        internal virtual Telerik.WinControls.UI.RadLabel lblFolder
        {
            get
            {
                return _lblFolder;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblFolder = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnImportPasswords;

        internal virtual Telerik.WinControls.UI.RadButton btnImportPasswords
        {
            get
            {
                return _btnImportPasswords;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField = _btnImportPasswords;
                if (withEventsField is object)
                {
                    withEventsField.Click -= btnImportPasswords_Click;
                }

                _btnImportPasswords = value;
                withEventsField = _btnImportPasswords;
                if (withEventsField is object)
                {
                    withEventsField.Click += btnImportPasswords_Click;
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
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField = _btnClearList;
                if (withEventsField is object)
                {
                    withEventsField.Click -= btnClearList_Click;
                }

                _btnClearList = value;
                withEventsField = _btnClearList;
                if (withEventsField is object)
                {
                    withEventsField.Click += btnClearList_Click;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnOK;

        internal virtual Telerik.WinControls.UI.RadButton btnOK
        {
            get
            {
                return _btnOK;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField = _btnOK;
                if (withEventsField is object)
                {
                    withEventsField.Click -= btnOK_Click;
                }

                _btnOK = value;
                withEventsField = _btnOK;
                if (withEventsField is object)
                {
                    withEventsField.Click += btnOK_Click;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnCancel;

        internal virtual Telerik.WinControls.UI.RadButton btnCancel
        {
            get
            {
                return _btnCancel;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField = _btnCancel;
                if (withEventsField is object)
                {
                    withEventsField.Click -= btnCancel_Click;
                }

                _btnCancel = value;
                withEventsField = _btnCancel;
                if (withEventsField is object)
                {
                    withEventsField.Click += btnCancel_Click;
                }
            }
        }

        private System.Windows.Forms.ListView _lstPasswordsImport;

        internal virtual System.Windows.Forms.ListView lstPasswordsImport
        {
            get
            {
                return _lstPasswordsImport;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lstPasswordsImport = value;
            }
        }

        private System.Windows.Forms.ColumnHeader _ColumnHeader1;

        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader1
        {
            get
            {
                return _ColumnHeader1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ColumnHeader1 = value;
            }
        }

        private System.Windows.Forms.ColumnHeader _ColumnHeader2;

        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader2
        {
            get
            {
                return _ColumnHeader2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ColumnHeader2 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblImportFile;

        internal virtual Telerik.WinControls.UI.RadLabel lblImportFile
        {
            get
            {
                return _lblImportFile;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblImportFile = value;
            }
        }

        private Microsoft.VisualBasic.Compatibility.VB6.DriveListBox _lstDrives;

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DriveListBox lstDrives
        {
            get
            {
                return _lstDrives;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField = _lstDrives;
                if (withEventsField is object)
                {
                    withEventsField.SelectedIndexChanged -= lstDrives_SelectedIndexChanged;
                }

                _lstDrives = value;
                withEventsField = _lstDrives;
                if (withEventsField is object)
                {
                    withEventsField.SelectedIndexChanged += lstDrives_SelectedIndexChanged;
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
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField = _lstFolders;
                if (withEventsField is object)
                {
                    withEventsField.SelectedIndexChanged -= lstFolders_SelectedIndexChanged;
                    withEventsField.DoubleClick -= lstFolders_DoubleClick;
                }

                _lstFolders = value;
                withEventsField = _lstFolders;
                if (withEventsField is object)
                {
                    withEventsField.SelectedIndexChanged += lstFolders_SelectedIndexChanged;
                    withEventsField.DoubleClick += lstFolders_DoubleClick;
                }
            }
        }

        private Microsoft.VisualBasic.Compatibility.VB6.FileListBox _lstFiles;

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.FileListBox lstFiles
        {
            get
            {
                return _lstFiles;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField = _lstFiles;
                if (withEventsField is object)
                {
                    withEventsField.SelectedIndexChanged -= lstFiles_SelectedIndexChanged;
                }

                _lstFiles = value;
                withEventsField = _lstFiles;
                if (withEventsField is object)
                {
                    withEventsField.SelectedIndexChanged += lstFiles_SelectedIndexChanged;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnExtendedNetworkFolders;

        internal virtual Telerik.WinControls.UI.RadButton btnExtendedNetworkFolders
        {
            get
            {
                return _btnExtendedNetworkFolders;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField = _btnExtendedNetworkFolders;
                if (withEventsField is object)
                {
                    withEventsField.Click -= btnExtendedNetworkFolders_Click;
                }

                _btnExtendedNetworkFolders = value;
                withEventsField = _btnExtendedNetworkFolders;
                if (withEventsField is object)
                {
                    withEventsField.Click += btnExtendedNetworkFolders_Click;
                }
            }
        }
    }
}
