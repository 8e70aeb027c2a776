using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated()]
    public partial class FrmOfficeReboot : RadForm
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public FrmOfficeReboot()
        {
            this.Load += FrmOfficeReboot_Load;
            this.InitializeComponent();
            this.Timer1.Tick += (sender, e) => Timer1_Timer();
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOfficeReboot));
            this._lblProductName = new Telerik.WinControls.UI.RadLabel();
            this._lblVersion = new Telerik.WinControls.UI.RadLabel();
            this._lblSummary = new Telerik.WinControls.UI.RadLabel();
            this._lblWarning = new Telerik.WinControls.UI.RadLabel();
            this._Timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)this._lblProductName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._lblVersion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._lblSummary).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._lblWarning).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this._lblProductName.BackColor = System.Drawing.Color.Transparent;
            this._lblProductName.Font = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            this._lblProductName.Location = new System.Drawing.Point(155, 12);
            this._lblProductName.Name = "lblProductName";
            this._lblProductName.Size = new System.Drawing.Size(115, 33);
            this._lblProductName.TabIndex = 0;
            this._lblProductName.Text = "Product";
            // 
            // lblVersion
            // 
            this._lblVersion.BackColor = System.Drawing.Color.Transparent;
            this._lblVersion.Font = new System.Drawing.Font("Verdana", 8.25F);
            this._lblVersion.Location = new System.Drawing.Point(155, 45);
            this._lblVersion.Name = "lblVersion";
            this._lblVersion.Size = new System.Drawing.Size(60, 20);
            this._lblVersion.TabIndex = 1;
            this._lblVersion.Text = "Version";
            // 
            // lblSummary
            // 
            this._lblSummary.AutoScroll = true;
            this._lblSummary.BackColor = System.Drawing.Color.Transparent;
            this._lblSummary.Font = new System.Drawing.Font("Verdana", 8.25F);
            this._lblSummary.Location = new System.Drawing.Point(155, 68);
            this._lblSummary.Name = "lblSummary";
            this._lblSummary.Size = new System.Drawing.Size(76, 20);
            this._lblSummary.TabIndex = 2;
            this._lblSummary.Text = "Summary";
            // 
            // lblWarning
            // 
            this._lblWarning.AutoScroll = true;
            this._lblWarning.AutoSize = false;
            this._lblWarning.BackColor = System.Drawing.Color.Transparent;
            this._lblWarning.Font = new System.Drawing.Font("Verdana", 8.25F);
            this._lblWarning.Location = new System.Drawing.Point(155, 103);
            this._lblWarning.Name = "lblWarning";
            this._lblWarning.Size = new System.Drawing.Size(240, 34);
            this._lblWarning.TabIndex = 3;
            this._lblWarning.Text = "Warning";
            this._lblWarning.TextWrap = false;
            // 
            // FrmOfficeReboot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.ClientSize = new System.Drawing.Size(400, 140);
            this.Controls.Add(this._lblWarning);
            this.Controls.Add(this._lblSummary);
            this.Controls.Add(this._lblVersion);
            this.Controls.Add(this._lblProductName);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 140);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 140);
            this.Name = "FrmOfficeReboot";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(400, 140);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmOfficeReboot";
            ((System.ComponentModel.ISupportInitialize)this._lblProductName).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._lblVersion).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._lblSummary).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._lblWarning).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [AccessedThroughProperty("lblProductName")]
        private Telerik.WinControls.UI.RadLabel _lblProductName;
        [AccessedThroughProperty("lblVersion")]
        private Telerik.WinControls.UI.RadLabel _lblVersion;
        [AccessedThroughProperty("lblSummary")]
        private Telerik.WinControls.UI.RadLabel _lblSummary;
        [AccessedThroughProperty("lblWarning")]
        private Telerik.WinControls.UI.RadLabel _lblWarning;
        [AccessedThroughProperty("Timer1")]
        private System.Windows.Forms.Timer _Timer1;

        internal virtual Telerik.WinControls.UI.RadLabel lblProductName
        {
            get
            {
                return this._lblProductName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblProductName = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblVersion
        {
            get
            {
                return this._lblVersion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblVersion = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblSummary
        {
            get
            {
                return this._lblSummary;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblSummary = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblWarning
        {
            get
            {
                return this._lblWarning;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblWarning = value;
            }
        }

        internal virtual System.Windows.Forms.Timer Timer1
        {
            get
            {
                return this._Timer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Timer1 = value;
            }
        }
    }
}
