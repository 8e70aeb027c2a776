using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated()]
    public partial class FrmLocalization : RadForm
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

        // Required by the Windows Form Designer
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmLocalization));
            RadLabel1 = new RadLabel();
            RadButton1 = new RadButton();
            ((ISupportInitialize)RadLabel1).BeginInit();
            ((ISupportInitialize)RadButton1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            _RadLabel1.Font = new Font("Verdana", 10f);
            _RadLabel1.Location = new Point(25, 60);
            _RadLabel1.Margin = new Padding(2);
            _RadLabel1.Name = "RadLabel1";
            _RadLabel1.Size = new Size(78, 20);
            _RadLabel1.TabIndex = 0;
            _RadLabel1.Text = "RadLabel1";
            _RadButton1.Font = new Font("Verdana", 10f);
            _RadButton1.Location = new Point(104, 52);
            _RadButton1.Margin = new Padding(2);
            _RadButton1.Name = "RadButton1";
            _RadButton1.Size = new Size(103, 24);
            _RadButton1.TabIndex = 1;
            _RadButton1.Text = "RadButton1";
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(306, 284);
            Controls.Add(_RadButton1);
            Controls.Add(_RadLabel1);
            Font = new Font("Verdana", 10f);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmLocalization";
            this.RootElement.ApplyShapeToControl = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmLocalization";
            ((ISupportInitialize)RadLabel1).EndInit();
            ((ISupportInitialize)RadButton1).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        [AccessedThroughProperty("RadLabel1")]
        private RadLabel _RadLabel1;

        internal virtual RadLabel RadLabel1
        {
            get
            {
                return _RadLabel1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel1 = value;
            }
        }

        [AccessedThroughProperty("RadButton1")]
        private RadButton _RadButton1;

        internal virtual RadButton RadButton1
        {
            get
            {
                return _RadButton1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = RadButton1_Click;
                if (_RadButton1 != null)
                {
                    _RadButton1.Click -= eventHandler;
                }

                _RadButton1 = value;
                if (_RadButton1 != null)
                {
                    _RadButton1.Click += eventHandler;
                }
            }
        }
    }
}
