using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Export.HTML;
using Cynotia.ReplaceMagic.My;

namespace Cynotia.ReplaceMagic
{
	[DesignerGenerated()]
	public partial class frmTablesReportChooser : RadForm
	{
		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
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

		static frmTablesReportChooser()
		{
			Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
		}

		public frmTablesReportChooser() : base()
		{
			Activated += new System.EventHandler(frmReportViewSelector_Activated);
			Load += new System.EventHandler(FrmHyperlinksReportChooser_Load);
			InitializeComponent();
		}

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTablesReportChooser));
			this.RadGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
			this.chkExportToHTML = new Telerik.WinControls.UI.RadRadioButton();
			this.chkExportToPDF = new Telerik.WinControls.UI.RadRadioButton();
			this.pbExport = new Telerik.WinControls.UI.RadProgressBar();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.btnSave = new Telerik.WinControls.UI.RadButton();
			this.chkExportToCSV = new Telerik.WinControls.UI.RadRadioButton();
			this.chkExportToExcel = new Telerik.WinControls.UI.RadRadioButton();
			this.commDlgOpen = new System.Windows.Forms.SaveFileDialog();
			this.lblExportLocation = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)this.RadGroupBox1).BeginInit();
			this.RadGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.chkExportToHTML).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.chkExportToPDF).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pbExport).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.btnCancel).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.btnSave).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.chkExportToCSV).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.chkExportToExcel).BeginInit();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			this.SuspendLayout();
			// 
			// RadGroupBox1
			// 
			this.RadGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.RadGroupBox1.Controls.Add(this.chkExportToHTML);
			this.RadGroupBox1.Controls.Add(this.chkExportToPDF);
			this.RadGroupBox1.Controls.Add(this.pbExport);
			this.RadGroupBox1.Controls.Add(this.btnCancel);
			this.RadGroupBox1.Controls.Add(this.btnSave);
			this.RadGroupBox1.Controls.Add(this.chkExportToCSV);
			this.RadGroupBox1.Controls.Add(this.chkExportToExcel);
			this.RadGroupBox1.Font = new System.Drawing.Font("Verdana", 10f);
			this.RadGroupBox1.HeaderText = "Report View Selection";
			this.RadGroupBox1.Location = new System.Drawing.Point(3, 6);
			this.RadGroupBox1.Name = "RadGroupBox1";
			this.RadGroupBox1.Size = new System.Drawing.Size(472, 165);
			this.RadGroupBox1.TabIndex = 0;
			this.RadGroupBox1.Text = "Report View Selection";
			// 
			// chkExportToHTML
			// 
			this.chkExportToHTML.Font = new System.Drawing.Font("Verdana", 10f);
			this.chkExportToHTML.Location = new System.Drawing.Point(283, 55);
			this.chkExportToHTML.Name = "chkExportToHTML";
			this.chkExportToHTML.Size = new System.Drawing.Size(130, 20);
			this.chkExportToHTML.TabIndex = 9;
			this.chkExportToHTML.TabStop = false;
			this.chkExportToHTML.Text = "Export To HTML";
			// 
			// chkExportToPDF
			// 
			this.chkExportToPDF.Font = new System.Drawing.Font("Verdana", 10f);
			this.chkExportToPDF.Location = new System.Drawing.Point(283, 29);
			this.chkExportToPDF.Name = "chkExportToPDF";
			this.chkExportToPDF.Size = new System.Drawing.Size(116, 20);
			this.chkExportToPDF.TabIndex = 8;
			this.chkExportToPDF.TabStop = false;
			this.chkExportToPDF.Text = "Export to PDF";
			// 
			// pbExport
			// 
			this.pbExport.Font = new System.Drawing.Font("Verdana", 10f);
			this.pbExport.Location = new System.Drawing.Point(9, 135);
			this.pbExport.Name = "pbExport";
			this.pbExport.Size = new System.Drawing.Size(452, 23);
			this.pbExport.TabIndex = 7;
			this.pbExport.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 10f);
			this.btnCancel.Location = new System.Drawing.Point(246, 81);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(216, 24);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// btnSave
			// 
			this.btnSave.Font = new System.Drawing.Font("Verdana", 10f);
			this.btnSave.Location = new System.Drawing.Point(10, 81);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(230, 24);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "Save Selection";
			// 
			// chkExportToCSV
			// 
			this.chkExportToCSV.CheckState = CheckState.Checked;
			this.chkExportToCSV.Font = new System.Drawing.Font("Verdana", 10f);
			this.chkExportToCSV.Location = new System.Drawing.Point(9, 55);
			this.chkExportToCSV.Name = "chkExportToCSV";
			this.chkExportToCSV.Size = new System.Drawing.Size(118, 20);
			this.chkExportToCSV.TabIndex = 1;
			this.chkExportToCSV.Text = "Export to CSV";
			this.chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// chkExportToExcel
			// 
			this.chkExportToExcel.Font = new System.Drawing.Font("Verdana", 10f);
			this.chkExportToExcel.Location = new System.Drawing.Point(9, 29);
			this.chkExportToExcel.Name = "chkExportToExcel";
			this.chkExportToExcel.Size = new System.Drawing.Size(125, 20);
			this.chkExportToExcel.TabIndex = 0;
			this.chkExportToExcel.TabStop = false;
			this.chkExportToExcel.Text = "Export to Excel";
			// 
			// lblExportLocation
			// 
			this.lblExportLocation.AutoSize = true;
			this.lblExportLocation.Font = new System.Drawing.Font("Verdana", 9f);
			this.lblExportLocation.Location = new System.Drawing.Point(128, 120);
			this.lblExportLocation.MaximumSize = new System.Drawing.Size(485, 211);
			this.lblExportLocation.Name = "lblExportLocation";
			this.lblExportLocation.Size = new System.Drawing.Size(214, 18);
			this.lblExportLocation.TabIndex = 14;
			this.lblExportLocation.TabStop = true;
			this.lblExportLocation.Text = "Open export file (click here)";
			// 
			// frmTablesReportChooser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(477, 181);
			this.Controls.Add(this.lblExportLocation);
			this.Controls.Add(this.RadGroupBox1);
			this.Font = new System.Drawing.Font("Verdana", 10f);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(485, 211);
			this.MinimumSize = new System.Drawing.Size(485, 211);
			this.Name = "frmTablesReportChooser";
			this.RootElement.ApplyShapeToControl = true;
			this.RootElement.MaxSize = new System.Drawing.Size(485, 211);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmReportViewSelector";
			((System.ComponentModel.ISupportInitialize)this.RadGroupBox1).EndInit();
			this.RadGroupBox1.ResumeLayout(false);
			this.RadGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.chkExportToHTML).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkExportToPDF).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pbExport).EndInit();
			((System.ComponentModel.ISupportInitialize)this.btnCancel).EndInit();
			((System.ComponentModel.ISupportInitialize)this.btnSave).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkExportToCSV).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkExportToExcel).EndInit();
			((System.ComponentModel.ISupportInitialize)this).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal virtual RadGroupBox RadGroupBox1
		{
			get => _RadGroupBox1;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set => _RadGroupBox1 = value;
		}

		private RadGroupBox _RadGroupBox1;

		internal virtual RadRadioButton chkExportToExcel
		{
			get => _chkExportToExcel;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				StateChangedEventHandler handler = chkExportToExcel_ToggleStateChanged;
				if (_chkExportToExcel != null)
				{
					_chkExportToExcel.ToggleStateChanged -= handler;
				}

				_chkExportToExcel = value;
				if (_chkExportToExcel != null)
				{
					_chkExportToExcel.ToggleStateChanged += handler;
				}
			}
		}

		private RadRadioButton _chkExportToExcel;

		internal virtual RadRadioButton chkExportToCSV
		{
			get => _chkExportToCSV;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				StateChangedEventHandler handler = chkExportToCSV_ToggleStateChanged;
				if (_chkExportToCSV != null)
				{
					_chkExportToCSV.ToggleStateChanged -= handler;
				}

				_chkExportToCSV = value;
				if (_chkExportToCSV != null)
				{
					_chkExportToCSV.ToggleStateChanged += handler;
				}
			}
		}

		private RadRadioButton _chkExportToCSV;

		internal virtual RadButton btnSave
		{
			get => _btnSave;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = btnSave_Click;
				if (_btnSave != null)
				{
					_btnSave.Click -= handler;
				}

				_btnSave = value;
				if (_btnSave != null)
				{
					_btnSave.Click += handler;
				}
			}
		}

		private RadButton _btnSave;

		internal virtual RadButton btnCancel
		{
			get => _btnCancel;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = btnCancel_Click;
				if (_btnCancel != null)
				{
					_btnCancel.Click -= handler;
				}

				_btnCancel = value;
				if (_btnCancel != null)
				{
					_btnCancel.Click += handler;
				}
			}
		}

		private RadButton _btnCancel;

		internal virtual SaveFileDialog commDlgOpen
		{
			get => _commDlgOpen;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set => _commDlgOpen = value;
		}

		private SaveFileDialog _commDlgOpen;

		internal virtual RadProgressBar pbExport
		{
			get => _pbExport;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set => _pbExport = value;
		}

		private RadProgressBar _pbExport;

		internal virtual RadRadioButton chkExportToHTML
		{
			get => _chkExportToHTML;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				StateChangedEventHandler handler = chkExportToHTML_ToggleStateChanged;
				if (_chkExportToHTML != null)
				{
					_chkExportToHTML.ToggleStateChanged -= handler;
				}

				_chkExportToHTML = value;
				if (_chkExportToHTML != null)
				{
					_chkExportToHTML.ToggleStateChanged += handler;
				}
			}
		}

		private RadRadioButton _chkExportToHTML;

		internal virtual RadRadioButton chkExportToPDF
		{
			get => _chkExportToPDF;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				StateChangedEventHandler handler = chkExportToPDF_ToggleStateChanged;
				if (_chkExportToPDF != null)
				{
					_chkExportToPDF.ToggleStateChanged -= handler;
				}

				_chkExportToPDF = value;
				if (_chkExportToPDF != null)
				{
					_chkExportToPDF.ToggleStateChanged += handler;
				}
			}
		}

		private RadRadioButton _chkExportToPDF;

		internal virtual LinkLabel lblExportLocation
		{
			get => _lblExportLocation;

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				LinkLabelLinkClickedEventHandler handler = lblExportLocation_LinkClicked;
				if (_lblExportLocation != null)
				{
					_lblExportLocation.LinkClicked -= handler;
				}

				_lblExportLocation = value;
				if (_lblExportLocation != null)
				{
					_lblExportLocation.LinkClicked += handler;
				}
			}
		}

		private LinkLabel _lblExportLocation;
	}
}
