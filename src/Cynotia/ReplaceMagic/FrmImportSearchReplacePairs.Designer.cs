namespace Cynotia.ReplaceMagic
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using Alphaleonis.Win32.Filesystem;

    [DesignerGenerated()]
    public partial class FrmImportSearchReplacePairs : Telerik.WinControls.UI.RadForm
    {

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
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

        private RadLabel _lblFolder;
        private RadButton _btnOK;
        private RadButton _btnCancel;
        private Microsoft.VisualBasic.Compatibility.VB6.DriveListBox _lstDrives;
        private Microsoft.VisualBasic.Compatibility.VB6.DirListBox _lstFolders;
        private Microsoft.VisualBasic.Compatibility.VB6.FileListBox _lstFiles;
        private RadButton _btnExtendedNetworkFolders;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportSearchReplacePairs));
            lblFolder = new RadLabel();
            btnOK = new RadButton();
            btnCancel = new RadButton();
            lstDrives = new Microsoft.VisualBasic.Compatibility.VB6.DriveListBox();
            lstFolders = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
            lstFiles = new Microsoft.VisualBasic.Compatibility.VB6.FileListBox();
            btnExtendedNetworkFolders = new RadButton();
            ((System.ComponentModel.ISupportInitialize)lblFolder).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnExtendedNetworkFolders).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // lblFolder
            // 
            lblFolder.Font = new Font("Verdana", 10.0f);
            lblFolder.Location = new Point(13, 444);
            lblFolder.Name = "lblFolder";
            lblFolder.Size = new Size(37, 20);
            lblFolder.TabIndex = 3;
            lblFolder.Text = "File:";
            // 
            // btnOK
            // 
            btnOK.Font = new Font("Verdana", 10.0f);
            btnOK.Location = new Point(374, 479);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(130, 24);
            btnOK.TabIndex = 4;
            btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("Verdana", 10.0f);
            btnCancel.Location = new Point(511, 479);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(130, 24);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Cancel";
            // 
            // lstDrives
            // 
            lstDrives.Font = new Font("Verdana", 9.0f);
            lstDrives.FormattingEnabled = true;
            lstDrives.Location = new Point(13, 12);
            lstDrives.Name = "lstDrives";
            lstDrives.Size = new Size(628, 27);
            lstDrives.TabIndex = 6;
            // 
            // lstFolders
            // 
            lstFolders.Font = new Font("Verdana", 9.0f);
            lstFolders.FormattingEnabled = true;
            lstFolders.IntegralHeight = false;
            lstFolders.Location = new Point(13, 81);
            lstFolders.Name = "lstFolders";
            lstFolders.Size = new Size(233, 334);
            lstFolders.TabIndex = 7;
            // 
            // lstFiles
            // 
            lstFiles.Font = new Font("Verdana", 9.0f);
            lstFiles.FormattingEnabled = true;
            lstFiles.Location = new Point(252, 81);
            lstFiles.Name = "lstFiles";
            lstFiles.Pattern = "*.*";
            lstFiles.Size = new Size(389, 346);
            lstFiles.TabIndex = 8;
            // 
            // btnExtendedNetworkFolders
            // 
            btnExtendedNetworkFolders.Font = new Font("Verdana", 9.0f);
            btnExtendedNetworkFolders.Image = (Image)resources.GetObject("btnExtendedNetworkFolders.Image");
            btnExtendedNetworkFolders.ImageAlignment = ContentAlignment.MiddleRight;
            btnExtendedNetworkFolders.Location = new Point(13, 46);
            btnExtendedNetworkFolders.Name = "btnExtendedNetworkFolders";
            btnExtendedNetworkFolders.Size = new Size(628, 27);
            btnExtendedNetworkFolders.TabIndex = 22;
            btnExtendedNetworkFolders.Text = "Extended network drives";
            btnExtendedNetworkFolders.TextAlignment = ContentAlignment.MiddleLeft;
            btnExtendedNetworkFolders.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // FrmImportSearchReplacePairs
            // 
            AutoScaleDimensions = new SizeF(8.0f, 16.0f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(656, 505);
            Controls.Add(btnExtendedNetworkFolders);
            Controls.Add(lstFiles);
            Controls.Add(lstFolders);
            Controls.Add(lstDrives);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(lblFolder);
            Cursor = Cursors.Default;
            Font = new Font("Verdana", 10.0f);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(664, 535);
            MinimumSize = new Size(664, 535);
            Name = "FrmImportSearchReplacePairs";
            RootElement.ApplyShapeToControl = true;
            RootElement.MaxSize = new Size(664, 535);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmImportSearchReplacePairs";
            ((System.ComponentModel.ISupportInitialize)lblFolder).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnExtendedNetworkFolders).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual RadLabel lblFolder
        {
            get
            {
                return _lblFolder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFolder = value;
            }
        }

        internal virtual RadButton btnOK
        {
            get
            {
                return _btnOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnOK_Click;
                if (_btnOK is not null)
                {
                    _btnOK.Click -= eventHandler;
                }

                _btnOK = value;
                if (_btnOK is not null)
                {
                    _btnOK.Click += eventHandler;
                }
            }
        }

        internal virtual RadButton btnCancel
        {
            get
            {
                return _btnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnCancel_Click;
                if (_btnCancel is not null)
                {
                    _btnCancel.Click -= eventHandler;
                }

                _btnCancel = value;
                if (_btnCancel is not null)
                {
                    _btnCancel.Click += eventHandler;
                }
            }
        }

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DriveListBox lstDrives
        {
            get
            {
                return _lstDrives;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = lstDrives_SelectedIndexChanged;
                if (_lstDrives is not null)
                {
                    _lstDrives.SelectedIndexChanged -= eventHandler;
                }

                _lstDrives = value;
                if (_lstDrives is not null)
                {
                    _lstDrives.SelectedIndexChanged += eventHandler;
                }
            }
        }

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DirListBox lstFolders
        {
            get
            {
                return _lstFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = lstFolders_SelectedIndexChanged;
                EventHandler eventHandler1 = lstFolders_DoubleClick;
                if (_lstFolders is not null)
                {
                    _lstFolders.SelectedIndexChanged -= eventHandler;
                    _lstFolders.DoubleClick -= eventHandler1;
                }

                _lstFolders = value;
                if (_lstFolders is not null)
                {
                    _lstFolders.SelectedIndexChanged += eventHandler;
                    _lstFolders.DoubleClick += eventHandler1;
                }
            }
        }

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.FileListBox lstFiles
        {
            get
            {
                return _lstFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = lstFiles_Click;
                if (_lstFiles is not null)
                {
                    _lstFiles.Click -= eventHandler;
                }

                _lstFiles = value;
                if (_lstFiles is not null)
                {
                    _lstFiles.Click += eventHandler;
                }
            }
        }

        internal virtual RadButton btnExtendedNetworkFolders
        {
            get
            {
                return _btnExtendedNetworkFolders;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnExtendedNetworkFolders_Click;
                if (_btnExtendedNetworkFolders is not null)
                {
                    _btnExtendedNetworkFolders.Click -= eventHandler;
                }

                _btnExtendedNetworkFolders = value;
                if (_btnExtendedNetworkFolders is not null)
                {
                    _btnExtendedNetworkFolders.Click += eventHandler;
                }
            }
        }
     }
}
