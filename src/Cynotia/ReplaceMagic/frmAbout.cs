/*
 * Shows a fixed-size, borderless About dialog built from Telerik controls, listing the product
 * name, the description and either the registered license details or a trial notice. The
 * constructor subscribes the Load handler, builds the layout through InitializeComponent and fills
 * in the product name and description. The Load handler picks the licensed or trial view by
 * comparing a string built from five MMain values with MMain.RMSchlussel. In the licensed view, a
 * switch on MMain.ApplicationID sets the window title, supported applications and edition, and the
 * other labels are copied from MMain fields. The OK button is wired through its property setter
 * and closes the form.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Cynotia.ReplaceMagic.My;

namespace Cynotia.ReplaceMagic
{
	public class frmAbout : RadForm
	{
		/// <summary>
		/// Set to null in the constructor; Dispose checks for null before disposing it.
		/// </summary>
		private IContainer components;

		private RadLabel radLabelProductName;

		/// <summary>
		/// Fields marked with AccessedThroughProperty are assigned through same-named properties,
		/// so the assignments in InitializeComponent run the property setters; of these setters,
		/// only okRadButton does more than store the value.
		/// </summary>
		[AccessedThroughProperty("radTextBoxDescription")]
		private RadTextBox _radTextBoxDescription;

		[AccessedThroughProperty("okRadButton")]
		private RadButton _okRadButton;

		[AccessedThroughProperty("lblSupportedApplications")]
		private RadLabel _lblSupportedApplications;

		[AccessedThroughProperty("lblNameInfo")]
		private RadLabel _lblNameInfo;

		[AccessedThroughProperty("lblEmailInfo")]
		private RadLabel _lblEmailInfo;

		[AccessedThroughProperty("lblPurchaseIDInfo")]
		private RadLabel _lblPurchaseIDInfo;

		[AccessedThroughProperty("lblProductIDInfo")]
		private RadLabel _lblProductIDInfo;

		[AccessedThroughProperty("lblLicenseStatusInfo")]
		private RadLabel _lblLicenseStatusInfo;

		[AccessedThroughProperty("lblName")]
		private RadLabel _lblName;

		[AccessedThroughProperty("lblEmail")]
		private RadLabel _lblEmail;

		[AccessedThroughProperty("lblPurchaseID")]
		private RadLabel _lblPurchaseID;

		[AccessedThroughProperty("lblProductID")]
		private RadLabel _lblProductID;

		[AccessedThroughProperty("lblLicenseStatus")]
		private RadLabel _lblLicenseStatus;

		[AccessedThroughProperty("lblEdition")]
		private RadLabel _lblEdition;

		[AccessedThroughProperty("RadLabel1")]
		private RadLabel _RadLabel1;

		[AccessedThroughProperty("lblPurchaseDate")]
		private RadLabel _lblPurchaseDate;

		/// <summary>
		/// Win32 registry access rights, the root key handle, the status code and value types used
		/// with the registry API declarations below. KEY_ALL_ACCESS is READ_CONTROL 0x20000 plus
		/// 1+2+4+8+16+32 = 0x3F, and HKEY_LOCAL_MACHINE is the 0x80000002 handle written as a
		/// signed 32-bit value.
		/// </summary>
		private const int READ_CONTROL = 0x20000;

		private const int KEY_QUERY_VALUE = 1;

		private const int KEY_SET_VALUE = 2;

		private const int KEY_CREATE_SUB_KEY = 4;

		private const int KEY_ENUMERATE_SUB_KEYS = 8;

		private const int KEY_NOTIFY = 16;

		private const int KEY_CREATE_LINK = 32;

		private const int KEY_ALL_ACCESS = 0x2003F;

		private const int HKEY_LOCAL_MACHINE = -2147483646;

		private const int ERROR_SUCCESS = 0;

		private const int REG_SZ = 1;

		private const int REG_DWORD = 4;

		/// <summary>
		/// Key and value-name pairs under HKEY_LOCAL_MACHINE: one under the shared tools location
		/// with value MSINFO, and one MSINFO key with a PATH value.
		/// </summary>
		private const string gREGKEYSYSINFOLOC = "SOFTWARE\\Microsoft\\Shared Tools Location";

		private const string gREGVALSYSINFOLOC = "MSINFO";

		private const string gREGKEYSYSINFO = "SOFTWARE\\Microsoft\\Shared Tools\\MSINFO";

		private const string gREGVALSYSINFO = "PATH";

		/// <summary>
		/// Cached product name, written as a side effect whenever AssemblyProduct finds its
		/// attribute.
		/// </summary>
		private string strProductName;

		/// <summary>
		/// ANSI registry functions from advapi32; VBByRefStr marshals each string by reference, so
		/// text written by the native side is copied back into the caller's string.
		/// </summary>
		[DllImport("advapi32", EntryPoint = "RegOpenKeyExA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		private static extern long RegOpenKeyEx(long hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpSubKey, long ulOptions, long samDesired, ref long phkResult);

		[DllImport("advapi32", EntryPoint = "RegQueryValueExA", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		private static extern long RegQueryValueEx(long hKey, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpValueName, long lpReserved, ref long lpType, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpData, ref long lpcbData);

		[DllImport("advapi32", EntryPoint = "RegCloseKey", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		private static extern long RegCloseKey(long hKey);

		/// <summary>
		/// Runs once, before the first frmAbout is created, so Telerik's type resolver also
		/// searches this assembly when the form's controls are built.
		/// </summary>
		static frmAbout()
		{
			RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
		}

		/// <summary>
		/// Releases the component container only on an explicit dispose (disposing true); the base
		/// form's cleanup runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			checked
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Builds the fixed 800 x 304 layout, with each control and the form between
		/// BeginInit/EndInit and SuspendLayout/ResumeLayout so property changes are applied
		/// together. Assigning okRadButton here runs its setter, which attaches okRadButton_Click.
		/// lblEdition is a child of radLabelProductName, so its location is relative to that label.
		/// One button serves as both AcceptButton and CancelButton with DialogResult.Cancel, so
		/// Enter, Esc and a click all close the dialog. Equal minimum and maximum sizes keep the
		/// form from being resized.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAbout));
			this.radLabelProductName = new RadLabel();
			this.lblEdition = new RadLabel();
			this.radTextBoxDescription = new RadTextBox();
			this.okRadButton = new RadButton();
			this.lblSupportedApplications = new RadLabel();
			this.lblNameInfo = new RadLabel();
			this.lblName = new RadLabel();
			this.lblEmailInfo = new RadLabel();
			this.lblEmail = new RadLabel();
			this.lblPurchaseIDInfo = new RadLabel();
			this.lblProductIDInfo = new RadLabel();
			this.lblLicenseStatusInfo = new RadLabel();
			this.lblPurchaseID = new RadLabel();
			this.lblProductID = new RadLabel();
			this.lblLicenseStatus = new RadLabel();
			this.RadLabel1 = new RadLabel();
			this.lblPurchaseDate = new RadLabel();
			((System.ComponentModel.ISupportInitialize)this.radLabelProductName).BeginInit();
			this.radLabelProductName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.lblEdition).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.radTextBoxDescription).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.okRadButton).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblSupportedApplications).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblNameInfo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblName).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblEmailInfo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblEmail).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblPurchaseIDInfo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblProductIDInfo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicenseStatusInfo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblPurchaseID).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblProductID).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicenseStatus).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.RadLabel1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.lblPurchaseDate).BeginInit();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			base.SuspendLayout();
			this.radLabelProductName.BackColor = System.Drawing.Color.Transparent;
			this.radLabelProductName.Controls.Add(this.lblEdition);
			checked
			{
				this.radLabelProductName.Font = new System.Drawing.Font("Verdana", 10f, System.Drawing.FontStyle.Bold);
				this.radLabelProductName.Location = new System.Drawing.Point(305, 7);
				this.radLabelProductName.Margin = new Padding(0);
				this.radLabelProductName.MaximumSize = new System.Drawing.Size(319, 20);
				this.radLabelProductName.MinimumSize = new System.Drawing.Size(319, 20);
				this.radLabelProductName.Name = "radLabelProductName";
				this.radLabelProductName.RootElement.MaxSize = new System.Drawing.Size(319, 20);
				this.radLabelProductName.RootElement.MinSize = new System.Drawing.Size(319, 20);
				this.radLabelProductName.Size = new System.Drawing.Size(319, 20);
				this.radLabelProductName.TabIndex = 19;
				this.radLabelProductName.Text = "Product Name";
				this.lblEdition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
				this.lblEdition.Location = new System.Drawing.Point(3, 20);
				this.lblEdition.Name = "lblEdition";
				this.lblEdition.Size = new System.Drawing.Size(41, 16);
				this.lblEdition.TabIndex = 34;
				this.lblEdition.Text = "Edition";
				this.radTextBoxDescription.AutoScroll = true;
				this.radTextBoxDescription.AutoSize = false;
				this.radTextBoxDescription.Enabled = false;
				this.radTextBoxDescription.Font = new System.Drawing.Font("Verdana", 10f);
				this.radTextBoxDescription.HideSelection = false;
				this.radTextBoxDescription.Location = new System.Drawing.Point(300, 222);
				this.radTextBoxDescription.Margin = new Padding(6, 3, 3, 3);
				this.radTextBoxDescription.Multiline = true;
				this.radTextBoxDescription.Name = "radTextBoxDescription";
				this.radTextBoxDescription.ReadOnly = true;
				this.radTextBoxDescription.ScrollBars = ScrollBars.Both;
				this.radTextBoxDescription.Size = new System.Drawing.Size(428, 77);
				this.radTextBoxDescription.TabIndex = 23;
				this.radTextBoxDescription.TabStop = false;
				this.radTextBoxDescription.Text = "Description";
				this.okRadButton.DialogResult = DialogResult.Cancel;
				this.okRadButton.Font = new System.Drawing.Font("Verdana", 8.25f);
				this.okRadButton.Location = new System.Drawing.Point(734, 222);
				this.okRadButton.Name = "okRadButton";
				this.okRadButton.Size = new System.Drawing.Size(60, 77);
				this.okRadButton.TabIndex = 24;
				this.okRadButton.Text = "&OK";
				this.lblSupportedApplications.AutoSize = false;
				this.lblSupportedApplications.BackColor = System.Drawing.Color.Transparent;
				this.lblSupportedApplications.Font = new System.Drawing.Font("Verdana", 10f);
				this.lblSupportedApplications.Location = new System.Drawing.Point(305, 27);
				this.lblSupportedApplications.Margin = new Padding(0);
				this.lblSupportedApplications.Name = "lblSupportedApplications";
				this.lblSupportedApplications.Size = new System.Drawing.Size(492, 24);
				this.lblSupportedApplications.TabIndex = 25;
				this.lblSupportedApplications.Text = "Supported Applications: ";
				this.lblNameInfo.AutoSize = false;
				this.lblNameInfo.BackColor = System.Drawing.Color.Transparent;
				this.lblNameInfo.Font = new System.Drawing.Font("Verdana", 10f, System.Drawing.FontStyle.Bold);
				this.lblNameInfo.Location = new System.Drawing.Point(305, 45);
				this.lblNameInfo.Margin = new Padding(0);
				this.lblNameInfo.Name = "lblNameInfo";
				this.lblNameInfo.Size = new System.Drawing.Size(120, 41);
				this.lblNameInfo.TabIndex = 26;
				this.lblNameInfo.Text = "Name: ";
				this.lblName.AutoSize = false;
				this.lblName.BackColor = System.Drawing.Color.Transparent;
				this.lblName.Font = new System.Drawing.Font("Verdana", 10f);
				this.lblName.Location = new System.Drawing.Point(463, 45);
				this.lblName.Name = "lblName";
				this.lblName.Size = new System.Drawing.Size(330, 41);
				this.lblName.TabIndex = 31;
				this.lblName.Text = "Registration Name";
				this.lblEmailInfo.BackColor = System.Drawing.Color.Transparent;
				this.lblEmailInfo.Font = new System.Drawing.Font("Verdana", 10f, System.Drawing.FontStyle.Bold);
				this.lblEmailInfo.Location = new System.Drawing.Point(305, 87);
				this.lblEmailInfo.Name = "lblEmailInfo";
				this.lblEmailInfo.Size = new System.Drawing.Size(60, 20);
				this.lblEmailInfo.TabIndex = 27;
				this.lblEmailInfo.Text = "Email: ";
				this.lblEmail.AutoSize = false;
				this.lblEmail.BackColor = System.Drawing.Color.Transparent;
				this.lblEmail.Font = new System.Drawing.Font("Verdana", 10f);
				this.lblEmail.Location = new System.Drawing.Point(463, 87);
				this.lblEmail.Name = "lblEmail";
				this.lblEmail.Size = new System.Drawing.Size(330, 20);
				this.lblEmail.TabIndex = 31;
				this.lblEmail.Text = "Email";
				this.lblPurchaseIDInfo.BackColor = System.Drawing.Color.Transparent;
				this.lblPurchaseIDInfo.Font = new System.Drawing.Font("Verdana", 10f, System.Drawing.FontStyle.Bold);
				this.lblPurchaseIDInfo.Location = new System.Drawing.Point(305, 110);
				this.lblPurchaseIDInfo.Name = "lblPurchaseIDInfo";
				this.lblPurchaseIDInfo.Size = new System.Drawing.Size(107, 20);
				this.lblPurchaseIDInfo.TabIndex = 28;
				this.lblPurchaseIDInfo.Text = "Purchase ID:";
				this.lblProductIDInfo.BackColor = System.Drawing.Color.Transparent;
				this.lblProductIDInfo.Font = new System.Drawing.Font("Verdana", 10f, System.Drawing.FontStyle.Bold);
				this.lblProductIDInfo.Location = new System.Drawing.Point(305, 133);
				this.lblProductIDInfo.Margin = new Padding(0);
				this.lblProductIDInfo.Name = "lblProductIDInfo";
				this.lblProductIDInfo.Size = new System.Drawing.Size(101, 20);
				this.lblProductIDInfo.TabIndex = 29;
				this.lblProductIDInfo.Text = "Product ID: ";
				this.lblLicenseStatusInfo.BackColor = System.Drawing.Color.Transparent;
				this.lblLicenseStatusInfo.Font = new System.Drawing.Font("Verdana", 10f, System.Drawing.FontStyle.Bold);
				this.lblLicenseStatusInfo.Location = new System.Drawing.Point(305, 179);
				this.lblLicenseStatusInfo.Margin = new Padding(0);
				this.lblLicenseStatusInfo.Name = "lblLicenseStatusInfo";
				this.lblLicenseStatusInfo.Size = new System.Drawing.Size(117, 20);
				this.lblLicenseStatusInfo.TabIndex = 30;
				this.lblLicenseStatusInfo.Text = "License Type: ";
				this.lblPurchaseID.AutoSize = false;
				this.lblPurchaseID.BackColor = System.Drawing.Color.Transparent;
				this.lblPurchaseID.Font = new System.Drawing.Font("Verdana", 10f);
				this.lblPurchaseID.Location = new System.Drawing.Point(463, 110);
				this.lblPurchaseID.Name = "lblPurchaseID";
				this.lblPurchaseID.Size = new System.Drawing.Size(330, 20);
				this.lblPurchaseID.TabIndex = 31;
				this.lblPurchaseID.Text = "Purchase ID";
				this.lblProductID.AutoSize = false;
				this.lblProductID.BackColor = System.Drawing.Color.Transparent;
				this.lblProductID.Font = new System.Drawing.Font("Verdana", 10f);
				this.lblProductID.Location = new System.Drawing.Point(463, 133);
				this.lblProductID.Name = "lblProductID";
				this.lblProductID.Size = new System.Drawing.Size(330, 20);
				this.lblProductID.TabIndex = 32;
				this.lblProductID.Text = "Product ID";
				this.lblLicenseStatus.AutoSize = false;
				this.lblLicenseStatus.BackColor = System.Drawing.Color.Transparent;
				this.lblLicenseStatus.Font = new System.Drawing.Font("Verdana", 10f, System.Drawing.FontStyle.Bold);
				this.lblLicenseStatus.Location = new System.Drawing.Point(463, 179);
				this.lblLicenseStatus.Name = "lblLicenseStatus";
				this.lblLicenseStatus.Size = new System.Drawing.Size(330, 20);
				this.lblLicenseStatus.TabIndex = 33;
				this.lblLicenseStatus.Text = "License Type";
				this.RadLabel1.BackColor = System.Drawing.Color.Transparent;
				this.RadLabel1.Font = new System.Drawing.Font("Verdana", 10f, System.Drawing.FontStyle.Bold);
				this.RadLabel1.Location = new System.Drawing.Point(305, 156);
				this.RadLabel1.Margin = new Padding(0);
				this.RadLabel1.Name = "RadLabel1";
				this.RadLabel1.Size = new System.Drawing.Size(163, 20);
				this.RadLabel1.TabIndex = 31;
				this.RadLabel1.Text = "Free upgrades until:";
				this.lblPurchaseDate.AutoSize = false;
				this.lblPurchaseDate.BackColor = System.Drawing.Color.Transparent;
				this.lblPurchaseDate.Font = new System.Drawing.Font("Verdana", 10f);
				this.lblPurchaseDate.Location = new System.Drawing.Point(463, 156);
				this.lblPurchaseDate.Name = "lblPurchaseDate";
				this.lblPurchaseDate.Size = new System.Drawing.Size(330, 20);
				this.lblPurchaseDate.TabIndex = 34;
				this.lblPurchaseDate.Text = "Purchase Date";
				base.AcceptButton = this.okRadButton;
				base.AutoScaleMode = AutoScaleMode.None;
				this.BackgroundImage = (System.Drawing.Image)My.Resources.Resources._800LeftDocs;
				base.CancelButton = this.okRadButton;
				base.ClientSize = new System.Drawing.Size(800, 304);
				base.Controls.Add(this.okRadButton);
				base.Controls.Add(this.lblPurchaseDate);
				base.Controls.Add(this.RadLabel1);
				base.Controls.Add(this.lblName);
				base.Controls.Add(this.lblEmail);
				base.Controls.Add(this.lblLicenseStatus);
				base.Controls.Add(this.lblProductID);
				base.Controls.Add(this.lblPurchaseID);
				base.Controls.Add(this.radTextBoxDescription);
				base.Controls.Add(this.lblLicenseStatusInfo);
				base.Controls.Add(this.lblProductIDInfo);
				base.Controls.Add(this.lblPurchaseIDInfo);
				base.Controls.Add(this.lblEmailInfo);
				base.Controls.Add(this.lblNameInfo);
				base.Controls.Add(this.lblSupportedApplications);
				base.Controls.Add(this.radLabelProductName);
				base.Font = new System.Drawing.Font("Verdana", 10f);
				base.FormBorderStyle = FormBorderStyle.None;
				base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
				base.MaximizeBox = false;
				base.MaximumSize = new System.Drawing.Size(800, 304);
				base.MinimizeBox = false;
				base.MinimumSize = new System.Drawing.Size(800, 304);
				base.Name = "frmAbout";
				base.Padding = new Padding(9);
				base.RootElement.ApplyShapeToControl = true;
				base.RootElement.MaxSize = new System.Drawing.Size(800, 304);
				base.ShowIcon = false;
				base.ShowInTaskbar = false;
				base.StartPosition = FormStartPosition.CenterScreen;
				this.Text = "About - ReplaceMagic";
				((System.ComponentModel.ISupportInitialize)this.radLabelProductName).EndInit();
				this.radLabelProductName.ResumeLayout(false);
				this.radLabelProductName.PerformLayout();
				((System.ComponentModel.ISupportInitialize)this.lblEdition).EndInit();
				((System.ComponentModel.ISupportInitialize)this.radTextBoxDescription).EndInit();
				((System.ComponentModel.ISupportInitialize)this.okRadButton).EndInit();
				((System.ComponentModel.ISupportInitialize)this.lblSupportedApplications).EndInit();
				((System.ComponentModel.ISupportInitialize)this.lblNameInfo).EndInit();
				((System.ComponentModel.ISupportInitialize)this.lblName).EndInit();
				((System.ComponentModel.ISupportInitialize)this.lblEmailInfo).EndInit();
				((System.ComponentModel.ISupportInitialize)this.lblEmail).EndInit();
				((System.ComponentModel.ISupportInitialize)this.lblPurchaseIDInfo).EndInit();
				((System.ComponentModel.ISupportInitialize)this.lblProductIDInfo).EndInit();
				((System.ComponentModel.ISupportInitialize)this.lblLicenseStatusInfo).EndInit();
				((System.ComponentModel.ISupportInitialize)this.lblPurchaseID).EndInit();
				((System.ComponentModel.ISupportInitialize)this.lblProductID).EndInit();
				((System.ComponentModel.ISupportInitialize)this.lblLicenseStatus).EndInit();
				((System.ComponentModel.ISupportInitialize)this.RadLabel1).EndInit();
				((System.ComponentModel.ISupportInitialize)this.lblPurchaseDate).EndInit();
				((System.ComponentModel.ISupportInitialize)this).EndInit();
				base.ResumeLayout(false);
				base.PerformLayout();
			}
		}

		private RadTextBox radTextBoxDescription
		{
			get
			{
				return _radTextBoxDescription;
			}
			// Synchronized setters lock on the form instance, so concurrent assignments to the
			// same form run one at a time.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_radTextBoxDescription = value;
			}
		}

		private RadButton okRadButton
		{
			get
			{
				return _okRadButton;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Moves the Click subscription from the old button to the new one: the handler is
				// detached before the field changes and attached afterwards. Replacing or nulling
				// the button therefore never leaves okRadButton_Click hooked to two buttons or to
				// a discarded one.
				EventHandler handler = okRadButton_Click;
				RadButton button = _okRadButton;
				if (button != null)
				{
					button.Click -= handler;
				}
				_okRadButton = value;
				button = _okRadButton;
				if (button != null)
				{
					button.Click += handler;
				}
			}
		}

		internal virtual RadLabel lblSupportedApplications
		{
			get
			{
				return _lblSupportedApplications;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblSupportedApplications = value;
			}
		}

		internal virtual RadLabel lblNameInfo
		{
			get
			{
				return _lblNameInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblNameInfo = value;
			}
		}

		internal virtual RadLabel lblEmailInfo
		{
			get
			{
				return _lblEmailInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblEmailInfo = value;
			}
		}

		internal virtual RadLabel lblPurchaseIDInfo
		{
			get
			{
				return _lblPurchaseIDInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblPurchaseIDInfo = value;
			}
		}

		internal virtual RadLabel lblProductIDInfo
		{
			get
			{
				return _lblProductIDInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblProductIDInfo = value;
			}
		}

		internal virtual RadLabel lblLicenseStatusInfo
		{
			get
			{
				return _lblLicenseStatusInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblLicenseStatusInfo = value;
			}
		}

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

		internal virtual RadLabel lblLicenseStatus
		{
			get
			{
				return _lblLicenseStatus;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblLicenseStatus = value;
			}
		}

		internal virtual RadLabel lblEdition
		{
			get
			{
				return _lblEdition;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblEdition = value;
			}
		}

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

		internal virtual RadLabel lblPurchaseDate
		{
			get
			{
				return _lblPurchaseDate;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblPurchaseDate = value;
			}
		}

		/// <summary>
		/// Uses the first AssemblyTitleAttribute of the running assembly when its title is
		/// non-empty. Otherwise it falls back to the assembly's CodeBase file name without
		/// extension, so a code base ending in Tool.exe gives Tool.
		/// </summary>
		public string AssemblyTitle
		{
			get
			{
				object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), inherit: false);
				if (customAttributes.Length > 0)
				{
					AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)customAttributes[0];
					if (Operators.CompareString(assemblyTitleAttribute.Title, "", TextCompare: false) != 0)
					{
						return assemblyTitleAttribute.Title;
					}
				}
				return Alphaleonis.Win32.Filesystem.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}

		/// <summary>
		/// Formatted by Version.ToString from the running assembly's name, for example 1.2.0.0.
		/// </summary>
		public string AssemblyVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

		/// <summary>
		/// Returns the first AssemblyDescriptionAttribute's text, or an empty string when none is
		/// declared; the constructor puts it in the read-only description box.
		/// </summary>
		public string AssemblyDescription
		{
			get
			{
				object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), inherit: false);
				checked
				{
					return (customAttributes.Length != 0) ? ((AssemblyDescriptionAttribute)customAttributes[0]).Description : "";
				}
			}
		}

		/// <summary>
		/// Returns the first AssemblyProductAttribute's text, or an empty string when none is
		/// declared; on success it also stores the text in strProductName.
		/// </summary>
		public string AssemblyProduct
		{
			get
			{
				object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), inherit: false);
				checked
				{
					if (customAttributes.Length == 0)
					{
						return "";
					}
					string result = strProductName = ((AssemblyProductAttribute)customAttributes[0]).Product;
					return result;
				}
			}
		}

		/// <summary>
		/// Load is subscribed before InitializeComponent. The texts set here are defaults: the
		/// window title becomes the form's ProductName, and only the licensed branch of the Load
		/// handler replaces it.
		/// </summary>
		public frmAbout()
		{
			base.Load += FrmAboutRad_Load;
			components = null;
			InitializeComponent();
			base.Text = base.ProductName;
			radLabelProductName.Text = MMain.AppProductName;
			radTextBoxDescription.Text = AssemblyDescription;
		}

		/// <summary>
		/// Closes the form when OK is clicked.
		/// </summary>
		private void okRadButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Picks the licensed or trial view. Each of LPID, LEDate, RMDocName, SPID and LPDD is
		/// passed through MMain.TestNewDocument, and the results are concatenated in that order.
		/// The concatenated string is compared ordinally (TextCompare false) with
		/// MMain.RMSchlussel, so changing the order changes the string being compared. True selects
		/// the licensed view, False the trial view.
		/// </summary>
		private void FrmAboutRad_Load(object sender, EventArgs e)
		{
			checked
			{
				object value = Operators.CompareObjectEqual(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(MMain.TestNewDocument(MMain.LPID), MMain.TestNewDocument(MMain.LEDate)), MMain.TestNewDocument(MMain.RMDocName)), MMain.TestNewDocument(MMain.SPID)), MMain.TestNewDocument(MMain.LPDD)), MMain.RMSchlussel, TextCompare: false);
				if (Operators.ConditionalCompareObjectEqual(value, true, TextCompare: false))
				{
					// Maps the application ID to a window title, supported-applications text and
					// edition. An ID that matches no case keeps the constructor's title and the
					// designer placeholders "Supported Applications: " and "Edition", while the
					// license rows below are still filled. In label text "&&" shows one ampersand,
					// since a single "&" marks a mnemonic.
					switch (MMain.ApplicationID)
					{
					case "300180363":
						Text = "About - ReplaceMagic.Office (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Word, Excel, PowerPoint, Project, Visio && OneNote (site version)";
						lblEdition.Text = "Professional Site Edition";
						break;
					case "300147372":
						Text = "About - ReplaceMagic.Office (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Word, Excel, PowerPoint, Project, Visio && OneNote";
						lblEdition.Text = "Professional Edition";
						break;
					case "300147375":
						Text = "About - ReplaceMagic.Office (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Word, Excel, PowerPoint, Project, Visio && OneNote";
						lblEdition.Text = "Standard Edition";
						break;
					case "300147378":
						Text = "About - ReplaceMagic.Word (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Word";
						lblEdition.Text = "Professional Edition";
						break;
					case "300147379":
						Text = "About - ReplaceMagic.Word (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Word";
						lblEdition.Text = "Standard Edition";
						break;
					case "300226091":
						Text = "About - ReplaceMagic.Word+PDF (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Word && PDF";
						lblEdition.Text = "Professional Edition";
						break;
					case "300143689":
						Text = "About - ReplaceMagic.Excel (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Excel";
						lblEdition.Text = "Professional Edition";
						break;
					case "300147369":
						Text = "About - ReplaceMagic.Excel (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Excel";
						lblEdition.Text = "Standard Edition";
						break;
					case "300147370":
						Text = "About - ReplaceMagic.PowerPoint (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for PowerPoint";
						lblEdition.Text = "Professional Edition";
						break;
					case "300147371":
						Text = "About - ReplaceMagic.PowerPoint (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for PowerPoint";
						lblEdition.Text = "Standard Edition";
						break;
					case "300147373":
						Text = "About - ReplaceMagic.Project (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Project";
						lblEdition.Text = "Professional Edition";
						break;
					case "300147374":
						Text = "About - ReplaceMagic.Project (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Project";
						lblEdition.Text = "Standard Edition";
						break;
					case "300147376":
						Text = "About - ReplaceMagic.Visio (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Visio";
						lblEdition.Text = "Professional Edition";
						break;
					case "300147377":
						Text = "About - ReplaceMagic.Visio (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Visio";
						lblEdition.Text = "Standard Edition";
						break;
					case "300651723":
						Text = "About - ReplaceMagic.Email (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Email && Outlook";
						lblEdition.Text = "Professional Edition";
						break;
					case "300651724":
						Text = "About - ReplaceMagic.Email (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Email && Outlook";
						lblEdition.Text = "Standard Edition";
						break;
					// This ID clears the edition label instead of naming an edition.
					case "300423980":
						Text = "About - ReplaceMagic.LNK (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Windows Shortcuts";
						lblEdition.Text = "";
						break;
					case "300651719":
						Text = "About - ReplaceMagic.OneNote (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for OneNote";
						lblEdition.Text = "Professional Edition";
						break;
					case "300651720":
						Text = "About - ReplaceMagic.OneNote (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for OneNote";
						lblEdition.Text = "Standard Edition";
						break;
					case "300651721":
						Text = "About - ReplaceMagic.PDF (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for PDF";
						lblEdition.Text = "Professional Edition";
						break;
					case "300651722":
						Text = "About - ReplaceMagic.PDF (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for PDF";
						lblEdition.Text = "Standard Edition";
						break;
					case "300651715":
						Text = "About - ReplaceMagic.Ultimate (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Office, Shortcuts, PDF && Custom";
						lblEdition.Text = "Professional Edition";
						break;
					case "300651717":
						Text = "About - ReplaceMagic.Ultimate (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Office, Shortcuts, PDF && Custom";
						lblEdition.Text = "Standard Edition";
						break;
					case "300768431":
						Text = "About - ReplaceMagic.Text (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Text/Custom extension";
						lblEdition.Text = "Professional Edition";
						break;
					case "300768432":
						Text = "About - ReplaceMagic.Text (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Text/Custom extension";
						lblEdition.Text = "Standard Edition";
						break;
					case "300696411":
						Text = "About - ReplaceMagic.Total (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Office && PDF";
						lblEdition.Text = "Professional Edition";
						break;
					case "300696412":
						Text = "About - ReplaceMagic.Total (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Office && PDF";
						lblEdition.Text = "Standard Edition";
						break;
					case "300735516":
						Text = "About - ReplaceMagic.Office && LNK (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Office && Windows Shortcuts";
						lblEdition.Text = "Professional Edition";
						break;
					case "300735521":
						Text = "About - ReplaceMagic.Office && LNK (Version " + ProductVersion + ")";
						lblSupportedApplications.Text = "Support for Office && Windows Shortcuts";
						lblEdition.Text = "Standard Edition";
						break;
					}
					// Registration rows are copied as they stand; the Email row shows
					// MMain.LEDate.
					lblName.Text = MMain.RMDocName;
					lblEmail.Text = MMain.LEDate;
					lblPurchaseID.Text = MMain.LPID;
					try
					{
						// The free-upgrade date is one calendar year after MMain.LPDD. The value
						// is parsed directly when IsDate accepts it, otherwise after
						// MMain.ConvertDate rewrites it. DateAdd by one year keeps the day and
						// month but clamps 29 February to 28 February.
						DateTime num = DateAndTime.DateAdd(DateInterval.Year, 1, Information.IsDate(MMain.LPDD) ? DateTime.Parse(MMain.LPDD) : DateTime.Parse(MMain.ConvertDate(MMain.LPDD)));
						lblPurchaseDate.Text = Conversions.ToString(num);
					}
					catch (Exception ex)
					{
						// Any failure in parsing or conversion is recorded in, then cleared from,
						// the Visual Basic error state, and the row shows a fixed message instead
						// of a date.
						ProjectData.SetProjectError(ex);
						lblPurchaseDate.Text = "Problem with date format";
						ProjectData.ClearProjectError();
					}
					lblProductID.Text = MMain.SPID;
					// LicenseProductID must equal "NRM" exactly (ordinal, case-sensitive) to show
					// the network version; every other value shows Standard.
					if (Operators.CompareString(MMain.LicenseProductID, "NRM", TextCompare: false) == 0)
					{
						lblLicenseStatus.Text = "Professional (Network Version)";
					}
					else
					{
						lblLicenseStatus.Text = "Standard (C drive)";
					}
					// Blue marks a license that passed the comparison; the trial branch uses red.
					lblLicenseStatus.ForeColor = System.Drawing.Color.Blue;
				}
				else if (Operators.ConditionalCompareObjectEqual(value, false, TextCompare: false))
				{
					// The trial view clears only the product-specific labels. The name, email,
					// purchase ID, product ID and upgrade-date rows keep their designer text, and
					// the window title stays as set in the constructor.
					lblSupportedApplications.Text = "";
					lblEdition.Text = "";
					if (Operators.CompareString(MMain.LicenseProductID, "NRM", TextCompare: false) == 0)
					{
						lblLicenseStatus.Text = "Professional (Trial version)";
					}
					else
					{
						lblLicenseStatus.Text = "Standard (Trial version)";
					}
					lblLicenseStatus.ForeColor = System.Drawing.Color.Red;
				}
			}
		}
	}
}
