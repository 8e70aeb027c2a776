using Cynotia.ReplaceMagic.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Cynotia.ReplaceMagic
{
	[DesignerGenerated()]
	public partial class frmCalendar : Telerik.WinControls.UI.RadForm
	{
		public frmCalendar()
		{
			Load += new System.EventHandler(FrmCalendar_Load);
			InitializeComponent();
		}
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendar));
			calSelectDate = new Telerik.WinControls.UI.RadCalendar();
			btnSelectDate = new Telerik.WinControls.UI.RadButton();
			btnCancel = new Telerik.WinControls.UI.RadButton();
			((System.ComponentModel.ISupportInitialize)calSelectDate).BeginInit();
			((System.ComponentModel.ISupportInitialize)btnSelectDate).BeginInit();
			((System.ComponentModel.ISupportInitialize)btnCancel).BeginInit();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			SuspendLayout();
			//calSelectDate
			calSelectDate.Location = new System.Drawing.Point(12, 12);
			calSelectDate.Name = "calSelectDate";
			calSelectDate.Size = new System.Drawing.Size(268, 227);
			calSelectDate.TabIndex = 0;
			//btnSelectDate
			btnSelectDate.Font = new System.Drawing.Font("Verdana", 10f);
			btnSelectDate.Location = new System.Drawing.Point(13, 246);
			btnSelectDate.Name = "btnSelectDate";
			btnSelectDate.Size = new System.Drawing.Size(130, 24);
			btnSelectDate.TabIndex = 1;
			btnSelectDate.Text = "Select Date";
			//btnCancel
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Font = new System.Drawing.Font("Verdana", 10f);
			btnCancel.Location = new System.Drawing.Point(150, 246);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(130, 24);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Cancel";
			//frmCalendar
			AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 16.0f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(293, 284);
			Controls.Add(btnCancel);
			Controls.Add(btnSelectDate);
			Controls.Add(calSelectDate);
			Font = new System.Drawing.Font("Verdana", 10f);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MaximumSize = new System.Drawing.Size(301, 314);
			MinimumSize = new System.Drawing.Size(301, 314);
			Name = "frmCalendar";
			RootElement.ApplyShapeToControl = true;
			RootElement.MaxSize = new System.Drawing.Size(301, 314);
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Select Date";
			((System.ComponentModel.ISupportInitialize)calSelectDate).EndInit();
			((System.ComponentModel.ISupportInitialize)btnSelectDate).EndInit();
			((System.ComponentModel.ISupportInitialize)btnCancel).EndInit();
			((System.ComponentModel.ISupportInitialize)this).EndInit();
			ResumeLayout(false);
		}
		private Telerik.WinControls.UI.RadCalendar _calSelectDate;

		internal virtual Telerik.WinControls.UI.RadCalendar calSelectDate {
			get { return _calSelectDate; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler obj = calSelectDate_SelectionChanged;
				if (_calSelectDate != null) {
					_calSelectDate.SelectionChanged -= obj;
				}
				_calSelectDate = value;
				if (_calSelectDate != null) {
					_calSelectDate.SelectionChanged += obj;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _btnSelectDate;

		internal virtual Telerik.WinControls.UI.RadButton btnSelectDate {
			get { return _btnSelectDate; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler obj = RadButton5_Click;
				if (_btnSelectDate != null) {
					_btnSelectDate.Click -= obj;
				}
				_btnSelectDate = value;
				if (_btnSelectDate != null) {
					_btnSelectDate.Click += obj;
				}
			}
		}

		private Telerik.WinControls.UI.RadButton _btnCancel;

		internal virtual Telerik.WinControls.UI.RadButton btnCancel {
			get { return _btnCancel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				System.EventHandler obj = RadButton6_Click;
				if (_btnCancel != null) {
					_btnCancel.Click -= obj;
				}
				_btnCancel = value;
				if (_btnCancel != null) {
					_btnCancel.Click += obj;
				}
			}
		}
		static frmCalendar()
		{
			Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
		}
	}
}
