using System;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated()]
    public partial class frmLinkSourcesReportChooser : Telerik.WinControls.UI.RadForm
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

        [System.Runtime.CompilerServices.AccessedThroughProperty("chkExportToExcel")]
        private Telerik.WinControls.UI.RadRadioButton _chkExportToExcel;
        [System.Runtime.CompilerServices.AccessedThroughProperty("chkExportToCSV")]
        private Telerik.WinControls.UI.RadRadioButton _chkExportToCSV;
        [System.Runtime.CompilerServices.AccessedThroughProperty("btnSave")]
        private Telerik.WinControls.UI.RadButton _btnSave;
        [System.Runtime.CompilerServices.AccessedThroughProperty("btnCancel")]
        private Telerik.WinControls.UI.RadButton _btnCancel;
        [System.Runtime.CompilerServices.AccessedThroughProperty("commDlgOpen")]
        private System.Windows.Forms.SaveFileDialog _commDlgOpen;
        [System.Runtime.CompilerServices.AccessedThroughProperty("pbExport")]
        private Telerik.WinControls.UI.RadProgressBar _pbExport;
        [System.Runtime.CompilerServices.AccessedThroughProperty("chkExportToHTML")]
        private Telerik.WinControls.UI.RadRadioButton _chkExportToHTML;
        [System.Runtime.CompilerServices.AccessedThroughProperty("chkExportToPDF")]
        private Telerik.WinControls.UI.RadRadioButton _chkExportToPDF;
        [System.Runtime.CompilerServices.AccessedThroughProperty("lblExportLocation")]
        private System.Windows.Forms.LinkLabel _lblExportLocation;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLinkSourcesReportChooser));
            RadGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            chkExportToHTML = new Telerik.WinControls.UI.RadRadioButton();
            chkExportToPDF = new Telerik.WinControls.UI.RadRadioButton();
            pbExport = new Telerik.WinControls.UI.RadProgressBar();
            btnCancel = new Telerik.WinControls.UI.RadButton();
            btnSave = new Telerik.WinControls.UI.RadButton();
            chkExportToCSV = new Telerik.WinControls.UI.RadRadioButton();
            chkExportToExcel = new Telerik.WinControls.UI.RadRadioButton();
            commDlgOpen = new System.Windows.Forms.SaveFileDialog();
            lblExportLocation = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)RadGroupBox1).BeginInit();
            RadGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkExportToHTML).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToPDF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbExport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnSave).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToCSV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToExcel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();

            // 
            // RadGroupBox1
            // 
            RadGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            RadGroupBox1.Controls.Add(lblExportLocation);
            RadGroupBox1.Controls.Add(chkExportToHTML);
            RadGroupBox1.Controls.Add(chkExportToPDF);
            RadGroupBox1.Controls.Add(pbExport);
            RadGroupBox1.Controls.Add(btnCancel);
            RadGroupBox1.Controls.Add(btnSave);
            RadGroupBox1.Controls.Add(chkExportToCSV);
            RadGroupBox1.Controls.Add(chkExportToExcel);
            RadGroupBox1.Font = new System.Drawing.Font("Verdana", 10.0f);
            RadGroupBox1.HeaderText = "Report View Selection";
            RadGroupBox1.Location = new System.Drawing.Point(3, 6);
            RadGroupBox1.Name = "RadGroupBox1";
            RadGroupBox1.Size = new System.Drawing.Size(472, 165);
            RadGroupBox1.TabIndex = 0;
            RadGroupBox1.Text = "Report View Selection";
            // 
            // chkExportToHTML
            // 
            chkExportToHTML.Font = new System.Drawing.Font("Verdana", 10.0f);
            chkExportToHTML.Location = new System.Drawing.Point(283, 55);
            chkExportToHTML.Name = "chkExportToHTML";
            chkExportToHTML.Size = new System.Drawing.Size(130, 20);
            chkExportToHTML.TabIndex = 9;
            chkExportToHTML.TabStop = false;
            chkExportToHTML.Text = "Export To HTML";
            // 
            // chkExportToPDF
            // 
            chkExportToPDF.Font = new System.Drawing.Font("Verdana", 10.0f);
            chkExportToPDF.Location = new System.Drawing.Point(283, 29);
            chkExportToPDF.Name = "chkExportToPDF";
            chkExportToPDF.Size = new System.Drawing.Size(116, 20);
            chkExportToPDF.TabIndex = 8;
            chkExportToPDF.TabStop = false;
            chkExportToPDF.Text = "Export to PDF";
            // 
            // pbExport
            // 
            pbExport.Font = new System.Drawing.Font("Verdana", 10.0f);
            pbExport.Location = new System.Drawing.Point(9, 135);
            pbExport.Name = "pbExport";
            pbExport.Size = new System.Drawing.Size(452, 23);
            pbExport.TabIndex = 7;
            pbExport.Visible = false;
            // 
            // btnCancel
            // 
            btnCancel.Font = new System.Drawing.Font("Verdana", 10.0f);
            btnCancel.Location = new System.Drawing.Point(246, 81);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(216, 24);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            // 
            // btnSave
            // 
            btnSave.Font = new System.Drawing.Font("Verdana", 10.0f);
            btnSave.Location = new System.Drawing.Point(10, 81);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(230, 24);
            btnSave.TabIndex = 5;
            btnSave.Text = "Save Selection";
            // 
            // chkExportToCSV
            // 
            chkExportToCSV.CheckState = System.Windows.Forms.CheckState.Checked;
            chkExportToCSV.Font = new System.Drawing.Font("Verdana", 10.0f);
            chkExportToCSV.Location = new System.Drawing.Point(9, 55);
            chkExportToCSV.Name = "chkExportToCSV";
            chkExportToCSV.Size = new System.Drawing.Size(118, 20);
            chkExportToCSV.TabIndex = 1;
            chkExportToCSV.Text = "Export to CSV";
            chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkExportToExcel
            // 
            chkExportToExcel.Font = new System.Drawing.Font("Verdana", 10.0f);
            chkExportToExcel.Location = new System.Drawing.Point(9, 29);
            chkExportToExcel.Name = "chkExportToExcel";
            chkExportToExcel.Size = new System.Drawing.Size(125, 20);
            chkExportToExcel.TabIndex = 0;
            chkExportToExcel.TabStop = false;
            chkExportToExcel.Text = "Export to Excel";
            // 
            // lblExportLocation
            // 
            lblExportLocation.AutoSize = true;
            lblExportLocation.Font = new System.Drawing.Font("Verdana", 9.0f);
            lblExportLocation.Location = new System.Drawing.Point(125, 114);
            lblExportLocation.Name = "lblExportLocation";
            lblExportLocation.Size = new System.Drawing.Size(214, 18);
            lblExportLocation.TabIndex = 14;
            lblExportLocation.TabStop = true;
            lblExportLocation.Text = "Open export file (click here)";

            // 
            // frmLinkSourcesReportChooser
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 16.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(477, 181);
            Controls.Add(RadGroupBox1);
            Font = new System.Drawing.Font("Verdana", 10.0f);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(485, 211);
            MinimumSize = new System.Drawing.Size(485, 211);
            Name = "frmLinkSourcesReportChooser";
            RootElement.ApplyShapeToControl = true;
            RootElement.MaxSize = new System.Drawing.Size(485, 211);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "frmReportViewSelector";
            ((System.ComponentModel.ISupportInitialize)RadGroupBox1).EndInit();
            RadGroupBox1.ResumeLayout(false);
            RadGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)chkExportToHTML).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToPDF).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbExport).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnSave).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToCSV).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToExcel).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox1 { get; set; }

        internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToExcel
        {
            get
            {
                return _chkExportToExcel;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler obj = chkExportToExcel_ToggleStateChanged;
                if (_chkExportToExcel is object)
                {
                    _chkExportToExcel.ToggleStateChanged -= obj;
                }

                _chkExportToExcel = value;
                if (_chkExportToExcel is object)
                {
                    _chkExportToExcel.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToCSV
        {
            get
            {
                return _chkExportToCSV;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler obj = chkExportToCSV_ToggleStateChanged;
                if (_chkExportToCSV is object)
                {
                    _chkExportToCSV.ToggleStateChanged -= obj;
                }

                _chkExportToCSV = value;
                if (_chkExportToCSV is object)
                {
                    _chkExportToCSV.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnSave
        {
            get
            {
                return _btnSave;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = btnSave_Click;
                if (_btnSave is object)
                {
                    _btnSave.Click -= obj;
                }

                _btnSave = value;
                if (_btnSave is object)
                {
                    _btnSave.Click += obj;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnCancel
        {
            get
            {
                return _btnCancel;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = btnCancel_Click;
                if (_btnCancel is object)
                {
                    _btnCancel.Click -= obj;
                }

                _btnCancel = value;
                if (_btnCancel is object)
                {
                    _btnCancel.Click += obj;
                }
            }
        }

        internal virtual System.Windows.Forms.SaveFileDialog commDlgOpen
        {
            get
            {
                return _commDlgOpen;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _commDlgOpen = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadProgressBar pbExport
        {
            get
            {
                return _pbExport;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pbExport = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToHTML
        {
            get
            {
                return _chkExportToHTML;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler obj = chkExportToHTML_ToggleStateChanged;
                if (_chkExportToHTML is object)
                {
                    _chkExportToHTML.ToggleStateChanged -= obj;
                }

                _chkExportToHTML = value;
                if (_chkExportToHTML is object)
                {
                    _chkExportToHTML.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToPDF
        {
            get
            {
                return _chkExportToPDF;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler obj = chkExportToPDF_ToggleStateChanged;
                if (_chkExportToPDF is object)
                {
                    _chkExportToPDF.ToggleStateChanged -= obj;
                }

                _chkExportToPDF = value;
                if (_chkExportToPDF is object)
                {
                    _chkExportToPDF.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual System.Windows.Forms.LinkLabel lblExportLocation
        {
            get
            {
                return _lblExportLocation;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.LinkLabelLinkClickedEventHandler obj = lblExportLocation_LinkClicked;
                if (_lblExportLocation is object)
                {
                    _lblExportLocation.LinkClicked -= obj;
                }

                _lblExportLocation = value;
                if (_lblExportLocation is object)
                {
                    _lblExportLocation.LinkClicked += obj;
                }
            }
        }
    }
}
