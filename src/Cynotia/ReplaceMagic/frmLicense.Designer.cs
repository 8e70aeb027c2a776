using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
	[DesignerGenerated()]
	public class FrmLicense : RadForm
	{
		private System.ComponentModel.IContainer components;
		[AccessedThroughProperty("lblName")]
		private RadLabel _lblName;

		internal virtual RadLabel lblName
		{
			get
			{
				return _lblName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblName = value;
			}
		}
		[AccessedThroughProperty("lblEmail")]
		private RadLabel _lblEmail;

		internal virtual RadLabel lblEmail
		{
			get
			{
				return _lblEmail;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblEmail = value;
			}
		}
		[AccessedThroughProperty("lblPurchaseID")]
		private RadLabel _lblPurchaseID;

		internal virtual RadLabel lblPurchaseID
		{
			get
			{
				return _lblPurchaseID;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblPurchaseID = value;
			}
		}
		[AccessedThroughProperty("lblProductID")]
		private RadLabel _lblProductID;

		internal virtual RadLabel lblProductID
		{
			get
			{
				return _lblProductID;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblProductID = value;
			}
		}
		[AccessedThroughProperty("lblRegistrationKey")]
		private RadLabel _lblRegistrationKey;

		internal virtual RadLabel lblRegistrationKey
		{
			get
			{
				return _lblRegistrationKey;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblRegistrationKey = value;
			}
		}
		[AccessedThroughProperty("txtName")]
		private RadTextBox _txtName;

		internal virtual RadTextBox txtName
		{
			get
			{
				return _txtName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.txtName_Enter;
				RadTextBox radTextBox = _txtName;
				if (radTextBox != null)
				{
					radTextBox.Enter -= eventHandler;
				}
				_txtName = value;
				radTextBox = _txtName;
				if (radTextBox != null)
				{
					radTextBox.Enter += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("txtEmail")]
		private RadTextBox _txtEmail;

		internal virtual RadTextBox txtEmail
		{
			get
			{
				return _txtEmail;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.txtEmail_Enter;
				RadTextBox radTextBox = _txtEmail;
				if (radTextBox != null)
				{
					radTextBox.Enter -= eventHandler;
				}
				_txtEmail = value;
				radTextBox = _txtEmail;
				if (radTextBox != null)
				{
					radTextBox.Enter += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("txtPurchaseID")]
		private RadTextBox _txtPurchaseID;

		internal virtual RadTextBox txtPurchaseID
		{
			get
			{
				return _txtPurchaseID;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.txtPurchaseID_Enter;
				RadTextBox radTextBox = _txtPurchaseID;
				if (radTextBox != null)
				{
					radTextBox.Enter -= eventHandler;
				}
				_txtPurchaseID = value;
				radTextBox = _txtPurchaseID;
				if (radTextBox != null)
				{
					radTextBox.Enter += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("txtProductID")]
		private RadTextBox _txtProductID;

		internal virtual RadTextBox txtProductID
		{
			get
			{
				return _txtProductID;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.txtProductID_Enter;
				RadTextBox radTextBox = _txtProductID;
				if (radTextBox != null)
				{
					radTextBox.Enter -= eventHandler;
				}
				_txtProductID = value;
				radTextBox = _txtProductID;
				if (radTextBox != null)
				{
					radTextBox.Enter += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("txtRegistrationKey")]
		private RadTextBox _txtRegistrationKey;

		internal virtual RadTextBox txtRegistrationKey
		{
			get
			{
				return _txtRegistrationKey;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.txtRegistrationKey_Enter;
				RadTextBox radTextBox = _txtRegistrationKey;
				if (radTextBox != null)
				{
					radTextBox.Enter -= eventHandler;
				}
				_txtRegistrationKey = value;
				radTextBox = _txtRegistrationKey;
				if (radTextBox != null)
				{
					radTextBox.Enter += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("lblWrongLicense")]
		private RadLabel _lblWrongLicense;

		internal virtual RadLabel lblWrongLicense
		{
			get
			{
				return _lblWrongLicense;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblWrongLicense = value;
			}
		}
		[AccessedThroughProperty("btnRegister")]
		private RadButton _btnRegister;

		internal virtual RadButton btnRegister
		{
			get
			{
				return _btnRegister;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.btnRegister_Click;
				RadButton radButton = _btnRegister;
				if (radButton != null)
				{
					radButton.Click -= eventHandler;
				}
				_btnRegister = value;
				radButton = _btnRegister;
				if (radButton != null)
				{
					radButton.Click += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("btnCancel")]
		private RadButton _btnCancel;

		internal virtual RadButton btnCancel
		{
			get
			{
				return _btnCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.btnCancel_Click;
				RadButton radButton = _btnCancel;
				if (radButton != null)
				{
					radButton.Click -= eventHandler;
				}
				_btnCancel = value;
				radButton = _btnCancel;
				if (radButton != null)
				{
					radButton.Click += eventHandler;
				}
			}
		}
		[AccessedThroughProperty("txtPurchaseDate")]
		private RadTextBox _txtPurchaseDate;

		internal virtual RadTextBox txtPurchaseDate
		{
			get
			{
				return _txtPurchaseDate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtPurchaseDate = value;
			}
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
		public FrmLicense()
		{
			this.Load += this.FrmLicense_Load;
			this.InitializeComponent();
		}
		static FrmLicense()
		{
			RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
		}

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

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLicense));
			this.lblName = new RadLabel();
			this.lblEmail = new RadLabel();
			this.lblPurchaseID = new RadLabel();
			this.lblProductID = new RadLabel();
			this.lblRegistrationKey = new RadLabel();
			this.txtName = new RadTextBox();
			this.txtEmail = new RadTextBox();
			this.txtPurchaseID = new RadTextBox();
			this.txtProductID = new RadTextBox();
			this.txtRegistrationKey = new RadTextBox();
			this.lblWrongLicense = new RadLabel();
			this.btnRegister = new RadButton();
			this.btnCancel = new RadButton();
			this.txtPurchaseDate = new RadTextBox();
			this.RadLabel1 = new RadLabel();
			((System.ComponentModel.ISupportInitialize)this.lblName).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblEmail).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblPurchaseID).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblProductID).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblRegistrationKey).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtName).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtEmail).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtPurchaseID).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtProductID).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtRegistrationKey).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblWrongLicense).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.btnRegister).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.btnCancel).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtPurchaseDate).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.BackColor = Color.Transparent;
			this.lblName.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblName.Location = new Point(311, 13);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(147, 19);
			this.lblName.TabIndex = 8;
			this.lblName.Text = "Registration Name";
			// 
			// lblEmail
			// 
			this.lblEmail.BackColor = Color.Transparent;
			this.lblEmail.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblEmail.Location = new Point(311, 38);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new Size(48, 19);
			this.lblEmail.TabIndex = 9;
			this.lblEmail.Text = "Email";
			// 
			// lblPurchaseID
			// 
			this.lblPurchaseID.BackColor = Color.Transparent;
			this.lblPurchaseID.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblPurchaseID.Location = new Point(311, 63);
			this.lblPurchaseID.Name = "lblPurchaseID";
			this.lblPurchaseID.Size = new Size(99, 19);
			this.lblPurchaseID.TabIndex = 10;
			this.lblPurchaseID.Text = "Purchase ID";
			// 
			// lblProductID
			// 
			this.lblProductID.BackColor = Color.Transparent;
			this.lblProductID.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblProductID.Location = new Point(311, 88);
			this.lblProductID.Name = "lblProductID";
			this.lblProductID.Size = new Size(88, 19);
			this.lblProductID.TabIndex = 11;
			this.lblProductID.Text = "Product ID";
			// 
			// lblRegistrationKey
			// 
			this.lblRegistrationKey.BackColor = Color.Transparent;
			this.lblRegistrationKey.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblRegistrationKey.Location = new Point(311, 138);
			this.lblRegistrationKey.Name = "lblRegistrationKey";
			this.lblRegistrationKey.Size = new Size(132, 19);
			this.lblRegistrationKey.TabIndex = 13;
			this.lblRegistrationKey.Text = "Registration Key";
			// 
			// txtName
			// 
			this.txtName.Font = new Font("Verdana", 10f);
			this.txtName.Location = new Point(476, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new Size(312, 26);
			this.txtName.TabIndex = 0;
			// 
			// txtEmail
			// 
			this.txtEmail.Font = new Font("Verdana", 10f);
			this.txtEmail.Location = new Point(476, 37);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new Size(312, 26);
			this.txtEmail.TabIndex = 1;
			// 
			// txtPurchaseID
			// 
			this.txtPurchaseID.Font = new Font("Verdana", 10f);
			this.txtPurchaseID.Location = new Point(476, 62);
			this.txtPurchaseID.Name = "txtPurchaseID";
			this.txtPurchaseID.Size = new Size(312, 26);
			this.txtPurchaseID.TabIndex = 2;
			// 
			// txtProductID
			// 
			this.txtProductID.Font = new Font("Verdana", 10f);
			this.txtProductID.Location = new Point(476, 87);
			this.txtProductID.Name = "txtProductID";
			this.txtProductID.Size = new Size(312, 26);
			this.txtProductID.TabIndex = 3;
			// 
			// txtRegistrationKey
			// 
			this.txtRegistrationKey.Font = new Font("Verdana", 10f);
			this.txtRegistrationKey.Location = new Point(476, 137);
			this.txtRegistrationKey.Name = "txtRegistrationKey";
			this.txtRegistrationKey.Size = new Size(312, 26);
			this.txtRegistrationKey.TabIndex = 5;
			// 
			// lblWrongLicense
			// 
			this.lblWrongLicense.AutoSize = false;
			this.lblWrongLicense.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblWrongLicense.Location = new Point(311, 196);
			this.lblWrongLicense.Name = "lblWrongLicense";
			this.lblWrongLicense.Size = new Size(477, 96);
			this.lblWrongLicense.TabIndex = 14;
			this.lblWrongLicense.Text = "License Info";
			// 
			// btnRegister
			// 
			this.btnRegister.Font = new Font("Verdana", 10f);
			this.btnRegister.Location = new Point(476, 166);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new Size(162, 24);
			this.btnRegister.TabIndex = 6;
			this.btnRegister.Text = "Register";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Font = new Font("Verdana", 10f);
			this.btnCancel.Location = new Point(644, 166);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(144, 24);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Close";
			// 
			// txtPurchaseDate
			// 
			this.txtPurchaseDate.Font = new Font("Verdana", 10f);
			this.txtPurchaseDate.Location = new Point(476, 112);
			this.txtPurchaseDate.Name = "txtPurchaseDate";
			this.txtPurchaseDate.Size = new Size(312, 26);
			this.txtPurchaseDate.TabIndex = 4;
			// 
			// RadLabel1
			// 
			this.RadLabel1.BackColor = Color.Transparent;
			this.RadLabel1.Font = new Font("Verdana", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.RadLabel1.Location = new Point(311, 113);
			this.RadLabel1.Name = "RadLabel1";
			this.RadLabel1.Size = new Size(116, 19);
			this.RadLabel1.TabIndex = 12;
			this.RadLabel1.Text = "Purchase Date";
			// 
			// FrmLicense
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = Color.Transparent;
			this.BackgroundImage = global::Cynotia.ReplaceMagic.My.Resources.Resources._800LeftDocs;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(800, 304);
			this.Controls.Add(this.txtPurchaseDate);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.RadLabel1);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.lblWrongLicense);
			this.Controls.Add(this.txtRegistrationKey);
			this.Controls.Add(this.txtProductID);
			this.Controls.Add(this.txtPurchaseID);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblRegistrationKey);
			this.Controls.Add(this.lblProductID);
			this.Controls.Add(this.lblPurchaseID);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.lblName);
			this.Font = new Font("Verdana", 8.25f);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MaximumSize = new Size(800, 304);
			this.MinimumSize = new Size(800, 304);
			this.Name = "FrmLicense";
			this.RootElement.ApplyShapeToControl = true;
			this.RootElement.MaxSize = new Size(800, 304);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "FrmLicense";
			((System.ComponentModel.ISupportInitialize)this.lblName).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblEmail).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblPurchaseID).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblProductID).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblRegistrationKey).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtName).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtEmail).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtPurchaseID).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtProductID).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtRegistrationKey).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblWrongLicense).EndInit();
			((System.ComponentModel.ISupportInitialize)this.btnRegister).EndInit();
			((System.ComponentModel.ISupportInitialize)this.btnCancel).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtPurchaseDate).EndInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel1).EndInit();
			((System.ComponentModel.ISupportInitialize)this).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void FrmLicense_Load(object sender, EventArgs e)
		{
			this.Text = Conversions.ToString("Registration - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")");
			if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(Operators.CompareObjectEqual(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(MMain.TestNewDocument(MMain.LPID), MMain.TestNewDocument(MMain.LEDate)), MMain.TestNewDocument(MMain.RMDocName)), MMain.TestNewDocument(MMain.SPID)), MMain.TestNewDocument(MMain.LPDD)), MMain.RMSchlussel, false), true, false)))
			{
				this.lblWrongLicense.ForeColor = Color.Red;
				this.lblWrongLicense.Text = "Your copy of ReplaceMagic is already registered! If you want to extend maintenance period please enter new license data.";
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void txtEmail_Enter(object sender, EventArgs e)
		{
			this.txtEmail.SelectAll();
		}

		private void txtName_Enter(object sender, EventArgs e)
		{
			this.txtName.SelectAll();
		}

		private void txtPurchaseID_Enter(object sender, EventArgs e)
		{
			this.txtPurchaseID.SelectAll();
		}

		private void txtProductID_Enter(object sender, EventArgs e)
		{
			this.txtProductID.SelectAll();
		}

		private void txtRegistrationKey_Enter(object sender, EventArgs e)
		{
			this.txtRegistrationKey.SelectAll();
		}

		private void btnRegister_Click(object sender, EventArgs e)
		{
			StreamWriter sw = null;
			if (Operators.CompareString(this.txtName.Text, "", false) == 0 | (Operators.CompareString(this.txtEmail.Text, "", false) == 0 | (Operators.CompareString(this.txtPurchaseID.Text, "", false) == 0 | Operators.CompareString(this.txtRegistrationKey.Text, "", false) == 0)))
			{
				Interaction.MsgBox("Please fill all fields!!!", MsgBoxStyle.Exclamation, "ReplaceMagic - all values are needed!");
				return;
			}
			sw = new StreamWriter(MMain.ReturnLocalFolderAllUsers() + "license.dat", false);
			if (Operators.CompareString(MMain.RMSchlussel, "N/A", false) == 0)
			{
				if (Alphaleonis.Win32.Filesystem.File.Exists(MMain.ReturnLocalFolderAllUsers() + "license.dat"))
				{
					sw.WriteLine("RegistrationName=" + this.txtName.Text);
					sw.WriteLine("Email=" + this.txtEmail.Text);
					sw.WriteLine("ProductID=" + this.txtProductID.Text);
					sw.WriteLine("PurchaseID=" + this.txtPurchaseID.Text);
					sw.WriteLine("PurchaseDate=" + this.txtPurchaseDate.Text);
					sw.WriteLine("RegistrationKey=" + this.txtRegistrationKey.Text);
					sw.Close();
					sw = null;
					MMain.RMDocName = this.txtName.Text;
					MMain.LEDate = this.txtEmail.Text;
					MMain.LPID = this.txtPurchaseID.Text;
					MMain.LPDD = this.txtPurchaseDate.Text;
					MMain.SPID = this.txtProductID.Text;
					MMain.RMSchlussel = this.txtRegistrationKey.Text;
					if (!(Operators.CompareString(this.txtProductID.Text, "300180363", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300143689", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300147370", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300147372", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300147373", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300147376", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300147378", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300651723", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300423980", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300651719", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300651721", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300651715", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300696411", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300651715", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300735516", false) == 0 | Operators.CompareString(this.txtProductID.Text, "300226091", false) == 0))))))))))))))))
					{
						MMain.LicenseProductID = "LRM";
					}
					else
					{
						MMain.LicenseProductID = "NRM";
					}
					this.lblWrongLicense.ForeColor = Color.Red;
					this.lblWrongLicense.Text = "Please restart ReplaceMagic to activate license!\r\nThank you for registering application.";
				}
			}
			else if (Alphaleonis.Win32.Filesystem.File.Exists(MMain.ReturnLocalFolderAllUsers() + "license.dat"))
			{
				sw.WriteLine("RegistrationName=" + this.txtName.Text);
				sw.WriteLine("Email=" + this.txtEmail.Text);
				sw.WriteLine("ProductID=" + this.txtProductID.Text);
				sw.WriteLine("PurchaseID=" + this.txtPurchaseID.Text);
				sw.WriteLine("PurchaseDate=" + this.txtPurchaseDate.Text);
				sw.WriteLine("RegistrationKey=" + this.txtRegistrationKey.Text);
				sw.Close();
				sw = null;
				MMain.RMDocName = this.txtName.Text;
				MMain.LEDate = this.txtEmail.Text;
				MMain.LPID = this.txtPurchaseID.Text;
				MMain.LPDD = this.txtPurchaseDate.Text;
				MMain.SPID = this.txtProductID.Text;
				MMain.RMSchlussel = this.txtRegistrationKey.Text;
				if (!(Operators.CompareString(this.txtProductID.Text, "300180363", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300143689", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300147370", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300147372", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300147373", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300147376", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300147378", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300651723", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300423980", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300651719", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300651721", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300651715", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300696411", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300651715", false) == 0 | (Operators.CompareString(this.txtProductID.Text, "300735516", false) == 0 | Operators.CompareString(this.txtProductID.Text, "300226091", false) == 0))))))))))))))))
				{
					MMain.LicenseProductID = "LRM";
				}
				else
				{
					MMain.LicenseProductID = "NRM";
				}
				this.lblWrongLicense.ForeColor = Color.Red;
				this.lblWrongLicense.Text = "New license activated.\r\nPlease restart ReplaceMagic!";
			}
			try
			{
				this.CreateLVDF();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				ProjectData.ClearProjectError();
			}
			this.txtName.Text = "";
			this.txtEmail.Text = "";
			this.txtProductID.Text = "";
			this.txtPurchaseID.Text = "";
			this.txtPurchaseDate.Text = "";
			this.txtRegistrationKey.Text = "";
			this.txtName.Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public void CreateLVDF()
		{
			string filename = MMain.ReturnLocalFolderAllUsers() + "lvd.dat";
			if (Operators.CompareString(FileSystem.Dir(MMain.ReturnLocalFolderAllUsers() + "license.dat", FileAttribute.Normal), "", false) != 0)
			{
				string newlicdat = "";
				string month = "";
				string day = "";
				newlicdat = Conversions.ToString(DateAndTime.Now.Year);
				month = ((DateAndTime.Now.Month.ToString().Length == 1) ? ("0" + Conversions.ToString(DateAndTime.Now.Month)) : Conversions.ToString(DateAndTime.Now.Month));
				day = ((DateAndTime.Now.Day.ToString().Length == 1) ? ("0" + Conversions.ToString(DateAndTime.Now.Day)) : Conversions.ToString(DateAndTime.Now.Day));
				newlicdat = newlicdat + "." + month + "." + day;
				StreamWriter lvdfile = new StreamWriter(filename, true);
				lvdfile.WriteLine(newlicdat);
				lvdfile.Close();
				MMain.LicDatV = newlicdat;
			}
		}
	}
}
