using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;


namespace Cynotia.ReplaceMagic
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrmAddSharePointTenant : Telerik.WinControls.UI.RadForm
    {
        // overrides dispose to clean up the component list.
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

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("lblURLOfTenantAdmin")]
        private Telerik.WinControls.UI.RadLabel _lblURLOfTenantAdmin;
        [AccessedThroughProperty("txtSharePointLink")]
        private Telerik.WinControls.UI.RadTextBox _txtSharePointLink;
        [AccessedThroughProperty("grpConnectionDetails")]
        private Telerik.WinControls.UI.RadGroupBox _grpConnectionDetails;
        [AccessedThroughProperty("lblLastConnection")]
        private Telerik.WinControls.UI.RadLabel _lblLastConnection;
        [AccessedThroughProperty("chkRemeberPassword")]
        private Telerik.WinControls.UI.RadCheckBox _chkRemeberPassword;
        [AccessedThroughProperty("btnGetUsername")]
        private Telerik.WinControls.UI.RadButton _btnGetUsername;
        [AccessedThroughProperty("txtPassword")]
        private Telerik.WinControls.UI.RadTextBox _txtPassword;
        [AccessedThroughProperty("txtUsername")]
        private Telerik.WinControls.UI.RadTextBox _txtUsername;
        [AccessedThroughProperty("lblPassword")]
        private Telerik.WinControls.UI.RadLabel _lblPassword;
        [AccessedThroughProperty("lblUsername")]
        private Telerik.WinControls.UI.RadLabel _lblUsername;
        [AccessedThroughProperty("chkUseCurrentUserCredentials")]
        private Telerik.WinControls.UI.RadCheckBox _chkUseCurrentUserCredentials;
        [AccessedThroughProperty("lblAuthenticationMode")]
        private Telerik.WinControls.UI.RadLabel _lblAuthenticationMode;
        [AccessedThroughProperty("btnConnect")]
        private Telerik.WinControls.UI.RadButton _btnConnect;
        [AccessedThroughProperty("btnCancel")]
        private Telerik.WinControls.UI.RadButton _btnCancel;
        [AccessedThroughProperty("drpAuthenticationMode")]
        private Telerik.WinControls.UI.RadDropDownList _drpAuthenticationMode;
        [AccessedThroughProperty("btnOK")]
        private Telerik.WinControls.UI.RadButton _btnOK;
        [AccessedThroughProperty("chkSPLastAccessedDate")]
        private Telerik.WinControls.UI.RadCheckBox _chkSPLastAccessedDate;
        [AccessedThroughProperty("chkSPLastModifiedDate")]
        private Telerik.WinControls.UI.RadCheckBox _chkSPLastModifiedDate;
        [AccessedThroughProperty("chkSPDisableContentApproval")]
        private Telerik.WinControls.UI.RadCheckBox _chkSPDisableContentApproval;
        [AccessedThroughProperty("chkSPDisableForceCheckOut")]
        private Telerik.WinControls.UI.RadCheckBox _chkSPDisableForceCheckOut;
        [AccessedThroughProperty("chkSPDisableMinorVersions")]
        private Telerik.WinControls.UI.RadCheckBox _chkSPDisableMinorVersions;
        [AccessedThroughProperty("chkSPDisableVersioning")]
        private Telerik.WinControls.UI.RadCheckBox _chkSPDisableVersioning;
        [AccessedThroughProperty("rpvSharePoint")]
        private Telerik.WinControls.UI.RadPageView _rpvSharePoint;
        [AccessedThroughProperty("vpConnection")]
        private Telerik.WinControls.UI.RadPageViewPage _vpConnection;
        [AccessedThroughProperty("vpConfiguration")]
        private Telerik.WinControls.UI.RadPageViewPage _vpConfiguration;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddSharePointTenant));
            this.lblURLOfTenantAdmin = new Telerik.WinControls.UI.RadLabel();
            this.txtSharePointLink = new Telerik.WinControls.UI.RadTextBox();
            this.grpConnectionDetails = new Telerik.WinControls.UI.RadGroupBox();
            this.drpAuthenticationMode = new Telerik.WinControls.UI.RadDropDownList();
            this.lblLastConnection = new Telerik.WinControls.UI.RadLabel();
            this.btnConnect = new Telerik.WinControls.UI.RadButton();
            this.btnGetUsername = new Telerik.WinControls.UI.RadButton();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.txtUsername = new Telerik.WinControls.UI.RadTextBox();
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.lblUsername = new Telerik.WinControls.UI.RadLabel();
            this.chkUseCurrentUserCredentials = new Telerik.WinControls.UI.RadCheckBox();
            this.lblAuthenticationMode = new Telerik.WinControls.UI.RadLabel();
            this.chkRemeberPassword = new Telerik.WinControls.UI.RadCheckBox();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.chkSPLastAccessedDate = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSPLastModifiedDate = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSPDisableContentApproval = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSPDisableForceCheckOut = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSPDisableMinorVersions = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSPDisableVersioning = new Telerik.WinControls.UI.RadCheckBox();
            this.rpvSharePoint = new Telerik.WinControls.UI.RadPageView();
            this.vpConnection = new Telerik.WinControls.UI.RadPageViewPage();
            this.vpConfiguration = new Telerik.WinControls.UI.RadPageViewPage();
            ((System.ComponentModel.ISupportInitialize)this.lblURLOfTenantAdmin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtSharePointLink).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.grpConnectionDetails).BeginInit();
            this.grpConnectionDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.drpAuthenticationMode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblLastConnection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnConnect).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnGetUsername).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtPassword).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtUsername).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblPassword).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblUsername).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkUseCurrentUserCredentials).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblAuthenticationMode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkRemeberPassword).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSPLastAccessedDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSPLastModifiedDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSPDisableContentApproval).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSPDisableForceCheckOut).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSPDisableMinorVersions).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSPDisableVersioning).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rpvSharePoint).BeginInit();
            this.rpvSharePoint.SuspendLayout();
            this.vpConnection.SuspendLayout();
            this.vpConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // lblURLOfTenantAdmin
            // 
            this.lblURLOfTenantAdmin.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblURLOfTenantAdmin.Location = new System.Drawing.Point(3, 11);
            this.lblURLOfTenantAdmin.Name = "lblURLOfTenantAdmin";
            this.lblURLOfTenantAdmin.Size = new System.Drawing.Size(132, 20);
            this.lblURLOfTenantAdmin.TabIndex = 0;
            this.lblURLOfTenantAdmin.Text = "URL of SharePoint";
            // 
            // txtSharePointLink
            // 
            this.txtSharePointLink.Font = new System.Drawing.Font("Verdana", 10f);
            this.txtSharePointLink.Location = new System.Drawing.Point(2, 37);
            this.txtSharePointLink.MaximumSize = new System.Drawing.Size(656, 24);
            this.txtSharePointLink.MinimumSize = new System.Drawing.Size(656, 24);
            this.txtSharePointLink.Name = "txtSharePointLink";
            // 
            // 
            // 
            this.txtSharePointLink.RootElement.MaxSize = new System.Drawing.Size(656, 24);
            this.txtSharePointLink.RootElement.MinSize = new System.Drawing.Size(656, 24);
            this.txtSharePointLink.Size = new System.Drawing.Size(656, 24);
            this.txtSharePointLink.TabIndex = 1;
            // 
            // grpConnectionDetails
            // 
            this.grpConnectionDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpConnectionDetails.BackColor = System.Drawing.Color.White;
            this.grpConnectionDetails.Controls.Add(this.drpAuthenticationMode);
            this.grpConnectionDetails.Controls.Add(this.lblLastConnection);
            this.grpConnectionDetails.Controls.Add(this.btnConnect);
            this.grpConnectionDetails.Controls.Add(this.btnGetUsername);
            this.grpConnectionDetails.Controls.Add(this.txtPassword);
            this.grpConnectionDetails.Controls.Add(this.txtUsername);
            this.grpConnectionDetails.Controls.Add(this.lblPassword);
            this.grpConnectionDetails.Controls.Add(this.lblUsername);
            this.grpConnectionDetails.Controls.Add(this.chkUseCurrentUserCredentials);
            this.grpConnectionDetails.Controls.Add(this.lblAuthenticationMode);
            this.grpConnectionDetails.Font = new System.Drawing.Font("Verdana", 10f);
            this.grpConnectionDetails.HeaderText = "Connection Details";
            this.grpConnectionDetails.Location = new System.Drawing.Point(3, 76);
            this.grpConnectionDetails.Name = "grpConnectionDetails";
            this.grpConnectionDetails.Size = new System.Drawing.Size(679, 199);
            this.grpConnectionDetails.TabIndex = 2;
            this.grpConnectionDetails.Text = "Connection Details";
            // 
            // drpAuthenticationMode
            // 
            this.drpAuthenticationMode.Font = new System.Drawing.Font("Verdana", 10f);
            RadListDataItem1.Font = new System.Drawing.Font("Verdana", 10f);
            RadListDataItem1.Text = "Windows Authentication (NTML or Kerberos)";
            RadListDataItem2.Font = new System.Drawing.Font("Verdana", 10f);
            RadListDataItem2.Text = "SharePoint Online (Office 365)";
            RadListDataItem3.Font = new System.Drawing.Font("Verdana", 10f);
            RadListDataItem3.Text = "Anonymous";
            RadListDataItem4.Font = new System.Drawing.Font("Verdana", 10f);
            RadListDataItem4.Text = "Form Based";
            RadListDataItem5.Font = new System.Drawing.Font("Verdana", 10f);
            RadListDataItem5.Text = "Claims (AD FS)";
            this.drpAuthenticationMode.Items.Add(RadListDataItem1);
            this.drpAuthenticationMode.Items.Add(RadListDataItem2);
            this.drpAuthenticationMode.Items.Add(RadListDataItem3);
            this.drpAuthenticationMode.Items.Add(RadListDataItem4);
            this.drpAuthenticationMode.Items.Add(RadListDataItem5);
            this.drpAuthenticationMode.Location = new System.Drawing.Point(151, 20);
            this.drpAuthenticationMode.MaximumSize = new System.Drawing.Size(505, 24);
            this.drpAuthenticationMode.Name = "drpAuthenticationMode";
            this.drpAuthenticationMode.Size = new System.Drawing.Size(500, 24);
            this.drpAuthenticationMode.TabIndex = 9;
            // 
            // lblLastConnection
            // 
            this.lblLastConnection.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblLastConnection.Location = new System.Drawing.Point(249, 169);
            this.lblLastConnection.Name = "lblLastConnection";
            this.lblLastConnection.Size = new System.Drawing.Size(218, 20);
            this.lblLastConnection.TabIndex = 7;
            this.lblLastConnection.Text = "Connection Test: NOT TESTED";
            // 
            // btnConnect
            // 
            this.btnConnect.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnConnect.Location = new System.Drawing.Point(293, 139);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(135, 24);
            this.btnConnect.TabIndex = 6;
            this.btnConnect.Text = "Test Connection";
            // 
            // btnGetUsername
            // 
            this.btnGetUsername.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnGetUsername.Location = new System.Drawing.Point(474, 86);
            this.btnGetUsername.Name = "btnGetUsername";
            this.btnGetUsername.Size = new System.Drawing.Size(177, 24);
            this.btnGetUsername.TabIndex = 5;
            this.btnGetUsername.Text = "Get Username";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Verdana", 10f);
            this.txtPassword.Location = new System.Drawing.Point(151, 111);
            this.txtPassword.MaximumSize = new System.Drawing.Size(335, 24);
            this.txtPassword.Name = "txtPassword";
            // 
            // 
            // 
            this.txtPassword.RootElement.MaxSize = new System.Drawing.Size(335, 24);
            this.txtPassword.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.txtPassword.Size = new System.Drawing.Size(316, 24);
            this.txtPassword.TabIndex = 4;
            // 
            // txtUsername
            // 
            this.txtUsername.Font = new System.Drawing.Font("Verdana", 10f);
            this.txtUsername.Location = new System.Drawing.Point(151, 86);
            this.txtUsername.MaximumSize = new System.Drawing.Size(335, 24);
            this.txtUsername.Name = "txtUsername";
            // 
            // 
            // 
            this.txtUsername.RootElement.MaxSize = new System.Drawing.Size(335, 24);
            this.txtUsername.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.txtUsername.Size = new System.Drawing.Size(316, 24);
            this.txtUsername.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblPassword.Location = new System.Drawing.Point(6, 114);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(72, 20);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "Password";
            // 
            // lblUsername
            // 
            this.lblUsername.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblUsername.Location = new System.Drawing.Point(5, 89);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(77, 20);
            this.lblUsername.TabIndex = 2;
            this.lblUsername.Text = "Username";
            // 
            // chkUseCurrentUserCredentials
            // 
            this.chkUseCurrentUserCredentials.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkUseCurrentUserCredentials.Location = new System.Drawing.Point(151, 50);
            this.chkUseCurrentUserCredentials.Name = "chkUseCurrentUserCredentials";
            this.chkUseCurrentUserCredentials.Size = new System.Drawing.Size(216, 20);
            this.chkUseCurrentUserCredentials.TabIndex = 3;
            this.chkUseCurrentUserCredentials.Text = "Use current user credentials";
            // 
            // lblAuthenticationMode
            // 
            this.lblAuthenticationMode.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblAuthenticationMode.Location = new System.Drawing.Point(6, 24);
            this.lblAuthenticationMode.Name = "lblAuthenticationMode";
            this.lblAuthenticationMode.Size = new System.Drawing.Size(150, 20);
            this.lblAuthenticationMode.TabIndex = 1;
            this.lblAuthenticationMode.Text = "Authentication mode";
            // 
            // chkRemeberPassword
            // 
            this.chkRemeberPassword.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkRemeberPassword.Location = new System.Drawing.Point(2, 283);
            this.chkRemeberPassword.Name = "chkRemeberPassword";
            this.chkRemeberPassword.Size = new System.Drawing.Size(254, 20);
            this.chkRemeberPassword.TabIndex = 6;
            this.chkRemeberPassword.Text = "Remember Connection && Settings";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnCancel.Location = new System.Drawing.Point(582, 281);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnOK.Location = new System.Drawing.Point(476, 281);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 24);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "Ok";
            // 
            // chkSPLastAccessedDate
            // 
            this.chkSPLastAccessedDate.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkSPLastAccessedDate.Location = new System.Drawing.Point(12, 20);
            this.chkSPLastAccessedDate.Name = "chkSPLastAccessedDate";
            this.chkSPLastAccessedDate.Size = new System.Drawing.Size(269, 20);
            this.chkSPLastAccessedDate.TabIndex = 13;
            this.chkSPLastAccessedDate.Text = "Do not change \"Last accessed\" date";
            // 
            // chkSPLastModifiedDate
            // 
            this.chkSPLastModifiedDate.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkSPLastModifiedDate.Location = new System.Drawing.Point(12, 46);
            this.chkSPLastModifiedDate.Name = "chkSPLastModifiedDate";
            this.chkSPLastModifiedDate.Size = new System.Drawing.Size(263, 20);
            this.chkSPLastModifiedDate.TabIndex = 11;
            this.chkSPLastModifiedDate.Text = "Do not change \"Last modifed\" date";
            // 
            // chkSPDisableContentApproval
            // 
            this.chkSPDisableContentApproval.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkSPDisableContentApproval.Location = new System.Drawing.Point(12, 150);
            this.chkSPDisableContentApproval.Name = "chkSPDisableContentApproval";
            this.chkSPDisableContentApproval.Size = new System.Drawing.Size(200, 20);
            this.chkSPDisableContentApproval.TabIndex = 15;
            this.chkSPDisableContentApproval.Text = "Disable content approval?";
            // 
            // chkSPDisableForceCheckOut
            // 
            this.chkSPDisableForceCheckOut.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkSPDisableForceCheckOut.Location = new System.Drawing.Point(12, 124);
            this.chkSPDisableForceCheckOut.Name = "chkSPDisableForceCheckOut";
            this.chkSPDisableForceCheckOut.Size = new System.Drawing.Size(191, 20);
            this.chkSPDisableForceCheckOut.TabIndex = 14;
            this.chkSPDisableForceCheckOut.Text = "Disable force check-out?";
            // 
            // chkSPDisableMinorVersions
            // 
            this.chkSPDisableMinorVersions.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkSPDisableMinorVersions.Location = new System.Drawing.Point(12, 98);
            this.chkSPDisableMinorVersions.Name = "chkSPDisableMinorVersions";
            this.chkSPDisableMinorVersions.Size = new System.Drawing.Size(339, 20);
            this.chkSPDisableMinorVersions.TabIndex = 12;
            this.chkSPDisableMinorVersions.Text = "Disable minor versions (only native libraries)?";
            // 
            // chkSPDisableVersioning
            // 
            this.chkSPDisableVersioning.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkSPDisableVersioning.Location = new System.Drawing.Point(12, 72);
            this.chkSPDisableVersioning.Name = "chkSPDisableVersioning";
            this.chkSPDisableVersioning.Size = new System.Drawing.Size(155, 20);
            this.chkSPDisableVersioning.TabIndex = 10;
            this.chkSPDisableVersioning.Text = "Disable versioning?";
            // 
            // rpvSharePoint
            // 
            this.rpvSharePoint.AllowShowFocusCues = true;
            this.rpvSharePoint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rpvSharePoint.Controls.Add(this.vpConnection);
            this.rpvSharePoint.Controls.Add(this.vpConfiguration);
            this.rpvSharePoint.DefaultPage = this.vpConnection;
            this.rpvSharePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rpvSharePoint.Font = new System.Drawing.Font("Verdana", 10f);
            this.rpvSharePoint.Location = new System.Drawing.Point(0, 0);
            this.rpvSharePoint.Name = "rpvSharePoint";
            this.rpvSharePoint.PageBackColor = System.Drawing.Color.White;
            this.rpvSharePoint.SelectedPage = this.vpConnection;
            this.rpvSharePoint.Size = new System.Drawing.Size(808, 317);
            this.rpvSharePoint.TabIndex = 10;
            this.rpvSharePoint.ViewMode = Telerik.WinControls.UI.PageViewMode.Backstage;
            this.rpvSharePoint.GetChildAt(0).GetChildAt(0).MinSize = new System.Drawing.Size(110, 0);
            ((Telerik.WinControls.UI.RadPageViewBackstageElement)(this.rpvSharePoint.GetChildAt(0)))
                .BackColor2 = System.Drawing.Color.White;
            ((Telerik.WinControls.UI.RadPageViewBackstageElement)(this.rpvSharePoint.GetChildAt(0)))
                .BackColor3 = System.Drawing.Color.White;
            ((Telerik.WinControls.UI.RadPageViewBackstageElement)(this.rpvSharePoint.GetChildAt(0)))
                .BackColor4 = System.Drawing.Color.White;
            ((Telerik.WinControls.UI.RadPageViewBackstageElement)(this.rpvSharePoint.GetChildAt(0)))
                .BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // 
            // vpConnection
            // 
            this.vpConnection.BackColor = System.Drawing.Color.White;
            this.vpConnection.Controls.Add(this.lblURLOfTenantAdmin);
            this.vpConnection.Controls.Add(this.btnCancel);
            this.vpConnection.Controls.Add(this.btnOK);
            this.vpConnection.Controls.Add(this.grpConnectionDetails);
            this.vpConnection.Controls.Add(this.chkRemeberPassword);
            this.vpConnection.Controls.Add(this.txtSharePointLink);
            this.vpConnection.ItemSize = new System.Drawing.SizeF(90f, 45f);
            this.vpConnection.Location = new System.Drawing.Point(120, 4);
            this.vpConnection.Name = "vpConnection";
            this.vpConnection.Size = new System.Drawing.Size(684, 309);
            this.vpConnection.Text = "Connection";
            // 
            // vpConfiguration
            // 
            this.vpConfiguration.BackColor = System.Drawing.Color.White;
            this.vpConfiguration.Controls.Add(this.chkSPDisableContentApproval);
            this.vpConfiguration.Controls.Add(this.chkSPLastAccessedDate);
            this.vpConfiguration.Controls.Add(this.chkSPDisableForceCheckOut);
            this.vpConfiguration.Controls.Add(this.chkSPDisableVersioning);
            this.vpConfiguration.Controls.Add(this.chkSPLastModifiedDate);
            this.vpConfiguration.Controls.Add(this.chkSPDisableMinorVersions);
            this.vpConfiguration.ItemSize = new System.Drawing.SizeF(90f, 45f);
            this.vpConfiguration.Location = new System.Drawing.Point(120, 4);
            this.vpConfiguration.Name = "vpConfiguration";
            this.vpConfiguration.Size = new System.Drawing.Size(684, 309);
            this.vpConfiguration.Text = "Configuration";
            // 
            // FrmAddSharePointTenant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(808, 317);
            this.Controls.Add(this.rpvSharePoint);
            this.Font = new System.Drawing.Font("Verdana", 10f);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "FrmAddSharePointTenant";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAddSharePointTenant";
            ((System.ComponentModel.ISupportInitialize)this.lblURLOfTenantAdmin).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtSharePointLink).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.grpConnectionDetails).EndInit();
            this.grpConnectionDetails.ResumeLayout(false);
            this.grpConnectionDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.drpAuthenticationMode).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblLastConnection).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnConnect).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnGetUsername).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtPassword).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtUsername).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblPassword).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblUsername).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkUseCurrentUserCredentials).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblAuthenticationMode).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkRemeberPassword).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSPLastAccessedDate).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSPLastModifiedDate).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSPDisableContentApproval).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSPDisableForceCheckOut).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSPDisableMinorVersions).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.chkSPDisableVersioning).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.rpvSharePoint).EndInit();
            this.rpvSharePoint.ResumeLayout(false);
            this.vpConnection.ResumeLayout(false);
            this.vpConnection.PerformLayout();
            this.vpConfiguration.ResumeLayout(false);
            this.vpConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblURLOfTenantAdmin
        {
            get
            {
                return _lblURLOfTenantAdmin;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _lblURLOfTenantAdmin = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtSharePointLink
        {
            get
            {
                return _txtSharePointLink;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _txtSharePointLink = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadGroupBox grpConnectionDetails
        {
            get
            {
                return _grpConnectionDetails;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _grpConnectionDetails = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblLastConnection
        {
            get
            {
                return _lblLastConnection;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _lblLastConnection = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkRemeberPassword
        {
            get
            {
                return _chkRemeberPassword;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _chkRemeberPassword = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnGetUsername
        {
            get
            {
                return _btnGetUsername;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _btnGetUsername = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtPassword
        {
            get
            {
                return _txtPassword;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _txtPassword = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtUsername
        {
            get
            {
                return _txtUsername;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _txtUsername = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblPassword
        {
            get
            {
                return _lblPassword;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _lblPassword = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblUsername
        {
            get
            {
                return _lblUsername;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _lblUsername = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkUseCurrentUserCredentials
        {
            get
            {
                return _chkUseCurrentUserCredentials;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _chkUseCurrentUserCredentials = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblAuthenticationMode
        {
            get
            {
                return _lblAuthenticationMode;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _lblAuthenticationMode = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnConnect
        {
            get
            {
                return _btnConnect;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _btnConnect = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnCancel
        {
            get
            {
                return _btnCancel;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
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

        internal virtual Telerik.WinControls.UI.RadDropDownList drpAuthenticationMode
        {
            get
            {
                return _drpAuthenticationMode;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _drpAuthenticationMode = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnOK
        {
            get
            {
                return _btnOK;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _btnOK = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSPLastAccessedDate
        {
            get
            {
                return _chkSPLastAccessedDate;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _chkSPLastAccessedDate = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSPLastModifiedDate
        {
            get
            {
                return _chkSPLastModifiedDate;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _chkSPLastModifiedDate = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSPDisableContentApproval
        {
            get
            {
                return _chkSPDisableContentApproval;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _chkSPDisableContentApproval = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSPDisableForceCheckOut
        {
            get
            {
                return _chkSPDisableForceCheckOut;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _chkSPDisableForceCheckOut = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSPDisableMinorVersions
        {
            get
            {
                return _chkSPDisableMinorVersions;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _chkSPDisableMinorVersions = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSPDisableVersioning
        {
            get
            {
                return _chkSPDisableVersioning;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _chkSPDisableVersioning = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadPageView rpvSharePoint
        {
            get
            {
                return _rpvSharePoint;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _rpvSharePoint = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadPageViewPage vpConnection
        {
            get
            {
                return _vpConnection;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _vpConnection = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadPageViewPage vpConfiguration
        {
            get
            {
                return _vpConfiguration;
            }

            [ MethodImpl(MethodImplOptions.Synchronized) ]
            set
            {
                _vpConfiguration = value;
            }
        }
    }
}
