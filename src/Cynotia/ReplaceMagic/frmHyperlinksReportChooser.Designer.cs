using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Cynotia.ReplaceMagic.My;
using Cynotia.ReplaceMagic.My.Resources;

namespace Cynotia.ReplaceMagic
{
	[DesignerGenerated()]
	public partial class frmHyperlinksReportChooser : Telerik.WinControls.UI.RadForm
	{
		private IContainer components;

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
		private SaveFileDialog _commDlgOpen;

		[AccessedThroughProperty("pbExport")]
		private Telerik.WinControls.UI.RadProgressBar _pbExport;

		[AccessedThroughProperty("chkExportToHTML")]
		private Telerik.WinControls.UI.RadRadioButton _chkExportToHTML;

		[AccessedThroughProperty("chkExportToPDF")]
		private Telerik.WinControls.UI.RadRadioButton _chkExportToPDF;

		[AccessedThroughProperty("lblExportLocation")]
		private LinkLabel _lblExportLocation;
		static frmHyperlinksReportChooser()
		{
			Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
		}

		public frmHyperlinksReportChooser()
		{
			base.Activated += new System.EventHandler(frmReportViewSelector_Activated);
			base.Load += new System.EventHandler(frmHyperlinksReportChooser_Load);
			InitializeComponent();
		}

		[DebuggerNonUserCode()]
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

