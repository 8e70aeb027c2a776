using System;
using System.Drawing;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Cynotia.ReplaceMagic
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmReportViewSelector : Telerik.WinControls.UI.RadForm
    {
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportViewSelector));
            RadGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            lblExportLocation = new LinkLabel();
            chkDetailedExportSplit = new Telerik.WinControls.UI.RadCheckBox();
            chkDetailedExportMerged = new Telerik.WinControls.UI.RadCheckBox();
            chkPrepareImportFiles = new Telerik.WinControls.UI.RadCheckBox();
            chkExportToHTML = new Telerik.WinControls.UI.RadRadioButton();
            chkExportToPDF = new Telerik.WinControls.UI.RadRadioButton();
            pbExport = new Telerik.WinControls.UI.RadProgressBar();
            btnCancel = new Telerik.WinControls.UI.RadButton();
            btnSave = new Telerik.WinControls.UI.RadButton();
            chkExportToCSV = new Telerik.WinControls.UI.RadRadioButton();
            chkExportToExcel = new Telerik.WinControls.UI.RadRadioButton();
            commDlgOpen = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)RadGroupBox1).BeginInit();
            RadGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkDetailedExportSplit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkDetailedExportMerged).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkPrepareImportFiles).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToHTML).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToPDF).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbExport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnSave).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToCSV).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToExcel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            (this).SuspendLayout();
            // 
            // RadGroupBox1
            // 
            RadGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            RadGroupBox1.Controls.Add(lblExportLocation);
            RadGroupBox1.Controls.Add(chkDetailedExportSplit);
            RadGroupBox1.Controls.Add(chkDetailedExportMerged);
            RadGroupBox1.Controls.Add(chkPrepareImportFiles);
            RadGroupBox1.Controls.Add(chkExportToHTML);
            RadGroupBox1.Controls.Add(chkExportToPDF);
            RadGroupBox1.Controls.Add(pbExport);
            RadGroupBox1.Controls.Add(btnCancel);
            RadGroupBox1.Controls.Add(btnSave);
            RadGroupBox1.Controls.Add(chkExportToCSV);
            RadGroupBox1.Controls.Add(chkExportToExcel);
            RadGroupBox1.Font = new Font("Verdana", 10.0F);
            RadGroupBox1.HeaderText = "Report View Selection";
            RadGroupBox1.Location = new Point(3, 6);
            RadGroupBox1.Name = "RadGroupBox1";
            RadGroupBox1.Size = new Size(496, 253);
            RadGroupBox1.TabIndex = 0;
            RadGroupBox1.Text = "Report View Selection";
            // 
            // lblExportLocation
            // 
            lblExportLocation.AutoSize = true;
            lblExportLocation.Font = new Font("Verdana", 9.0F);
            lblExportLocation.Location = new Point(135, 208);
            lblExportLocation.Name = "lblExportLocation";
            lblExportLocation.Size = new Size(214, 18);
            lblExportLocation.TabIndex = 13;
            lblExportLocation.TabStop = true;
            lblExportLocation.Text = "Open export file (click here)";
            // 
            // chkDetailedExportSplit
            // 
            chkDetailedExportSplit.Font = new Font("Verdana", 9.0F);
            chkDetailedExportSplit.Location = new Point(10, 122);
            chkDetailedExportSplit.Name = "chkDetailedExportSplit";
            chkDetailedExportSplit.Size = new Size(385, 18);
            chkDetailedExportSplit.TabIndex = 12;
            chkDetailedExportSplit.Text = "Single export file (all scan results split on different sheets)";
            // 
            // chkDetailedExportMerged
            // 
            chkDetailedExportMerged.Font = new Font("Verdana", 9.0F);
            chkDetailedExportMerged.Location = new Point(10, 146);
            chkDetailedExportMerged.Name = "chkDetailedExportMerged";
            chkDetailedExportMerged.Size = new Size(348, 18);
            chkDetailedExportMerged.TabIndex = 11;
            chkDetailedExportMerged.Text = "Single export file (scan results merged in one sheet)";
            // 
            // chkPrepareImportFiles
            // 
            chkPrepareImportFiles.Font = new Font("Verdana", 9.0F);
            chkPrepareImportFiles.Location = new Point(10, 96);
            chkPrepareImportFiles.Name = "chkPrepareImportFiles";
            chkPrepareImportFiles.Size = new Size(322, 18);
            chkPrepareImportFiles.TabIndex = 10;
            chkPrepareImportFiles.Text = "Make export for \"Import files\" (only CSV export)";
            // 
            // chkExportToHTML
            // 
            chkExportToHTML.Font = new Font("Verdana", 10.0F);
            chkExportToHTML.Location = new Point(293, 55);
            chkExportToHTML.Name = "chkExportToHTML";
            chkExportToHTML.Size = new Size(130, 20);
            chkExportToHTML.TabIndex = 9;
            chkExportToHTML.TabStop = false;
            chkExportToHTML.Text = "Export To HTML";
            // 
            // chkExportToPDF
            // 
            chkExportToPDF.Font = new Font("Verdana", 10.0F);
            chkExportToPDF.Location = new Point(293, 29);
            chkExportToPDF.Name = "chkExportToPDF";
            chkExportToPDF.Size = new Size(116, 20);
            chkExportToPDF.TabIndex = 8;
            chkExportToPDF.TabStop = false;
            chkExportToPDF.Text = "Export to PDF";
            // 
            // pbExport
            // 
            pbExport.Font = new Font("Verdana", 10.0F);
            pbExport.Location = new Point(9, 223);
            pbExport.Name = "pbExport";
            pbExport.Size = new Size(473, 23);
            pbExport.TabIndex = 7;
            pbExport.Visible = false;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Font = new Font("Verdana", 10.0F);
            btnCancel.Location = new Point(242, 174);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(240, 24);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            // 
            // btnSave
            // 
            btnSave.Font = new Font("Verdana", 10.0F);
            btnSave.Location = new Point(10, 174);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(213, 24);
            btnSave.TabIndex = 5;
            btnSave.Text = "Save Selection";
            // 
            // chkExportToCSV
            // 
            chkExportToCSV.Font = new Font("Verdana", 10.0F);
            chkExportToCSV.Location = new Point(10, 55);
            chkExportToCSV.Name = "chkExportToCSV";
            chkExportToCSV.Size = new Size(118, 20);
            chkExportToCSV.TabIndex = 1;
            chkExportToCSV.TabStop = false;
            chkExportToCSV.Text = "Export to CSV";
            // 
            // chkExportToExcel
            // 
            chkExportToExcel.CheckState = CheckState.Checked;
            chkExportToExcel.Font = new Font("Verdana", 10.0F);
            chkExportToExcel.Location = new Point(9, 29);
            chkExportToExcel.Name = "chkExportToExcel";
            chkExportToExcel.Size = new Size(125, 20);
            chkExportToExcel.TabIndex = 0;
            chkExportToExcel.Text = "Export to Excel";
            chkExportToExcel.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // frmReportViewSelector
            // 
            AutoScaleDimensions = new SizeF(8.0F, 16.0F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(502, 264);
            Controls.Add(RadGroupBox1);
            Font = new Font("Verdana", 10.0F);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(510, 461);
            MinimumSize = new Size(310, 161);
            Name = "frmReportViewSelector";
            RootElement.ApplyShapeToControl = true;
            RootElement.MaxSize = new Size(510, 461);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmReportViewSelector";
            ((System.ComponentModel.ISupportInitialize)RadGroupBox1).EndInit();
            RadGroupBox1.ResumeLayout(false);
            RadGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)chkDetailedExportSplit).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkDetailedExportMerged).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkPrepareImportFiles).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToHTML).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToPDF).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbExport).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnSave).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToCSV).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkExportToExcel).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            (this).ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadGroupBox _RadGroupBox1;

        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _RadGroupBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadGroupBox1 = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _chkExportToExcel;

        internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToExcel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _chkExportToExcel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = chkExportToExcel_ToggleStateChanged;
                if (_chkExportToExcel is object)
                {
                    _chkExportToExcel.ToggleStateChanged -= handler;
                }

                _chkExportToExcel = value;
                if (_chkExportToExcel is object)
                {
                    _chkExportToExcel.ToggleStateChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _chkExportToCSV;

        internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToCSV
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _chkExportToCSV;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = chkExportToCSV_ToggleStateChanged;
                if (_chkExportToCSV is object)
                {
                    _chkExportToCSV.ToggleStateChanged -= handler;
                }

                _chkExportToCSV = value;
                if (_chkExportToCSV is object)
                {
                    _chkExportToCSV.ToggleStateChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnSave;

        internal virtual Telerik.WinControls.UI.RadButton btnSave
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnSave;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnSave_Click;
                if (_btnSave is object)
                {
                    _btnSave.Click -= handler;
                }

                _btnSave = value;
                if (_btnSave is object)
                {
                    _btnSave.Click += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnCancel;

        internal virtual Telerik.WinControls.UI.RadButton btnCancel
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _btnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnCancel_Click;
                if (_btnCancel is object)
                {
                    _btnCancel.Click -= handler;
                }

                _btnCancel = value;
                if (_btnCancel is object)
                {
                    _btnCancel.Click += handler;
                }
            }

        }

        private SaveFileDialog _commDlgOpen;

        internal virtual SaveFileDialog commDlgOpen
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _commDlgOpen;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _commDlgOpen = value;
            }
        }

        private Telerik.WinControls.UI.RadProgressBar _pbExport;

        internal virtual Telerik.WinControls.UI.RadProgressBar pbExport
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _pbExport;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbExport = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _chkExportToHTML;

        internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToHTML
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _chkExportToHTML;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = chkExportToHTML_ToggleStateChanged;
                if (_chkExportToHTML is object)
                {
                    _chkExportToHTML.ToggleStateChanged -= handler;
                }

                _chkExportToHTML = value;
                if (_chkExportToHTML is object)
                {
                    _chkExportToHTML.ToggleStateChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _chkExportToPDF;

        internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToPDF
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _chkExportToPDF;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = chkExportToPDF_ToggleStateChanged;
                if (_chkExportToPDF is object)
                {
                    _chkExportToPDF.ToggleStateChanged -= handler;
                }

                _chkExportToPDF = value;
                if (_chkExportToPDF is object)
                {
                    _chkExportToPDF.ToggleStateChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkPrepareImportFiles;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPrepareImportFiles
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _chkPrepareImportFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = chkPrepareImportFiles_ToggleStateChanged;
                if (_chkPrepareImportFiles is object)
                {
                    _chkPrepareImportFiles.ToggleStateChanged -= handler;
                }

                _chkPrepareImportFiles = value;
                if (_chkPrepareImportFiles is object)
                {
                    _chkPrepareImportFiles.ToggleStateChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkDetailedExportMerged;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkDetailedExportMerged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _chkDetailedExportMerged;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = chkDetailedExport_ToggleStateChanged;
                if (_chkDetailedExportMerged is object)
                {
                    _chkDetailedExportMerged.ToggleStateChanged -= handler;
                }

                _chkDetailedExportMerged = value;
                if (_chkDetailedExportMerged is object)
                {
                    _chkDetailedExportMerged.ToggleStateChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkDetailedExportSplit;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkDetailedExportSplit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _chkDetailedExportSplit;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = chkDetailedExportSplit_ToggleStateChanged;
                if (_chkDetailedExportSplit is object)
                {
                    _chkDetailedExportSplit.ToggleStateChanged -= handler;
                }

                _chkDetailedExportSplit = value;
                if (_chkDetailedExportSplit is object)
                {
                    _chkDetailedExportSplit.ToggleStateChanged += handler;
                }
            }
        }

        private LinkLabel _lblExportLocation;

        internal virtual LinkLabel lblExportLocation
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _lblExportLocation;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = lblExportLocation_LinkClicked;
                if (_lblExportLocation is object)
                {
                    _lblExportLocation.LinkClicked -= handler;
                }

                _lblExportLocation = value;
                if (_lblExportLocation is object)
                {
                    _lblExportLocation.LinkClicked += handler;
                }
            }
        }
    }
}
