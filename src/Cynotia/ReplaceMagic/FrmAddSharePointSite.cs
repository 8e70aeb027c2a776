/*
 * Runs a dialog that takes a SharePoint site URL, credentials and an authentication mode, proves
 * them by opening a client context against the site, and publishes the result through shared MMain
 * state. Test Connection and Connect build the context the same way for each dropdown index. A
 * successful test stores the context in MMain.mainCtx along with a snapshot of the inputs, and
 * Connect reuses that context instead of querying again. On success Connect also adds the URL to
 * MMain.sPointCollection, saves the logon through cDBWork and hides the form, while Cancel only
 * raises MMain.SharePointAddCancelled and hides it. On load, earlier logons of the current Windows
 * user fill the history dropdown, and picking one copies its values back into the fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.SharePoint.Client;
using Microsoft.SharePoint.Client.UserProfiles;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OfficeDevPnP.Core;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// Every closing path calls Hide rather than Close, so the same instance keeps its history list
    /// and test state and can be shown again. Its Load handler, and so the history query, runs only
    /// on the first show.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FrmAddSharePointSite : Telerik.WinControls.UI.RadForm
    {
        public FrmAddSharePointSite()
        {
            // Load is subscribed before InitializeComponent. The control handlers are not wired
            // here but in the control property setters, which run as InitializeComponent assigns
            // each control.
            this.Load += new EventHandler(FrmAddSharePointSite_Load);
            this.bolConnectionTest = false;
            this.DBWork = new cDBWork();
            // The Load handler appends this to MMain.sqlConnSharePointLogon as the Password
            // setting of the SQLite connection string for the history query.
            this.StringRest = "Password=" + MMain.ProcessingStarter;
            this.InitializeComponent();
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Paired with testedData and read only in btnConnect_Click, to decide whether the context
        /// already in MMain.mainCtx can be reused.
        /// </summary>
        private bool bolConnectionTest;
        /// <summary>
        /// Holds URL, username, password and mode index, each separated by a newline. For example
        /// "a", "u", "p" and index 1 give four lines ending in "1". The separator keeps user "ab"
        /// with password "c" distinct from user "a" with password "bc".
        /// </summary>
        private string testedData;
        /// <summary>
        /// Connect saves each successful logon through this object, while Load reads history with
        /// its own SQLite query and does not use it.
        /// </summary>
        private cDBWork DBWork;
        private string StringRest;

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Disposes the container before the base form; the finally makes the base dispose run
            // even if that call throws.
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

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.RadListDataItem RadListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem RadListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem RadListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem RadListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem RadListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddSharePointSite));
            this.txtURL = new Telerik.WinControls.UI.RadTextBox();
            this.grpConnectionDetails = new Telerik.WinControls.UI.RadGroupBox();
            this.btnShowPassword = new Telerik.WinControls.UI.RadButton();
            this.drpAuthenticationMode = new Telerik.WinControls.UI.RadDropDownList();
            this.lblLastConnection = new Telerik.WinControls.UI.RadLabel();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.btnGetUsername = new Telerik.WinControls.UI.RadButton();
            this.txtUsername = new Telerik.WinControls.UI.RadTextBox();
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.lblUsername = new Telerik.WinControls.UI.RadLabel();
            this.chkUseCurrentUserCredentials = new Telerik.WinControls.UI.RadCheckBox();
            this.lblAuthenticationMode = new Telerik.WinControls.UI.RadLabel();
            this.chkRememberPassword = new Telerik.WinControls.UI.RadCheckBox();
            this.lblSharePointURL = new Telerik.WinControls.UI.RadLabel();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnConnect = new Telerik.WinControls.UI.RadButton();
            this.btnTestConnection = new Telerik.WinControls.UI.RadButton();
            this.lblConnectionHistory = new Telerik.WinControls.UI.RadLabel();
            this.ddConnectionHistory = new Telerik.WinControls.UI.RadDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnectionDetails)).BeginInit();
            this.grpConnectionDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpAuthenticationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGetUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseCurrentUserCredentials)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAuthenticationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRememberPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSharePointURL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTestConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConnectionHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddConnectionHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // txtURL
            // 
            this.txtURL.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtURL.Location = new System.Drawing.Point(14, 60);
            this.txtURL.MaximumSize = new System.Drawing.Size(656, 26);
            this.txtURL.MinimumSize = new System.Drawing.Size(656, 26);
            this.txtURL.Name = "txtURL";
            this.txtURL.NullText = "<Enter URL of your SharePoint site>";
            this.txtURL.RootElement.MaxSize = new System.Drawing.Size(656, 26);
            this.txtURL.RootElement.MinSize = new System.Drawing.Size(656, 26);
            this.txtURL.ShowNullText = true;
            this.txtURL.Size = new System.Drawing.Size(656, 26);
            this.txtURL.TabIndex = 2;
            // 
            // grpConnectionDetails
            // 
            this.grpConnectionDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpConnectionDetails.Controls.Add(this.btnShowPassword);
            this.grpConnectionDetails.Controls.Add(this.drpAuthenticationMode);
            this.grpConnectionDetails.Controls.Add(this.lblLastConnection);
            this.grpConnectionDetails.Controls.Add(this.txtPassword);
            this.grpConnectionDetails.Controls.Add(this.btnGetUsername);
            this.grpConnectionDetails.Controls.Add(this.txtUsername);
            this.grpConnectionDetails.Controls.Add(this.lblPassword);
            this.grpConnectionDetails.Controls.Add(this.lblUsername);
            this.grpConnectionDetails.Controls.Add(this.chkUseCurrentUserCredentials);
            this.grpConnectionDetails.Controls.Add(this.lblAuthenticationMode);
            this.grpConnectionDetails.Font = new System.Drawing.Font("Verdana", 10F);
            this.grpConnectionDetails.HeaderText = "Connection Details";
            this.grpConnectionDetails.Location = new System.Drawing.Point(14, 99);
            this.grpConnectionDetails.Name = "grpConnectionDetails";
            this.grpConnectionDetails.Size = new System.Drawing.Size(656, 180);
            this.grpConnectionDetails.TabIndex = 3;
            this.grpConnectionDetails.Text = "Connection Details";
            // 
            // btnShowPassword
            // 
            this.btnShowPassword.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnShowPassword.Location = new System.Drawing.Point(450, 150);
            this.btnShowPassword.Name = "btnShowPassword";
            this.btnShowPassword.Size = new System.Drawing.Size(200, 26);
            this.btnShowPassword.TabIndex = 16;
            this.btnShowPassword.Text = "Show password";
            // 
            // drpAuthenticationMode
            // 
            this.drpAuthenticationMode.Font = new System.Drawing.Font("Verdana", 10F);
            RadListDataItem1.Font = new System.Drawing.Font("Verdana", 10F);
            RadListDataItem1.Text = "Windows Authentication (NTML or Kerberos)";
            RadListDataItem2.Font = new System.Drawing.Font("Verdana", 10F);
            RadListDataItem2.Text = "SharePoint Online (Office 365)";
            RadListDataItem3.Font = new System.Drawing.Font("Verdana", 10F);
            RadListDataItem3.Text = "Anonymous";
            RadListDataItem4.Font = new System.Drawing.Font("Verdana", 10F);
            RadListDataItem4.Text = "Form Based";
            RadListDataItem5.Font = new System.Drawing.Font("Verdana", 10F);
            RadListDataItem5.Text = "Claims (ADFS -> BETA)";
            this.drpAuthenticationMode.Items.Add(RadListDataItem1);
            this.drpAuthenticationMode.Items.Add(RadListDataItem2);
            this.drpAuthenticationMode.Items.Add(RadListDataItem3);
            this.drpAuthenticationMode.Items.Add(RadListDataItem4);
            this.drpAuthenticationMode.Items.Add(RadListDataItem5);
            this.drpAuthenticationMode.Location = new System.Drawing.Point(155, 21);
            this.drpAuthenticationMode.MaximumSize = new System.Drawing.Size(495, 24);
            this.drpAuthenticationMode.MinimumSize = new System.Drawing.Size(495, 24);
            this.drpAuthenticationMode.Name = "drpAuthenticationMode";
            this.drpAuthenticationMode.Size = new System.Drawing.Size(495, 24);
            this.drpAuthenticationMode.TabIndex = 5;
            // 
            // lblLastConnection
            // 
            this.lblLastConnection.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblLastConnection.Location = new System.Drawing.Point(6, 153);
            this.lblLastConnection.MaximumSize = new System.Drawing.Size(450, 20);
            this.lblLastConnection.MinimumSize = new System.Drawing.Size(450, 20);
            this.lblLastConnection.Name = "lblLastConnection";
            this.lblLastConnection.RootElement.MaxSize = new System.Drawing.Size(450, 20);
            this.lblLastConnection.RootElement.MinSize = new System.Drawing.Size(450, 20);
            this.lblLastConnection.Size = new System.Drawing.Size(450, 20);
            this.lblLastConnection.TabIndex = 11;
            this.lblLastConnection.Text = "Last Connection: ";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtPassword.Location = new System.Drawing.Point(155, 114);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.NullText = "<Enter password to log to the SharePoint>";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.txtPassword.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.txtPassword.ShowNullText = true;
            this.txtPassword.Size = new System.Drawing.Size(495, 26);
            this.txtPassword.TabIndex = 10;
            // 
            // btnGetUsername
            // 
            this.btnGetUsername.Enabled = false;
            this.btnGetUsername.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnGetUsername.Location = new System.Drawing.Point(450, 51);
            this.btnGetUsername.Name = "btnGetUsername";
            this.btnGetUsername.Size = new System.Drawing.Size(200, 24);
            this.btnGetUsername.TabIndex = 12;
            this.btnGetUsername.Text = "Get Username";
            this.btnGetUsername.Visible = false;
            // 
            // txtUsername
            // 
            this.txtUsername.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtUsername.Location = new System.Drawing.Point(155, 86);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.NullText = "<Enter username to log to the SharePoint>";
            this.txtUsername.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.txtUsername.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.txtUsername.ShowNullText = true;
            this.txtUsername.Size = new System.Drawing.Size(495, 26);
            this.txtUsername.TabIndex = 8;
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblPassword.Location = new System.Drawing.Point(6, 116);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(72, 20);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "Password";
            // 
            // lblUsername
            // 
            this.lblUsername.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblUsername.Location = new System.Drawing.Point(5, 89);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(77, 20);
            this.lblUsername.TabIndex = 7;
            this.lblUsername.Text = "Username";
            // 
            // chkUseCurrentUserCredentials
            // 
            this.chkUseCurrentUserCredentials.Enabled = false;
            this.chkUseCurrentUserCredentials.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkUseCurrentUserCredentials.Location = new System.Drawing.Point(155, 51);
            this.chkUseCurrentUserCredentials.Name = "chkUseCurrentUserCredentials";
            this.chkUseCurrentUserCredentials.Size = new System.Drawing.Size(216, 20);
            this.chkUseCurrentUserCredentials.TabIndex = 6;
            this.chkUseCurrentUserCredentials.Text = "Use current user credentials";
            this.chkUseCurrentUserCredentials.Visible = false;
            // 
            // lblAuthenticationMode
            // 
            this.lblAuthenticationMode.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblAuthenticationMode.Location = new System.Drawing.Point(6, 24);
            this.lblAuthenticationMode.Name = "lblAuthenticationMode";
            this.lblAuthenticationMode.Size = new System.Drawing.Size(150, 20);
            this.lblAuthenticationMode.TabIndex = 4;
            this.lblAuthenticationMode.Text = "Authentication mode";
            // 
            // chkRememberPassword
            // 
            this.chkRememberPassword.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkRememberPassword.Location = new System.Drawing.Point(507, 38);
            this.chkRememberPassword.Name = "chkRememberPassword";
            this.chkRememberPassword.Size = new System.Drawing.Size(166, 20);
            this.chkRememberPassword.TabIndex = 13;
            this.chkRememberPassword.Text = "Remember Password";
            // 
            // lblSharePointURL
            // 
            this.lblSharePointURL.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblSharePointURL.Location = new System.Drawing.Point(14, 38);
            this.lblSharePointURL.Name = "lblSharePointURL";
            this.lblSharePointURL.Size = new System.Drawing.Size(231, 20);
            this.lblSharePointURL.TabIndex = 1;
            this.lblSharePointURL.Text = "URL of SharePoint site collection";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnCancel.Location = new System.Drawing.Point(536, 285);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(134, 24);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            // 
            // btnConnect
            // 
            this.btnConnect.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnConnect.Location = new System.Drawing.Point(396, 285);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(134, 24);
            this.btnConnect.TabIndex = 15;
            this.btnConnect.Text = "Connect";
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnTestConnection.Location = new System.Drawing.Point(15, 285);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(134, 24);
            this.btnTestConnection.TabIndex = 14;
            this.btnTestConnection.Text = "Test Connection";
            // 
            // lblConnectionHistory
            // 
            this.lblConnectionHistory.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblConnectionHistory.Location = new System.Drawing.Point(15, 12);
            this.lblConnectionHistory.Name = "lblConnectionHistory";
            this.lblConnectionHistory.Size = new System.Drawing.Size(138, 20);
            this.lblConnectionHistory.TabIndex = 5;
            this.lblConnectionHistory.Text = "Connection History";
            // 
            // ddConnectionHistory
            // 
            this.ddConnectionHistory.Font = new System.Drawing.Font("Verdana", 10F);
            this.ddConnectionHistory.Location = new System.Drawing.Point(160, 6);
            this.ddConnectionHistory.Name = "ddConnectionHistory";
            this.ddConnectionHistory.Size = new System.Drawing.Size(510, 26);
            this.ddConnectionHistory.TabIndex = 17;
            // 
            // FrmAddSharePointSite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(685, 320);
            this.Controls.Add(this.ddConnectionHistory);
            this.Controls.Add(this.lblConnectionHistory);
            this.Controls.Add(this.btnTestConnection);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.chkRememberPassword);
            this.Controls.Add(this.grpConnectionDetails);
            this.Controls.Add(this.lblSharePointURL);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConnect);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(693, 350);
            this.MinimumSize = new System.Drawing.Size(693, 350);
            this.Name = "FrmAddSharePointSite";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(693, 350);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAddSharePointSite";
            ((System.ComponentModel.ISupportInitialize)(this.txtURL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnectionDetails)).EndInit();
            this.grpConnectionDetails.ResumeLayout(false);
            this.grpConnectionDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.drpAuthenticationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGetUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseCurrentUserCredentials)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAuthenticationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRememberPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSharePointURL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTestConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConnectionHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddConnectionHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Each control is exposed through a virtual property whose setter is Synchronized, so it
        /// locks this form instance while assigning. Controls without handlers, like this one, only
        /// store the field.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadTextBox txtURL
        {
			get
            {
                return _txtURL;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                _txtURL = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtURL;

        internal virtual Telerik.WinControls.UI.RadGroupBox grpConnectionDetails
        {
			get
            {
                return _grpConnectionDetails;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                _grpConnectionDetails = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _grpConnectionDetails;

        /// <summary>
        /// Setting this property also moves the SelectedIndexChanged subscription: the old control
        /// loses drpAuthenticationMode_SelectedIndexChanged and the new one gains it, so the
        /// handler stays attached once, to whichever control is current.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadDropDownList drpAuthenticationMode
        {
			get
            {
                return _drpAuthenticationMode;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                Telerik.WinControls.UI.Data.PositionChangedEventHandler handler = this.drpAuthenticationMode_SelectedIndexChanged;
                if (_drpAuthenticationMode != null)
                {
                    _drpAuthenticationMode.SelectedIndexChanged -= handler;
                }

                // The field is replaced between the unsubscribe and the subscribe, so the old
                // instance is detached first; assigning null only detaches.
                _drpAuthenticationMode = value;
                if (_drpAuthenticationMode != null)
                {
                    _drpAuthenticationMode.SelectedIndexChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadDropDownList _drpAuthenticationMode;

        internal virtual Telerik.WinControls.UI.RadLabel lblLastConnection
        {
			get
            {
                return _lblLastConnection;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                _lblLastConnection = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblLastConnection;

        /// <summary>
        /// Uses the same rewiring pattern for ToggleStateChanged, which drives the warning box in
        /// chkRememberPassword_ToggleStateChanged.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox chkRememberPassword
        {
			get
            {
                return _chkRememberPassword;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                Telerik.WinControls.UI.StateChangedEventHandler handler = this.chkRememberPassword_ToggleStateChanged;
                if (_chkRememberPassword != null)
                {
                    _chkRememberPassword.ToggleStateChanged -= handler;
                }

                _chkRememberPassword = value;
                if (_chkRememberPassword != null)
                {
                    _chkRememberPassword.ToggleStateChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkRememberPassword;

        internal virtual Telerik.WinControls.UI.RadButton btnGetUsername
        {
			get
            {
                return _btnGetUsername;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                _btnGetUsername = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnGetUsername;

        internal virtual Telerik.WinControls.UI.RadTextBox txtPassword
        {
			get
            {
                return _txtPassword;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                _txtPassword = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtPassword;

        internal virtual Telerik.WinControls.UI.RadTextBox txtUsername
        {
			get
            {
                return _txtUsername;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                _txtUsername = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtUsername;

        internal virtual Telerik.WinControls.UI.RadLabel lblPassword
        {
			get
            {
                return _lblPassword;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                _lblPassword = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblPassword;

        internal virtual Telerik.WinControls.UI.RadLabel lblUsername
        {
			get
            {
                return _lblUsername;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                _lblUsername = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblUsername;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkUseCurrentUserCredentials
        {
			get
            {
                return _chkUseCurrentUserCredentials;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                _chkUseCurrentUserCredentials = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkUseCurrentUserCredentials;

        internal virtual Telerik.WinControls.UI.RadLabel lblAuthenticationMode
        {
			get
            {
                return _lblAuthenticationMode;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                _lblAuthenticationMode = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblAuthenticationMode;

        internal virtual Telerik.WinControls.UI.RadLabel lblSharePointURL
        {
			get
            {
                return _lblSharePointURL;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                _lblSharePointURL = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSharePointURL;

        internal virtual Telerik.WinControls.UI.RadButton btnCancel
        {
			get
            {
                return _btnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                // Wires btnCancel_Click. The same button is the form's CancelButton with
                // DialogResult Cancel, so pressing Escape clicks it and reaches this handler too.
                EventHandler handler = this.btnCancel_Click;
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

        private Telerik.WinControls.UI.RadButton _btnCancel;

        internal virtual Telerik.WinControls.UI.RadButton btnConnect
        {
			get
            {
                return _btnConnect;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                // Attaches btnConnect_Click, the only handler here that adds a site to
                // MMain.sPointCollection and saves it to history.
                EventHandler handler = this.btnConnect_Click;
                if (_btnConnect != null)
                {
                    _btnConnect.Click -= handler;
                }

                _btnConnect = value;
                if (_btnConnect != null)
                {
                    _btnConnect.Click += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnConnect;

        internal virtual Telerik.WinControls.UI.RadButton btnTestConnection
        {
			get
            {
                return _btnTestConnection;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                EventHandler handler = this.btnTestConnection_Click;
                if (_btnTestConnection != null)
                {
                    _btnTestConnection.Click -= handler;
                }

                _btnTestConnection = value;
                if (_btnTestConnection != null)
                {
                    _btnTestConnection.Click += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnTestConnection;

        internal virtual Telerik.WinControls.UI.RadButton btnShowPassword
        {
			get
            {
                return _btnShowPassword;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                // Hover and leave handlers move together, so a control never carries the one that
                // shows the password without the one that restores the caption.
                EventHandler handler = this.btnShowPassword_MouseHover;
                EventHandler handler2 = this.btnShowPassword_MouseLeave;
                if (_btnShowPassword != null)
                {
                    _btnShowPassword.MouseHover -= handler;
                    _btnShowPassword.MouseLeave -= handler2;
                }

                _btnShowPassword = value;
                if (_btnShowPassword != null)
                {
                    _btnShowPassword.MouseHover += handler;
                    _btnShowPassword.MouseLeave += handler2;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnShowPassword;

        internal virtual Telerik.WinControls.UI.RadLabel lblConnectionHistory
        {
			get
            {
                return _lblConnectionHistory;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                _lblConnectionHistory = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblConnectionHistory;

        internal virtual Telerik.WinControls.UI.RadDropDownList ddConnectionHistory
        {
			get
            {
                return _ddConnectionHistory;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
			set
            {
                // The history handler writes into txtURL, txtUsername, txtPassword and
                // drpAuthenticationMode. It fires only after Load adds items, by which time all of
                // those controls are assigned.
                Telerik.WinControls.UI.Data.PositionChangedEventHandler handler = this.ddConnectionHistory_SelectedIndexChanged;
                if (_ddConnectionHistory != null)
                {
                    _ddConnectionHistory.SelectedIndexChanged -= handler;
                }

                _ddConnectionHistory = value;
                if (_ddConnectionHistory != null)
                {
                    _ddConnectionHistory.SelectedIndexChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadDropDownList _ddConnectionHistory;

        /// <summary>
        /// Accepts the entered logon, or reuses a still-matching tested one, then registers the
        /// site and hides the form. Each failure returns early with the buttons enabled again and
        /// the form still open.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Reset first, so code that reads the flag after the form hides sees a non-cancelled
            // result; only btnCancel_Click sets it to true.
            MMain.SharePointAddCancelled = false;
            // Connect and Cancel stay disabled while the blocking queries run. Each failure path
            // enables them again before returning.
            ToggleButtons(false);
            var foundSite = false;

            // MMain.spData is filled before any test, so it holds the entered values even when the
            // connection then fails. The mode is stored as index text, for example "1" for
            // SharePoint Online.
            MMain.spData.URL = txtURL.Text;
            MMain.spData.Username = txtUsername.Text;
            MMain.spData.Password = txtPassword.Text;
            MMain.spData.AuthenticationMode = drpAuthenticationMode.SelectedIndex.ToString();

            // bolConnectionTest is true only after Test Connection succeeded in a mode other than
            // 4. In that case MMain.mainCtx already holds that context and no new request is made.
            // A history pick or a failed test clears the flag; data edited after the test is
            // tested again.
            if (bolConnectionTest == false || testedData != txtURL.Text + "\n" + txtUsername.Text + "\n" + txtPassword.Text + "\n" + drpAuthenticationMode.SelectedIndex)
            {
                lblLastConnection.ForeColor = Color.Black;
                lblLastConnection.Text = "Testing connection, please wait!";
                // Lets the status label repaint before the following calls block the UI thread.
                System.Windows.Forms.Application.DoEvents();
                // Built for every mode, but only the SharePoint Online case passes it on.
                var secureStr = MMain.GetPassword(txtPassword.Text);
                ClientContext ctx;
                
                // Check if the selected authentication mode is ADFS
                if (drpAuthenticationMode.SelectedIndex == 4)
                {
                    // Method only for SharePoint on-premises with AD FS- related error
                    OfficeDevPnP.Core.AuthenticationManager authManager = new OfficeDevPnP.Core.AuthenticationManager();

                    try
                    {
                        // In mode 4, creating the context is the authentication step; the site
                        // query below then runs on the returned context.
                        ctx = authManager.GetADFSUserNameMixedAuthenticatedContext(txtURL.Text, txtUsername.Text, txtPassword.Text, MMain.claimsDomain, MMain.claimsSTS, MMain.claimsIDPLD, 10);
                    }
                    catch (Exception ex)
                    {
                        // All the failure catches in this form handle errors the same way. An
                        // empty URL only puts a prompt in the label; otherwise the label asks to
                        // check the logon data, and the server message appears unless
                        // MMain.SuppressWarnings is set.
                        lblLastConnection.ForeColor = Color.Red;
                        
                        if (txtURL.Text != "")
                        {
                            lblLastConnection.Text = "No connection, please check logon data!";
                            if (MMain.SuppressWarnings == false)
                                Interaction.MsgBox("SharePoint Error message: " + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
                        }
                        else
                            lblLastConnection.Text = "Please enter SharePoint URL!";
                        ToggleButtons(true);
                        return;
                    }
                }
                else
                {
                    // Method for SharePoint on-premises and sharepoint online

                    try
                    {
                        // Only context construction and credential setup are inside this try; the
                        // server is not contacted until ExecuteQuery below.
                        ctx = new ClientContext(txtURL.Text);
                        switch (drpAuthenticationMode.SelectedIndex)
                        {
                            // Active Directory - NTML/Kerberos authentication
                            case 0:
                                {
                                    ctx.Credentials = new NetworkCredential(txtUsername.Text, txtPassword.Text);
                                    break;
                                }

                            // SharePoint Online authentication
                            case 1:
                                {
                                    ctx.Credentials = new SharePointOnlineCredentials(txtUsername.Text, secureStr);
                                    break;
                                }

                            // Anonymous authentication
                            case 2:
                                {
                                    ctx.AuthenticationMode = ClientAuthenticationMode.Anonymous;
                                    break;
                                }

                            // Form based (Claims) authentication
                            case 3:
                                {
                                    ctx.AuthenticationMode = ClientAuthenticationMode.FormsAuthentication;
                                    FormsAuthenticationLoginInfo formsAuthenticationLoginInfo = new FormsAuthenticationLoginInfo(txtUsername.Text, txtPassword.Text);
                                    ctx.FormsAuthenticationLoginInfo = formsAuthenticationLoginInfo;
                                    break;
                                }

                            // Reached when SelectedIndex is -1 (nothing selected), because index 4
                            // takes the other branch; it falls back to Windows credentials.
                            default:
                                {
                                    ctx.Credentials = new NetworkCredential(txtUsername.Text, txtPassword.Text);
                                    break;
                                }
                        }
                    }
                    catch (Exception ex)
                    {
                        lblLastConnection.ForeColor = Color.Red;
                        
                        if (txtURL.Text != "")
                        {
                            lblLastConnection.Text = "No connection, please check logon data!";
                            if (MMain.SuppressWarnings == false)
                                Interaction.MsgBox("SharePoint Error message: " + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
                        }
                        else
                            lblLastConnection.Text = "Please enter SharePoint URL!";
                        ToggleButtons(true);
                        return;
                    }
                }

                // Try to connect to the site
                try
                {
                    // Loading the Site object forces one round trip that checks URL and
                    // credentials. An exception from either ExecuteQuery lands in the catch below.
                    Site site = ctx.Site;
                    ctx.Load<Site>(site);
                    ctx.ExecuteQuery();

                    // ServerVersion is filled only by the first ExecuteQuery, so this check must
                    // come after it. Major version 14 is SharePoint 2010, whose client model has
                    // no PeopleManager. For every other version, outside Anonymous mode, the
                    // profile of the entered username is also loaded, and a failure there counts
                    // as a failed connection even though the site loaded.
                    if (ctx.ServerVersion.ToString().StartsWith("14") == false && drpAuthenticationMode.SelectedIndex != 2)
                    {
                        PeopleManager peopleManager = new PeopleManager(ctx);
                        PersonProperties personProps = peopleManager.GetPropertiesFor(txtUsername.Text);
                        ctx.Load(personProps);
                        ctx.ExecuteQuery();
                    }

                    // Set only after every query has succeeded, so a failed attempt leaves any
                    // earlier context in MMain.mainCtx.
                    MMain.mainCtx = ctx;
                    lblLastConnection.ForeColor = Color.Green;
                    lblLastConnection.Text = "SharePoint connection works...";

                    // URLs are compared as exact, case-sensitive strings, so the same address with
                    // and without a trailing slash counts as two sites. An existing entry is not
                    // updated with the new credentials.
                    foreach (SharePointCollection sPoints in MMain.sPointCollection)
                    {
                        if (sPoints.URL == txtURL.Text)
                            foundSite = true;
                    }

                    if (!foundSite)
                        MMain.sPointCollection.Add(new SharePointCollection(txtURL.Text, txtUsername.Text, txtPassword.Text, drpAuthenticationMode.SelectedIndex.ToString(), MMain.claimsDomain, MMain.claimsSTS, MMain.claimsIDPLD));

                    // The password saved to history is blank unless Remember Password is checked;
                    // URL, mode and username are saved either way.
                    string pasWrd = txtPassword.Text;
                    if (chkRememberPassword.Checked == false)
                        pasWrd = "";

                    // Add SharePoint connection data to SharePoint logon database
                    try
                    {
                        // Any exception while saving history is caught and dropped; the form still
                        // hides with the connection already published.
                        DBWork.AddConnectionData(txtURL.Text, drpAuthenticationMode.SelectedIndex, txtUsername.Text, pasWrd);
                    }
                    catch (Exception excrap)
                    {
                    }

                    Hide();
                }
                catch (Exception ex)
                {
                    lblLastConnection.ForeColor = Color.Red;
                        
                    if (txtURL.Text != "")
                    {
                        lblLastConnection.Text = "No connection, please check logon data!";
                        if (MMain.SuppressWarnings == false)
                            Interaction.MsgBox("SharePoint Error message: " + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
                    }
                    else
                        lblLastConnection.Text = "Please enter SharePoint URL!";
                    ToggleButtons(true);
                    return;
                }
            }
            else
            {
                // Reuse branch: the tested context in MMain.mainCtx stays as it is, and only the
                // collection and history steps of the success path run.
                foreach (SharePointCollection sPoints in MMain.sPointCollection)
                {
                    if (sPoints.URL == txtURL.Text)
                        foundSite = true;
                }
                
                if (foundSite == false)
                    MMain.sPointCollection.Add(new SharePointCollection(txtURL.Text, txtUsername.Text, txtPassword.Text, drpAuthenticationMode.SelectedIndex.ToString(), MMain.claimsDomain, MMain.claimsSTS, MMain.claimsIDPLD));

                string pasWrd = txtPassword.Text;
                if (chkRememberPassword.Checked == false)
                    pasWrd = "";

                // Add SharePoint connection data to SharePoint logon database
                try
                {
                    DBWork.AddConnectionData(txtURL.Text, drpAuthenticationMode.SelectedIndex, txtUsername.Text, pasWrd);
                }
                catch (Exception excrap)
                {
                }

                Hide();
            }
        }

        /// <summary>
        /// Builds a context the same way as btnConnect_Click and reports the result in the label,
        /// without closing the form or disabling buttons. Only a full success in modes 0 to 3
        /// stores the context and the input snapshot for Connect to reuse.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            lblLastConnection.ForeColor = Color.Black;
            lblLastConnection.Text = "Testing connection, please wait!";
            System.Windows.Forms.Application.DoEvents();
            var secureStr = MMain.GetPassword(txtPassword.Text);

            // Check if the selected authentication mode is ADFS
            if (drpAuthenticationMode.SelectedIndex == 4)
            {
                // Method only for SharePoint on-premises with AD FS- related error
                OfficeDevPnP.Core.AuthenticationManager authManager = new OfficeDevPnP.Core.AuthenticationManager();
                try
                {
                    // In mode 4 only context creation is tried. The returned context is discarded,
                    // no site query runs and bolConnectionTest keeps its value; the mode index in
                    // testedData cannot match 4, so Connect authenticates again.
                    authManager.GetADFSUserNameMixedAuthenticatedContext(txtURL.Text, txtUsername.Text, txtPassword.Text, MMain.claimsDomain, MMain.claimsSTS, MMain.claimsIDPLD, 10);
                }
                catch (Exception ex)
                {
                    lblLastConnection.ForeColor = Color.Red;
                        
                    if (txtURL.Text != "")
                    {
                        lblLastConnection.Text = "No connection, please check logon data!";
                        if (MMain.SuppressWarnings == false)
                            Interaction.MsgBox("SharePoint Error message: " + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
                    }
                    else
                        lblLastConnection.Text = "Please enter SharePoint URL!";
                    // Returns without touching bolConnectionTest or testedData.
                    return;
                }
            }
            else
            {
                // Method for SharePoint on-premises and sharepoint online
                try
                {
                    ClientContext ctx = new ClientContext(txtURL.Text);
                    switch (drpAuthenticationMode.SelectedIndex)
                    {
                        // Active Directory - NTML/Kerberos authentication
                        case 0:
                            {
                                ctx.Credentials = new NetworkCredential(txtUsername.Text, txtPassword.Text);
                                break;
                            }

                        // SharePoint Online authentication
                        case 1:
                            {
                                ctx.Credentials = new SharePointOnlineCredentials(txtUsername.Text, secureStr);
                                break;
                            }
                        // Anonymous authentication
                        case 2:
                            {
                                ctx.AuthenticationMode = ClientAuthenticationMode.Anonymous;
                                break;
                            }

                        // Form based (Claims) authentication
                        case 3:
                            {
                                ctx.AuthenticationMode = ClientAuthenticationMode.FormsAuthentication;
                                FormsAuthenticationLoginInfo formsAuthenticationLoginInfo = new FormsAuthenticationLoginInfo(txtUsername.Text, txtPassword.Text);
                                ctx.FormsAuthenticationLoginInfo = formsAuthenticationLoginInfo;
                                break;
                            }

                        default:
                            {
                                ctx.Credentials = new NetworkCredential(txtUsername.Text, txtPassword.Text);
                                break;
                            }
                    }

                    Site site = ctx.Site;
                    ctx.Load(site);
                    ctx.ExecuteQuery();

                    // Applies the same version and Anonymous check as btnConnect_Click, so Test
                    // and Connect accept the same logons in modes 0 to 3.
                    if (ctx.ServerVersion.ToString().StartsWith("14") == false && drpAuthenticationMode.SelectedIndex != 2)
                    {
                        PeopleManager peopleManager = new PeopleManager(ctx);
                        PersonProperties personProps = peopleManager.GetPropertiesFor(txtUsername.Text);
                        ctx.Load(personProps);
                        ctx.ExecuteQuery();
                    }

                    lblLastConnection.ForeColor = Color.Green;
                    lblLastConnection.Text = "SharePoint connection works...";
                    // Stored together with the flag and the snapshot below; Connect reuses this
                    // context only while the snapshot still matches the fields.
                    MMain.mainCtx = ctx;
                    bolConnectionTest = true;
                    testedData = txtURL.Text + "\n" + txtUsername.Text + "\n" + txtPassword.Text + "\n" + drpAuthenticationMode.SelectedIndex;
                }
                catch (Exception ex)
                {
                    lblLastConnection.ForeColor = Color.Red;
                        
                    if (txtURL.Text != "")
                    {
                        lblLastConnection.Text = "No connection, please check logon data!";
                        if (MMain.SuppressWarnings == false)
                            Interaction.MsgBox("SharePoint Error message: " + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
                    }
                    else
                        lblLastConnection.Text = "Please enter SharePoint URL!";
                    // Clearing the flag makes Connect run its own queries. testedData keeps its
                    // old value, but it is not read while the flag is false.
                    bolConnectionTest = false;
                }
            }
        }

        /// <summary>
        /// Enables or disables Connect and Cancel together and leaves Test Connection alone. The
        /// return value is always null and no caller reads it.
        /// </summary>
        private object ToggleButtons(bool enable)
        {
            btnConnect.Enabled = enable;
            btnCancel.Enabled = enable;
            return null;
        }

        private void FrmAddSharePointSite_Load(object sender, EventArgs e)
        {
            // ProductVersion is the version of the assembly that contains this form.
            Text = "Add SharePoint Site - " + MMain.AppProductName + " (Version " + ProductVersion.ToString() + ")";
            lblLastConnection.Text = "";
            // Setting the index fires drpAuthenticationMode_SelectedIndexChanged. Index 1
            // (SharePoint Online) is the default and does not open the claims dialog.
            drpAuthenticationMode.SelectedIndex = 1;

            // Loads previous connections of the current user
            string strSQLCommand = "SELECT RMUser, SharePointURL, AuthenticationType, Username, Password FROM SharePointLogon WHERE RMUser = @RMUser";
            // The connection string is the shared logon setting plus StringRest from the
            // constructor.
            using (var sqlCon3 = new System.Data.SQLite.SQLiteConnection(MMain.sqlConnSharePointLogon + StringRest))
            {
                sqlCon3.Open();
                using (var sqlCom3 = new System.Data.SQLite.SQLiteCommand(sqlCon3))
                {
                    sqlCom3.CommandText = strSQLCommand;
                    // Lists only rows saved under the current Windows user name, passed as a
                    // parameter rather than written into the query text.
                    sqlCom3.Parameters.AddWithValue("@RMUser", Environment.UserName);
                    var sqlReader = sqlCom3.ExecuteReader();
                    while (sqlReader.Read())
                    {
                        try
                        {
                            // Maps the row onto the item: URL as text, username as description,
                            // password as value, and the mode index as a string in Tag, which the
                            // history handler converts back to an int.
                            var item = new Telerik.WinControls.UI.DescriptionTextListDataItem();
                            item.Text = Conversions.ToString(sqlReader["SharePointURL"]);
                            item.Tag = sqlReader["AuthenticationType"].ToString();
                            item.DescriptionText = Conversions.ToString(sqlReader["Username"]);
                            item.Value = RuntimeHelpers.GetObjectValue(sqlReader["Password"]);

                            // A row that throws during conversion is skipped by the catch, and the
                            // remaining rows still load.
                            ddConnectionHistory.Items.Add(item);
                        }
                        catch (Exception exRow)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Index 4 opens FrmSetClaims modally whenever the index becomes 4, whether the user picked
        /// it or a history entry set it.
        /// </summary>
        private void drpAuthenticationMode_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (drpAuthenticationMode.SelectedIndex == 4) // Claims (ADFS -> BETA)
            {
                My.MyProject.Forms.FrmSetClaims.ShowDialog();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Read after the form hides, this flag separates a cancel from a successful Connect,
            // which sets it to false.
            MMain.SharePointAddCancelled = true;
            Hide();
        }

        private void btnShowPassword_MouseHover(object sender, EventArgs e)
        {
            // Shows the password in clear text as the button caption while the pointer rests on
            // the button.
            btnShowPassword.Text = txtPassword.Text;
        }

        private void btnShowPassword_MouseLeave(object sender, EventArgs e)
        {
            btnShowPassword.Text = "Show password";
        }

        private void ddConnectionHistory_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Connection history
            try
            {
                // With nothing selected the cast gives null and reading item.Text throws; the
                // catch then leaves every field as it was. A throw further down leaves the fields
                // already assigned above it changed.
                var item = new Telerik.WinControls.UI.DescriptionTextListDataItem();
                item = (Telerik.WinControls.UI.DescriptionTextListDataItem)ddConnectionHistory.SelectedItem;
                txtURL.Text = item.Text;
                txtUsername.Text = item.DescriptionText;
                txtPassword.Text = Conversions.ToString(item.Value);
                // Converting Tag back restores the mode. If the mode is 4, this assignment opens
                // the claims dialog before the lines below run.
                drpAuthenticationMode.SelectedIndex = Conversions.ToInteger(item.Tag);
                // A test made before this pick does not apply to the loaded values, so Connect
                // will query again.
                bolConnectionTest = false;
                lblLastConnection.Text = "";
            }
            catch (Exception exxItem)
            {
            }
        }

        private void chkRememberPassword_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // The warning appears only when the box becomes checked; unchecking shows nothing.
            if (chkRememberPassword.Checked)
            {
                Interaction.MsgBox("SharePoint password will be stored in ReplaceMagic database under your username. Please keep in mind that we cannot control if somebody will have access to ReplaceMagic database outside of our application. Of course, ReplaceMagic database is encrypted.", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "SharePoint credentials storage");
            }
        }
    }
}
