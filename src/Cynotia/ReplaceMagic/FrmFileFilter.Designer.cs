using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
namespace Cynotia.ReplaceMagic
{
    public partial class FrmFileFilter : Telerik.WinControls.UI.RadForm
    {
        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileFilter));
            _btnMoveRight = new Telerik.WinControls.UI.RadButton();
            _btnMoveRight.Click += new EventHandler(btnMoveRightMultiSelect_Click);
            _btnMoveLeft = new Telerik.WinControls.UI.RadButton();
            _btnMoveLeft.Click += new EventHandler(btnMoveLeftMultiSelect_Click);
            _btnMoveRightAll = new Telerik.WinControls.UI.RadButton();
            _btnMoveRightAll.Click += new EventHandler(btnMoveRightAll_Click);
            _btnMoveLeftAll = new Telerik.WinControls.UI.RadButton();
            _btnMoveLeftAll.Click += new EventHandler(btnMoveLeftAll_Click);
            _btnOK = new Telerik.WinControls.UI.RadButton();
            _btnOK.Click += new EventHandler(btnOK_Click);
            _btnCancel = new Telerik.WinControls.UI.RadButton();
            _btnCancel.Click += new EventHandler(btnClose_Click);
            _lstAvailableFilters = new System.Windows.Forms.ListBox();
            _lstAvailableFilters.DoubleClick += new EventHandler(lstAvailableFilters_DoubleClick);
            _lstSelectedFilters = new System.Windows.Forms.ListBox();
            _lstSelectedFilters.DoubleClick += new EventHandler(lstSelectedFilters_DoubleClick);
            _txtAddUserExtension = new Telerik.WinControls.UI.RadTextBox();
            _txtAddUserExtension.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAddUserExtension_KeyPress);
            _btnAddUserExtension = new Telerik.WinControls.UI.RadButton();
            _btnAddUserExtension.Click += new EventHandler(btnAddUserExtension_Click);
            ((System.ComponentModel.ISupportInitialize)btnMoveRight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnMoveLeft).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnMoveRightAll).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnMoveLeftAll).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtAddUserExtension).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnAddUserExtension).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // btnMoveRight
            // 
            btnMoveRight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnMoveRight.Font = new System.Drawing.Font("Verdana", 10f);
            btnMoveRight.Image = (System.Drawing.Image)resources.GetObject("btnMoveRight.Image");
            btnMoveRight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnMoveRight.Location = new System.Drawing.Point(402, 28);
            btnMoveRight.Margin = new System.Windows.Forms.Padding(5);
            btnMoveRight.Name = "btnMoveRight";
            btnMoveRight.Size = new System.Drawing.Size(50, 36);
            btnMoveRight.TabIndex = 1;
            btnMoveRight.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnMoveLeft
            // 
            btnMoveLeft.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnMoveLeft.Font = new System.Drawing.Font("Verdana", 10f);
            btnMoveLeft.Image = (System.Drawing.Image)resources.GetObject("btnMoveLeft.Image");
            btnMoveLeft.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnMoveLeft.Location = new System.Drawing.Point(402, 74);
            btnMoveLeft.Margin = new System.Windows.Forms.Padding(5);
            btnMoveLeft.Name = "btnMoveLeft";
            btnMoveLeft.Size = new System.Drawing.Size(50, 36);
            btnMoveLeft.TabIndex = 2;
            // 
            // btnMoveRightAll
            // 
            btnMoveRightAll.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnMoveRightAll.Font = new System.Drawing.Font("Verdana", 10f);
            btnMoveRightAll.Image = (System.Drawing.Image)resources.GetObject("btnMoveRightAll.Image");
            btnMoveRightAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnMoveRightAll.Location = new System.Drawing.Point(402, 118);
            btnMoveRightAll.Name = "btnMoveRightAll";
            btnMoveRightAll.Size = new System.Drawing.Size(50, 36);
            btnMoveRightAll.TabIndex = 3;
            // 
            // btnMoveLeftAll
            // 
            btnMoveLeftAll.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            btnMoveLeftAll.Font = new System.Drawing.Font("Verdana", 10f);
            btnMoveLeftAll.Image = (System.Drawing.Image)resources.GetObject("btnMoveLeftAll.Image");
            btnMoveLeftAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnMoveLeftAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnMoveLeftAll.Location = new System.Drawing.Point(402, 162);
            btnMoveLeftAll.Margin = new System.Windows.Forms.Padding(5);
            btnMoveLeftAll.Name = "btnMoveLeftAll";
            btnMoveLeftAll.Size = new System.Drawing.Size(50, 36);
            btnMoveLeftAll.TabIndex = 4;
            btnMoveLeftAll.Text = "RadButton4";
            // 
            // btnOK
            // 
            btnOK.Font = new System.Drawing.Font("Verdana", 10f);
            btnOK.Location = new System.Drawing.Point(458, 263);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(185, 24);
            btnOK.TabIndex = 6;
            btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Font = new System.Drawing.Font("Verdana", 10f);
            btnCancel.Location = new System.Drawing.Point(648, 263);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(185, 24);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            // 
            // lstAvailableFilters
            // 
            lstAvailableFilters.Font = new System.Drawing.Font("Verdana", 10f);
            lstAvailableFilters.FormattingEnabled = true;
            lstAvailableFilters.HorizontalScrollbar = true;
            lstAvailableFilters.ItemHeight = 20;
            lstAvailableFilters.Location = new System.Drawing.Point(12, 15);
            lstAvailableFilters.Name = "lstAvailableFilters";
            lstAvailableFilters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lstAvailableFilters.Size = new System.Drawing.Size(382, 244);
            lstAvailableFilters.TabIndex = 8;
            // 
            // lstSelectedFilters
            // 
            lstSelectedFilters.Font = new System.Drawing.Font("Verdana", 10f);
            lstSelectedFilters.FormattingEnabled = true;
            lstSelectedFilters.HorizontalScrollbar = true;
            lstSelectedFilters.ItemHeight = 20;
            lstSelectedFilters.Location = new System.Drawing.Point(458, 15);
            lstSelectedFilters.Name = "lstSelectedFilters";
            lstSelectedFilters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            lstSelectedFilters.Size = new System.Drawing.Size(375, 244);
            lstSelectedFilters.TabIndex = 9;
            // 
            // txtAddUserExtension
            // 
            txtAddUserExtension.Font = new System.Drawing.Font("Verdana", 10f);
            txtAddUserExtension.Location = new System.Drawing.Point(12, 263);
            txtAddUserExtension.MaximumSize = new System.Drawing.Size(1000, 24);
            txtAddUserExtension.MinimumSize = new System.Drawing.Size(100, 24);
            txtAddUserExtension.Name = "txtAddUserExtension";
            // 
            // 
            // 
            txtAddUserExtension.RootElement.MaxSize = new System.Drawing.Size(1000, 24);
            txtAddUserExtension.RootElement.MinSize = new System.Drawing.Size(100, 24);
            txtAddUserExtension.Size = new System.Drawing.Size(208, 24);
            txtAddUserExtension.TabIndex = 10;
            // 
            // btnAddUserExtension
            // 
            btnAddUserExtension.Font = new System.Drawing.Font("Verdana", 10f);
            btnAddUserExtension.Location = new System.Drawing.Point(226, 263);
            btnAddUserExtension.Name = "btnAddUserExtension";
            btnAddUserExtension.Size = new System.Drawing.Size(168, 24);
            btnAddUserExtension.TabIndex = 11;
            btnAddUserExtension.Text = "Add custom extension";
            // 
            // FrmFileFilter
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(842, 290);
            Controls.Add(btnAddUserExtension);
            Controls.Add(txtAddUserExtension);
            Controls.Add(lstSelectedFilters);
            Controls.Add(lstAvailableFilters);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(btnMoveLeftAll);
            Controls.Add(btnMoveRightAll);
            Controls.Add(btnMoveLeft);
            Controls.Add(btnMoveRight);
            Font = new System.Drawing.Font("Verdana", 10f);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(850, 320);
            MinimumSize = new System.Drawing.Size(850, 320);
            Name = "FrmFileFilter";
            RootElement.ApplyShapeToControl = true;
            RootElement.MaxSize = new System.Drawing.Size(850, 320);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "FrmFileFilter";
            ((System.ComponentModel.ISupportInitialize)btnMoveRight).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnMoveLeft).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnMoveRightAll).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnMoveLeftAll).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtAddUserExtension).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnAddUserExtension).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
            PerformLayout();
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
                var withEventsField__btnMoveRight_Click = _btnMoveRight;
                if (withEventsField__btnMoveRight_Click is object)
                {
                    withEventsField__btnMoveRight_Click.Click -= btnMoveRightMultiSelect_Click;
                }

                _btnMoveRight = value;
                if (_btnMoveRight is object)
                {
                    _btnMoveRight.Click += btnMoveRightMultiSelect_Click;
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
                var withEventsField__btnMoveLeft_Click = _btnMoveLeft;
                if (withEventsField__btnMoveLeft_Click is object)
                {
                    withEventsField__btnMoveLeft_Click.Click -= btnMoveLeftMultiSelect_Click;
                }

                _btnMoveLeft = value;
                if (_btnMoveLeft is object)
                {
                    _btnMoveLeft.Click += btnMoveLeftMultiSelect_Click;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnMoveRightAll;

        internal virtual Telerik.WinControls.UI.RadButton btnMoveRightAll
        {
            get
            {
                return _btnMoveRightAll;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__btnMoveRightAll_Click = _btnMoveRightAll;
                if (withEventsField__btnMoveRightAll_Click is object)
                {
                    withEventsField__btnMoveRightAll_Click.Click -= btnMoveRightAll_Click;
                }

                _btnMoveRightAll = value;
                if (_btnMoveRightAll is object)
                {
                    _btnMoveRightAll.Click += btnMoveRightAll_Click;
                }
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
                var withEventsField__btnMoveLeftAll_Click = _btnMoveLeftAll;
                if (withEventsField__btnMoveLeftAll_Click is object)
                {
                    withEventsField__btnMoveLeftAll_Click.Click -= btnMoveLeftAll_Click;
                }

                _btnMoveLeftAll = value;
                if (_btnMoveLeftAll is object)
                {
                    _btnMoveLeftAll.Click += btnMoveLeftAll_Click;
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

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__btnOK_Click = _btnOK;
                if (withEventsField__btnOK_Click is object)
                {
                    withEventsField__btnOK_Click.Click -= btnOK_Click;
                }

                _btnOK = value;
                if (_btnOK is object)
                {
                    _btnOK.Click += btnOK_Click;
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

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__btnCancel_Click = _btnCancel;
                if (withEventsField__btnCancel_Click is object)
                {
                    withEventsField__btnCancel_Click.Click -= btnClose_Click;
                }

                _btnCancel = value;
                if (_btnCancel is object)
                {
                    _btnCancel.Click += btnClose_Click;
                }
            }
        }

        private System.Windows.Forms.ListBox _lstAvailableFilters;

        internal virtual System.Windows.Forms.ListBox lstAvailableFilters
        {
            get
            {
                return _lstAvailableFilters;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__lstAvailableFilters_DoubleClick = _lstAvailableFilters;
                if (withEventsField__lstAvailableFilters_DoubleClick is object)
                {
                    withEventsField__lstAvailableFilters_DoubleClick.DoubleClick -= lstAvailableFilters_DoubleClick;
                }

                _lstAvailableFilters = value;
                if (_lstAvailableFilters is object)
                {
                    _lstAvailableFilters.DoubleClick += lstAvailableFilters_DoubleClick;
                }
            }
        }

        private System.Windows.Forms.ListBox _lstSelectedFilters;

        internal virtual System.Windows.Forms.ListBox lstSelectedFilters
        {
            get
            {
                return _lstSelectedFilters;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__lstSelectedFilters_DoubleClick = _lstSelectedFilters;
                if (withEventsField__lstSelectedFilters_DoubleClick is object)
                {
                    withEventsField__lstSelectedFilters_DoubleClick.DoubleClick -= lstSelectedFilters_DoubleClick;
                }

                _lstSelectedFilters = value;
                if (_lstSelectedFilters is object)
                {
                    _lstSelectedFilters.DoubleClick += lstSelectedFilters_DoubleClick;
                }
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtAddUserExtension;

        internal virtual Telerik.WinControls.UI.RadTextBox txtAddUserExtension
        {
            get
            {
                return _txtAddUserExtension;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__txtAddUserExtension_KeyPress = _txtAddUserExtension;
                if (withEventsField__txtAddUserExtension_KeyPress is object)
                {
                    withEventsField__txtAddUserExtension_KeyPress.KeyPress -= txtAddUserExtension_KeyPress;
                }

                _txtAddUserExtension = value;
                if (_txtAddUserExtension is object)
                {
                    _txtAddUserExtension.KeyPress += txtAddUserExtension_KeyPress;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnAddUserExtension;

        internal virtual Telerik.WinControls.UI.RadButton btnAddUserExtension
        {
            get
            {
                return _btnAddUserExtension;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__btnAddUserExtension_Click = _btnAddUserExtension;
                if (withEventsField__btnAddUserExtension_Click is object)
                {
                    withEventsField__btnAddUserExtension_Click.Click -= btnAddUserExtension_Click;
                }

                _btnAddUserExtension = value;
                if (_btnAddUserExtension is object)
                {
                    _btnAddUserExtension.Click += btnAddUserExtension_Click;
                }
            }
        }
    }
}
