using System.Runtime.CompilerServices;
using Telerik.WinControls;

namespace Cynotia.ReplaceMagic
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public sealed partial class frmSplashNew: System.Windows.Forms.Form
    {
        static frmSplashNew()
        {
            RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplashNew));
            this.ApplicationTitle = new System.Windows.Forms.Label();
            this.Copyright = new System.Windows.Forms.Label();
            this.Version = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.Label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            this.SuspendLayout();
            //
            //ApplicationTitle
            //
            this.ApplicationTitle.Font = new System.Drawing.Font("Verdana", 40f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ApplicationTitle.ForeColor = System.Drawing.Color.Black;
            this.ApplicationTitle.Location = new System.Drawing.Point(467, 13);
            this.ApplicationTitle.Name = "ApplicationTitle";
            this.ApplicationTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ApplicationTitle.Size = new System.Drawing.Size(330, 59);
            this.ApplicationTitle.TabIndex = 4;
            this.ApplicationTitle.Text = "ReplaceMagic";
            this.ApplicationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //Copyright
            //
            this.Copyright.BackColor = System.Drawing.Color.White;
            this.Copyright.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Copyright.ForeColor = System.Drawing.Color.Black;
            this.Copyright.Location = new System.Drawing.Point(512, 97);
            this.Copyright.Name = "Copyright";
            this.Copyright.Size = new System.Drawing.Size(278, 25);
            this.Copyright.TabIndex = 3;
            this.Copyright.Text = "Copyright © Cynotia Corporation";
            this.Copyright.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            //
            //Version
            //
            this.Version.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Version.BackColor = System.Drawing.Color.White;
            this.Version.Font = new System.Drawing.Font("Verdana", 16f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Version.ForeColor = System.Drawing.Color.Black;
            this.Version.Location = new System.Drawing.Point(438, 72);
            this.Version.Name = "Version";
            this.Version.Size = new System.Drawing.Size(352, 25);
            this.Version.TabIndex = 3;
            this.Version.Text = "Version {0}.{1:0}.{2:0}";
            this.Version.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            //
            //Label2
            //
            this.Label2.BackColor = System.Drawing.Color.White;
            this.Label2.Font = new System.Drawing.Font("Verdana", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Label2.ForeColor = System.Drawing.Color.Black;
            this.Label2.Location = new System.Drawing.Point(309, 256);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Label2.Size = new System.Drawing.Size(487, 39);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "Fix broken links in your documents";
            //
            //PictureBox1
            //
            this.PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
            this.PictureBox1.Location = new System.Drawing.Point(515, 178);
            this.PictureBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(276, 48);
            this.PictureBox1.TabIndex = 5;
            this.PictureBox1.TabStop = false;
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Verdana", 40f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Label1.ForeColor = System.Drawing.Color.Red;
            this.Label1.Location = new System.Drawing.Point(307, 70);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(135, 48);
            this.Label1.TabIndex = 6;
            this.Label1.Text = "BETA";
            this.Label1.Visible = false;
            //
            //frmSplashNew
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BackgroundImage = global::Cynotia.ReplaceMagic.My.Resources.Resources._800LeftDocs;
            this.ClientSize = new System.Drawing.Size(801, 304);
            this.ControlBox = false;
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.Version);
            this.Controls.Add(this.Copyright);
            this.Controls.Add(this.ApplicationTitle);
            this.Controls.Add(this.Label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSplashNew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Version")]
        private System.Windows.Forms.Label _Version;

        internal System.Windows.Forms.Label Version
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._Version;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this._Version = value;
            }
        }

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Copyright")]
        private System.Windows.Forms.Label _Copyright;

        internal System.Windows.Forms.Label Copyright
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._Copyright;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this._Copyright = value;
            }
        }

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("ApplicationTitle")]
        private System.Windows.Forms.Label _ApplicationTitle;

        internal System.Windows.Forms.Label ApplicationTitle
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._ApplicationTitle;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this._ApplicationTitle = value;
            }
        }

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;

        internal System.Windows.Forms.Label Label2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this._Label2 = value;
            }
        }

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("PictureBox1")]
        private System.Windows.Forms.PictureBox _PictureBox1;

        internal System.Windows.Forms.PictureBox PictureBox1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._PictureBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this._PictureBox1 = value;
            }
        }

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;

        internal System.Windows.Forms.Label Label1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return this._Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                this._Label1 = value;
            }
        }
    }
}