		private string ExportLocation;

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHyperlinksReportChooser));
			this.RadGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
			this.lblExportLocation = new System.Windows.Forms.LinkLabel();
			this.chkExportToHTML = new Telerik.WinControls.UI.RadRadioButton();
			this.chkExportToPDF = new Telerik.WinControls.UI.RadRadioButton();
			this.pbExport = new Telerik.WinControls.UI.RadProgressBar();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.btnSave = new Telerik.WinControls.UI.RadButton();
			this.chkExportToCSV = new Telerik.WinControls.UI.RadRadioButton();
			this.chkExportToExcel = new Telerik.WinControls.UI.RadRadioButton();
			this.commDlgOpen = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.RadGroupBox1)).BeginInit();
			this.RadGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkExportToHTML)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExportToPDF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbExport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExportToCSV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExportToExcel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// RadGroupBox1
			// 
			this.RadGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.RadGroupBox1.Controls.Add(this.lblExportLocation);
			this.RadGroupBox1.Controls.Add(this.chkExportToHTML);
			this.RadGroupBox1.Controls.Add(this.chkExportToPDF);
			this.RadGroupBox1.Controls.Add(this.pbExport);
			this.RadGroupBox1.Controls.Add(this.btnCancel);
			this.RadGroupBox1.Controls.Add(this.btnSave);
			this.RadGroupBox1.Controls.Add(this.chkExportToCSV);
			this.RadGroupBox1.Controls.Add(this.chkExportToExcel);
			this.RadGroupBox1.Font = new System.Drawing.Font("Verdana", 10F);
			this.RadGroupBox1.HeaderText = "Report View Selection";
			this.RadGroupBox1.Location = new System.Drawing.Point(3, 6);
			this.RadGroupBox1.Name = "RadGroupBox1";
			this.RadGroupBox1.Size = new System.Drawing.Size(472, 165);
			this.RadGroupBox1.TabIndex = 0;
			this.RadGroupBox1.Text = "Report View Selection";
			// 
			// lblExportLocation
			// 
			this.lblExportLocation.AutoSize = true;
			this.lblExportLocation.Font = new System.Drawing.Font("Verdana", 9F);
			this.lblExportLocation.Location = new System.Drawing.Point(125, 114);
			this.lblExportLocation.Name = "lblExportLocation";
			this.lblExportLocation.Size = new System.Drawing.Size(214, 18);
			this.lblExportLocation.TabIndex = 14;
			this.lblExportLocation.TabStop = true;
			this.lblExportLocation.Text = "Open export file (click here)";
			// 
			// chkExportToHTML
			// 
			this.chkExportToHTML.Font = new System.Drawing.Font("Verdana", 10F);
			this.chkExportToHTML.Location = new System.Drawing.Point(283, 55);
			this.chkExportToHTML.Name = "chkExportToHTML";
			this.chkExportToHTML.Size = new System.Drawing.Size(130, 20);
			this.chkExportToHTML.TabIndex = 9;
			this.chkExportToHTML.TabStop = false;
			this.chkExportToHTML.Text = "Export To HTML";
			// 
			// chkExportToPDF
			// 
			this.chkExportToPDF.Font = new System.Drawing.Font("Verdana", 10F);
			this.chkExportToPDF.Location = new System.Drawing.Point(283, 29);
			this.chkExportToPDF.Name = "chkExportToPDF";
			this.chkExportToPDF.Size = new System.Drawing.Size(116, 20);
			this.chkExportToPDF.TabIndex = 8;
			this.chkExportToPDF.TabStop = false;
			this.chkExportToPDF.Text = "Export to PDF";
			// 
			// pbExport
			// 
			this.pbExport.Font = new System.Drawing.Font("Verdana", 10F);
			this.pbExport.Location = new System.Drawing.Point(9, 135);
			this.pbExport.Name = "pbExport";
			this.pbExport.Size = new System.Drawing.Size(452, 23);
			this.pbExport.TabIndex = 7;
			this.pbExport.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 10F);
			this.btnCancel.Location = new System.Drawing.Point(246, 81);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(216, 24);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// btnSave
			// 
			this.btnSave.Font = new System.Drawing.Font("Verdana", 10F);
			this.btnSave.Location = new System.Drawing.Point(10, 81);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(230, 24);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "Save Selection";
			// 
			// chkExportToCSV
			// 
			this.chkExportToCSV.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkExportToCSV.Font = new System.Drawing.Font("Verdana", 10F);
			this.chkExportToCSV.Location = new System.Drawing.Point(9, 55);
			this.chkExportToCSV.Name = "chkExportToCSV";
			this.chkExportToCSV.Size = new System.Drawing.Size(118, 20);
			this.chkExportToCSV.TabIndex = 1;
			this.chkExportToCSV.Text = "Export to CSV";
			this.chkExportToCSV.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// chkExportToExcel
			// 
			this.chkExportToExcel.Font = new System.Drawing.Font("Verdana", 10F);
			this.chkExportToExcel.Location = new System.Drawing.Point(9, 29);
			this.chkExportToExcel.Name = "chkExportToExcel";
			this.chkExportToExcel.Size = new System.Drawing.Size(125, 20);
			this.chkExportToExcel.TabIndex = 0;
			this.chkExportToExcel.TabStop = false;
			this.chkExportToExcel.Text = "Export to Excel";
			// 
			// frmHyperlinksReportChooser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(477, 181);
			this.Controls.Add(this.RadGroupBox1);
			this.Font = new System.Drawing.Font("Verdana", 10F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(485, 211);
			this.MinimumSize = new System.Drawing.Size(485, 211);
			this.Name = "frmHyperlinksReportChooser";
			this.RootElement.ApplyShapeToControl = true;
			this.RootElement.MaxSize = new System.Drawing.Size(485, 211);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frmReportViewSelector";
			((System.ComponentModel.ISupportInitialize)(this.RadGroupBox1)).EndInit();
			this.RadGroupBox1.ResumeLayout(false);
			this.RadGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkExportToHTML)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExportToPDF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbExport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExportToCSV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExportToExcel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox1
		{
			get
			{
				return this._RadGroupBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._RadGroupBox1 = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToExcel
		{
			get
			{
				return this._chkExportToExcel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler handler = new Telerik.WinControls.UI.StateChangedEventHandler(this.chkExportToExcel_ToggleStateChanged);
				Telerik.WinControls.UI.RadRadioButton tempRadRadioButton = this._chkExportToExcel;
				if (tempRadRadioButton != null)
				{
					tempRadRadioButton.ToggleStateChanged -= handler;
				}
				this._chkExportToExcel = value;
				tempRadRadioButton = this._chkExportToExcel;
				if (tempRadRadioButton != null)
				{
					tempRadRadioButton.ToggleStateChanged += handler;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToCSV
		{
			get
			{
				return this._chkExportToCSV;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler handler = new Telerik.WinControls.UI.StateChangedEventHandler(this.chkExportToCSV_ToggleStateChanged);
				Telerik.WinControls.UI.RadRadioButton tempRadRadioButton = this._chkExportToCSV;
				if (tempRadRadioButton != null)
				{
					tempRadRadioButton.ToggleStateChanged -= handler;
				}
				this._chkExportToCSV = value;
				tempRadRadioButton = this._chkExportToCSV;
				if (tempRadRadioButton != null)
				{
					tempRadRadioButton.ToggleStateChanged += handler;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadButton btnSave
		{
			get
			{
				return this._btnSave;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new EventHandler(this.btnSave_Click);
				Telerik.WinControls.UI.RadButton tempRadButton = this._btnSave;
				if (tempRadButton != null)
				{
					tempRadButton.Click -= handler;
				}
				this._btnSave = value;
				tempRadButton = this._btnSave;
				if (tempRadButton != null)
				{
					tempRadButton.Click += handler;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadButton btnCancel
		{
			get
			{
				return this._btnCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler handler = new EventHandler(this.btnCancel_Click);
				Telerik.WinControls.UI.RadButton tempRadButton = this._btnCancel;
				if (tempRadButton != null)
				{
					tempRadButton.Click -= handler;
				}
				this._btnCancel = value;
				tempRadButton = this._btnCancel;
				if (tempRadButton != null)
				{
					tempRadButton.Click += handler;
				}
			}
		}

		internal virtual SaveFileDialog commDlgOpen
		{
			get
			{
				return this._commDlgOpen;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._commDlgOpen = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadProgressBar pbExport
		{
			get
			{
				return this._pbExport;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pbExport = value;
			}
		}

		internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToHTML
		{
			get
			{
				return this._chkExportToHTML;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler handler = new Telerik.WinControls.UI.StateChangedEventHandler(this.chkExportToHTML_ToggleStateChanged);
				Telerik.WinControls.UI.RadRadioButton tempRadRadioButton = this._chkExportToHTML;
				if (tempRadRadioButton != null)
				{
					tempRadRadioButton.ToggleStateChanged -= handler;
				}
				this._chkExportToHTML = value;
				tempRadRadioButton = this._chkExportToHTML;
				if (tempRadRadioButton != null)
				{
					tempRadRadioButton.ToggleStateChanged += handler;
				}
			}
		}

		internal virtual Telerik.WinControls.UI.RadRadioButton chkExportToPDF
		{
			get
			{
				return this._chkExportToPDF;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				Telerik.WinControls.UI.StateChangedEventHandler handler = new Telerik.WinControls.UI.StateChangedEventHandler(this.chkExportToPDF_ToggleStateChanged);
				Telerik.WinControls.UI.RadRadioButton tempRadRadioButton = this._chkExportToPDF;
				if (tempRadRadioButton != null)
				{
					tempRadRadioButton.ToggleStateChanged -= handler;
				}
				this._chkExportToPDF = value;
				tempRadRadioButton = this._chkExportToPDF;
				if (tempRadRadioButton != null)
				{
					tempRadRadioButton.ToggleStateChanged += handler;
				}
			}
		}

		internal virtual LinkLabel lblExportLocation
		{
			get
			{
				return this._lblExportLocation;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				LinkLabelLinkClickedEventHandler handler = new LinkLabelLinkClickedEventHandler(this.lblExportLocation_LinkClicked);
				LinkLabel tempLinkLabel = this._lblExportLocation;
				if (tempLinkLabel != null)
				{
					tempLinkLabel.LinkClicked -= handler;
				}
				this._lblExportLocation = value;
				tempLinkLabel = this._lblExportLocation;
				if (tempLinkLabel != null)
				{
					tempLinkLabel.LinkClicked += handler;
				}
			}
		}
	}
}
