using System;
using System.Runtime.CompilerServices;
using Alphaleonis.Win32.Filesystem;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using VB = Microsoft.VisualBasic;

namespace Cynotia.ReplaceMagic
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrmFileSearch : global::Telerik.WinControls.UI.RadForm
    {

        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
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

        private RadButton _btnOK;
        private RadButton _btnCancel;
        private VB.Compatibility.VB6.DriveListBox _lstDrives;
        private VB.Compatibility.VB6.DirListBox _lstFolders;
        private RadButton _btnExtendedNetworkFolders;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileSearch));
            this.lblFolder = new global::Telerik.WinControls.UI.RadLabel();
            this.btnOK = new global::Telerik.WinControls.UI.RadButton();
            this.btnCancel = new global::Telerik.WinControls.UI.RadButton();
            this.lstDrives = new global::Microsoft.VisualBasic.Compatibility.VB6.DriveListBox();
            this.lstFolders = new global::Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
            this.lstFiles = new global::Microsoft.VisualBasic.Compatibility.VB6.FileListBox();
            this.btnExtendedNetworkFolders = new global::Telerik.WinControls.UI.RadButton();
            this.txtSelectedFolder = new global::Telerik.WinControls.UI.RadTextBox();
            ((global::System.ComponentModel.ISupportInitialize)this.lblFolder).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.btnOK).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.btnCancel).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.btnExtendedNetworkFolders).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.txtSelectedFolder).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // lblFolder
            // 
            this.lblFolder.Font = new System.Drawing.Font("Verdana", 10.0f);
            this.lblFolder.Location = new System.Drawing.Point(13, 367);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(113, 20);
            this.lblFolder.TabIndex = 3;
            this.lblFolder.Text = "Selected Folder";
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Verdana", 10.0f);
            this.btnOK.Location = new System.Drawing.Point(278, 421);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(130, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 10.0f);
            this.btnCancel.Location = new System.Drawing.Point(420, 421);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // lstDrives
            // 
            this.lstDrives.Font = new System.Drawing.Font("Verdana", 10.0f);
            this.lstDrives.FormattingEnabled = true;
            this.lstDrives.Location = new System.Drawing.Point(13, 13);
            this.lstDrives.Name = "lstDrives";
            this.lstDrives.Size = new System.Drawing.Size(537, 29);
            this.lstDrives.TabIndex = 6;
            // 
            // lstFolders
            // 
            this.lstFolders.Font = new System.Drawing.Font("Verdana", 10.0f);
            this.lstFolders.FormattingEnabled = true;
            this.lstFolders.HorizontalScrollbar = true;
            this.lstFolders.IntegralHeight = false;
            this.lstFolders.Location = new System.Drawing.Point(13, 80);
            this.lstFolders.Name = "lstFolders";
            this.lstFolders.Size = new System.Drawing.Size(248, 276);
            this.lstFolders.TabIndex = 7;
            // 
            // lstFiles
            // 
            this.lstFiles.Font = new System.Drawing.Font("Verdana", 10.0f);
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.HorizontalScrollbar = true;
            this.lstFiles.Location = new System.Drawing.Point(267, 80);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Pattern = "*.*";
            this.lstFiles.Size = new System.Drawing.Size(283, 284);
            this.lstFiles.TabIndex = 8;
            // 
            // btnExtendedNetworkFolders
            // 
            this.btnExtendedNetworkFolders.Font = new System.Drawing.Font("Verdana", 10.0f);
            this.btnExtendedNetworkFolders.Image = (System.Drawing.Image)resources.GetObject("btnExtendedNetworkFolders.Image");
            this.btnExtendedNetworkFolders.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExtendedNetworkFolders.Location = new System.Drawing.Point(13, 48);
            this.btnExtendedNetworkFolders.Name = "btnExtendedNetworkFolders";
            this.btnExtendedNetworkFolders.Size = new System.Drawing.Size(537, 24);
            this.btnExtendedNetworkFolders.TabIndex = 9;
            this.btnExtendedNetworkFolders.Text = "Extended network drives";
            this.btnExtendedNetworkFolders.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExtendedNetworkFolders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // txtSelectedFolder
            // 
            this.txtSelectedFolder.Enabled = false;
            this.txtSelectedFolder.Font = new System.Drawing.Font("Verdana", 10.0f);
            this.txtSelectedFolder.Location = new System.Drawing.Point(13, 394);
            this.txtSelectedFolder.Name = "txtSelectedFolder";
            this.txtSelectedFolder.Size = new System.Drawing.Size(537, 26);
            this.txtSelectedFolder.TabIndex = 10;
            // 
            // FrmFileSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 16.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(562, 450);
            this.Controls.Add(this.txtSelectedFolder);
            this.Controls.Add(this.btnExtendedNetworkFolders);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.lstFolders);
            this.Controls.Add(this.lstDrives);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblFolder);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Verdana", 10.0f);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(570, 480);
            this.MinimumSize = new System.Drawing.Size(570, 480);
            this.Name = "FrmFileSearch";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(570, 480);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmFileSearch";
            ((global::System.ComponentModel.ISupportInitialize)this.lblFolder).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.btnOK).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.btnCancel).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.btnExtendedNetworkFolders).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.txtSelectedFolder).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual RadLabel lblFolder { get; set; }
        internal virtual RadButton btnOK
        {
            get => _btnOK;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = btnOK_Click;
                var withEventsField__btnOK = _btnOK;
                if (withEventsField__btnOK is not null)
                {
                    withEventsField__btnOK.Click -= value1;
                }

                _btnOK = value;
                withEventsField__btnOK = _btnOK;
                if (withEventsField__btnOK is not null)
                {
                    withEventsField__btnOK.Click += value1;
                }
            }
        }

        internal virtual RadButton btnCancel
        {
            get => _btnCancel;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = btnCancel_Click;
                var withEventsField__btnCancel = _btnCancel;
                if (withEventsField__btnCancel is not null)
                {
                    withEventsField__btnCancel.Click -= value1;
                }

                _btnCancel = value;
                withEventsField__btnCancel = _btnCancel;
                if (withEventsField__btnCancel is not null)
                {
                    withEventsField__btnCancel.Click += value1;
                }
            }
        }

        internal virtual VB.Compatibility.VB6.DriveListBox lstDrives
        {
            get => _lstDrives;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = lstDrives_SelectedIndexChanged;
                var withEventsField__lstDrives = _lstDrives;
                if (withEventsField__lstDrives is not null)
                {
                    withEventsField__lstDrives.SelectedIndexChanged -= value1;
                }

                _lstDrives = value;
                withEventsField__lstDrives = _lstDrives;
                if (withEventsField__lstDrives is not null)
                {
                    withEventsField__lstDrives.SelectedIndexChanged += value1;
                }
            }
        }

        internal virtual VB.Compatibility.VB6.DirListBox lstFolders
        {
            get => _lstFolders;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = lstFolders_DoubleClick;
                EventHandler value2 = lstFolders_SelectedIndexChanged_1;
                var withEventsField__lstFolders = _lstFolders;
                if (withEventsField__lstFolders is not null)
                {
                    withEventsField__lstFolders.DoubleClick -= value1;
                    withEventsField__lstFolders.SelectedIndexChanged -= value2;
                }

                _lstFolders = value;
                withEventsField__lstFolders = _lstFolders;
                if (withEventsField__lstFolders is not null)
                {
                    withEventsField__lstFolders.DoubleClick += value1;
                    withEventsField__lstFolders.SelectedIndexChanged += value2;
                }
            }
        }

        internal virtual VB.Compatibility.VB6.FileListBox lstFiles { get; set; }
        internal virtual RadButton btnExtendedNetworkFolders
        {
            get => _btnExtendedNetworkFolders;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = RadButton1_Click;
                var withEventsField__btnExtendedNetworkFolders = _btnExtendedNetworkFolders;
                if (withEventsField__btnExtendedNetworkFolders is not null)
                {
                    withEventsField__btnExtendedNetworkFolders.Click -= value1;
                }

                _btnExtendedNetworkFolders = value;
                withEventsField__btnExtendedNetworkFolders = _btnExtendedNetworkFolders;
                if (withEventsField__btnExtendedNetworkFolders is not null)
                {
                    withEventsField__btnExtendedNetworkFolders.Click += value1;
                }
            }
        }

        internal virtual RadTextBox txtSelectedFolder { get; set; }
    }
}
