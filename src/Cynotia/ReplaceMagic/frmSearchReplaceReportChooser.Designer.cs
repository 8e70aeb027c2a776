using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace Cynotia.ReplaceMagic
{
	public partial class frmSearchReplaceReportChooser : Telerik.WinControls.UI.RadForm
	{

		//Form overrides dispose to clean up the component list.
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

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		[AccessedThroughProperty("RadGroupBox1")]
		private Telerik.WinControls.UI.RadGroupBox _RadGroupBox1;
		[AccessedThroughProperty("chkExportToExcel")]
		private Telerik.WinControls.UI.RadRadioButton _chkExportToExcel;
		[AccessedThroughProperty("chkExportToCSV")]
		private Telerik.WinControls.UI.RadRadioButton _chkExportToCSV;
		[AccessedThroughProperty("btnSave")]
		private Telerik.WinControls.UI.RadButton _btnSave;
		[AccessedThroughProperty("btnCancel")]
		private Telerik.WinControls.UI.RadButton _btnCancel;
		[AccessedThroughProperty("commDlgOpen")]
		private System.Windows.Forms.SaveFileDialog _commDlgOpen;
		[AccessedThroughProperty("pbExport")]
		private Telerik.WinControls.UI.RadProgressBar _pbExport;
		[AccessedThroughProperty("chkExportToHTML")]
		private Telerik.WinControls.UI.RadRadioButton _chkExportToHTML;
		[AccessedThroughProperty("chkExportToPDF")]
		private Telerik.WinControls.UI.RadRadioButton _chkExportToPDF;
		[AccessedThroughProperty("lblExportLocation")]
		private System.Windows.Forms.LinkLabel _lblExportLocation;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchReplaceReportChooser));
			RadGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
			lblExportLocation = new System.Windows.Forms.LinkLabel();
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
			RadGroupBox1.Font = new System.Drawing.Font("Verdana", (float)(10.0f));
			RadGroupBox1.HeaderText = "Report View Selection";
			RadGroupBox1.Location = new System.Drawing.Point(3, 6);
			RadGroupBox1.Name = "RadGroupBox1";
			RadGroupBox1.Size = new System.Drawing.Size(472, 165);
			RadGroupBox1.TabIndex = 0;
			RadGroupBox1.Text = "Report View Selection";
			// 
			// lblExportLocation
			// 
			lblExportLocation.AutoSize = true;
			lblExportLocation.Font = new System.Drawing.Font("Verdana", (float)(9.0f));
			lblExportLocation.Location = new System.Drawing.Point(125, 114);
			lblExportLocation.Name = "lblExportLocation";
			lblExportLocation.Size = new System.Drawing.Size(214, 18);
			lblExportLocation.TabIndex = 14;
			lblExportLocation.TabStop = true;
			lblExportLocation.Text = "Open export file (click here)";
			// 
			// chkExportToHTML
			// 
			chkExportToHTML.Font = new System.Drawing.Font("Verdana", (float)(10.0f));
			chkExportToHTML.Location = new System.Drawing.Point(283, 55);
			chkExportToHTML.Name = "chkExportToHTML";
			chkExportToHTML.Size = new System.Drawing.Size(130, 20);
			chkExportToHTML.TabIndex = 9;
			chkExportToHTML.TabStop = false;
			chkExportToHTML.Text = "Export To HTML";
			// 
			// chkExportToPDF
			// 
			chkExportToPDF.Font = new System.Drawing.Font("Verdana", (float)(10.0f));
			chkExportToPDF.Location = new System.Drawing.Point(283, 29);
			chkExportToPDF.Name = "chkExportToPDF";
			chkExportToPDF.Size = new System.Drawing.Size(116, 20);
			chkExportToPDF.TabIndex = 8;
			chkExportToPDF.TabStop = false;
			chkExportToPDF.Text = "Export to PDF";
			// 
			// pbExport
			// 
			pbExport.Font = new System.Drawing.Font("Verdana", (float)(10.0f));
			pbExport.Location = new System.Drawing.Point(9, 135);
			pbExport.Name = "pbExport";
			pbExport.Size = new System.Drawing.Size(452, 23);
			pbExport.TabIndex = 7;
			pbExport.Visible = false;
			// 
			// btnCancel
			// 
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Font = new System.Drawing.Font("Verdana", (float)(10.0f));
			btnCancel.Location = new System.Drawing.Point(246, 81);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(216, 24);
			btnCancel.TabIndex = 6;
			btnCancel.Text = "Cancel";
			// 
			// btnSave
			// 
			btnSave.Font = new System.Drawing.Font("Verdana", (float)(10.0f));
			btnSave.Location = new System.Drawing.Point(10, 81);
			btnSave.Name = "btnSave";
			btnSave.Size = new System.Drawing.Size(230, 24);
			btnSave.TabIndex = 5;
			btnSave.Text = "Save Selection";
			// 
			// chkExportToCSV
			// 
			chkExportToCSV.CheckState = System.Windows.Forms.CheckState.Checked;
			chkExportToCSV.Font = new System.Drawing.Font("Verdana", (float)(10.0f));
			chkExportToCSV.Location = new System.Drawing.Point(9, 55);
			chkExportToCSV.Name = "chkExportToCSV";
			chkExportToCSV.Size = new System.Drawing.Size(118, 20);
			chkExportToCSV.TabIndex = 1;
			chkExportToCSV.Text = "Export to CSV";
			chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// chkExportToExcel
			// 
			chkExportToExcel.Font = new System.Drawing.Font("Verdana", (float)(10.0f));
			chkExportToExcel.Location = new System.Drawing.Point(9, 29);
			chkExportToExcel.Name = "chkExportToExcel";
			chkExportToExcel.Size = new System.Drawing.Size(125, 20);
			chkExportToExcel.TabIndex = 0;
			chkExportToExcel.TabStop = false;
			chkExportToExcel.Text = "Export to Excel";
			// 
			// frmSearchReplaceReportChooser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 16.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(477, 181);
			Controls.Add(RadGroupBox1);
			Font = new System.Drawing.Font("Verdana", (float)(10.0f));
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MaximumSize = new System.Drawing.Size(485, 211);
			MinimumSize = new System.Drawing.Size(485, 211);
			Name = "frmSearchReplaceReportChooser";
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
		internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox1
		{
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

		internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToExcel
		{
			get
			{
				return _chkExportToExcel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkExportToExcel_ToggleStateChanged);
				var _chkExportToExcel_1 = _chkExportToExcel;
				if (_chkExportToExcel_1 is not null)
				{
					_chkExportToExcel_1.ToggleStateChanged -= value1;
				}

				_chkExportToExcel = value;
				_chkExportToExcel_1 = _chkExportToExcel;
				if (_chkExportToExcel_1 is not null)
				{
					_chkExportToExcel_1.ToggleStateChanged += value1;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToCSV
		{
			get
			{
				return _chkExportToCSV;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkExportToCSV_ToggleStateChanged);
				var _chkExportToCSV_1 = _chkExportToCSV;
				if (_chkExportToCSV_1 is not null)
				{
					_chkExportToCSV_1.ToggleStateChanged -= value1;
				}

				_chkExportToCSV = value;
				_chkExportToCSV_1 = _chkExportToCSV;
				if (_chkExportToCSV_1 is not null)
				{
					_chkExportToCSV_1.ToggleStateChanged += value1;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadButton btnSave
		{
			get
			{
				return _btnSave;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value1 = new EventHandler(btnSave_Click);
				var _btnSave_1 = _btnSave;
				if (_btnSave_1 is not null)
				{
					_btnSave_1.Click -= value1;
				}

				_btnSave = value;
				_btnSave_1 = _btnSave;
				if (_btnSave_1 is not null)
				{
					_btnSave_1.Click += value1;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadButton btnCancel
		{
			get
			{
				return _btnCancel;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value1 = new EventHandler(btnCancel_Click);
				var _btnCancel_1 = _btnCancel;
				if (_btnCancel_1 is not null)
				{
					_btnCancel_1.Click -= value1;
				}

				_btnCancel = value;
				_btnCancel_1 = _btnCancel;
				if (_btnCancel_1 is not null)
				{
					_btnCancel_1.Click += value1;
				}
			}
		}

		internal virtual System.Windows.Forms.SaveFileDialog commDlgOpen
		{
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

		internal virtual Telerik.WinControls.UI.RadProgressBar pbExport
		{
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

		internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToHTML
		{
			get
			{
				return _chkExportToHTML;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkExportToHTML_ToggleStateChanged);
				var _chkExportToHTML_1 = _chkExportToHTML;
				if (_chkExportToHTML_1 is not null)
				{
					_chkExportToHTML_1.ToggleStateChanged -= value1;
				}

				_chkExportToHTML = value;
				_chkExportToHTML_1 = _chkExportToHTML;
				if (_chkExportToHTML_1 is not null)
				{
					_chkExportToHTML_1.ToggleStateChanged += value1;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToPDF
		{
			get
			{
				return _chkExportToPDF;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkExportToPDF_ToggleStateChanged);
				var _chkExportToPDF_1 = _chkExportToPDF;
				if (_chkExportToPDF_1 is not null)
				{
					_chkExportToPDF_1.ToggleStateChanged -= value1;
				}

				_chkExportToPDF = value;
				_chkExportToPDF_1 = _chkExportToPDF;
				if (_chkExportToPDF_1 is not null)
				{
					_chkExportToPDF_1.ToggleStateChanged += value1;
				}
			}
		}

		internal virtual System.Windows.Forms.LinkLabel lblExportLocation
		{
			get
			{
				return _lblExportLocation;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				LinkLabelLinkClickedEventHandler value1 = new LinkLabelLinkClickedEventHandler(lblExportLocation_LinkClicked);
				var _lblExportLocation_1 = _lblExportLocation;
				if (_lblExportLocation_1 is not null)
				{
					_lblExportLocation_1.LinkClicked -= value1;
				}

				_lblExportLocation = value;
				_lblExportLocation_1 = _lblExportLocation;
				if (_lblExportLocation_1 is not null)
				{
					_lblExportLocation_1.LinkClicked += value1;
				}
			}
		}
	}
}
