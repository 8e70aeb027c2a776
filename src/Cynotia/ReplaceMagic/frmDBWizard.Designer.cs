using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Cynotia.ReplaceMagic
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmDBWizard : Telerik.WinControls.UI.RadForm
    {
        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDBWizard));
            this.rwDBConfiguration = new Telerik.WinControls.UI.RadWizard();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.lblWizardIntro = new Telerik.WinControls.UI.RadLabel();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.RadLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.rbSQLite = new Telerik.WinControls.UI.RadRadioButton();
            this.rbSQLServer = new Telerik.WinControls.UI.RadRadioButton();
            this.Panel4 = new System.Windows.Forms.Panel();
            this.txtSQLServerDBName = new Telerik.WinControls.UI.RadTextBox();
            this.RadLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.btnSQLServerRefresh = new Telerik.WinControls.UI.RadButton();
            this.pbSQLServerConnectStatus = new Telerik.WinControls.UI.RadProgressBar();
            this.ddSQLServers = new Telerik.WinControls.UI.RadDropDownList();
            this.txtSQLServerUsername = new Telerik.WinControls.UI.RadTextBox();
            this.lblSQLServerPassword = new Telerik.WinControls.UI.RadLabel();
            this.rbWindowsAuthentication = new Telerik.WinControls.UI.RadRadioButton();
            this.lblSQLServerUsername = new Telerik.WinControls.UI.RadLabel();
            this.btnSQLServerConnect = new Telerik.WinControls.UI.RadButton();
            this.txtSQLServerPassword = new Telerik.WinControls.UI.RadTextBox();
            this.rbSQLServerAuthentication = new Telerik.WinControls.UI.RadRadioButton();
            this.Panel5 = new System.Windows.Forms.Panel();
            this.pbCreateDatabase = new Telerik.WinControls.UI.RadProgressBar();
            this.lvCreateDatabaseProgress = new Telerik.WinControls.UI.RadListView();
            this.btnCreateDatabase = new Telerik.WinControls.UI.RadButton();
            this.Panel6 = new System.Windows.Forms.Panel();
            this.lblSQLiteDBName = new Telerik.WinControls.UI.RadLabel();
            this.lblSQLiteFolder = new Telerik.WinControls.UI.RadLabel();
            this.lblSQLiteDrive = new Telerik.WinControls.UI.RadLabel();
            this.txtSQLiteDBName = new Telerik.WinControls.UI.RadTextBox();
            this.lstFolders = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
            this.lstDrives = new Microsoft.VisualBasic.Compatibility.VB6.DriveListBox();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.RadLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.WizardWelcomePage1 = new Telerik.WinControls.UI.WizardWelcomePage();
            this.WizardPage1 = new Telerik.WinControls.UI.WizardPage();
            this.WizardPage2 = new Telerik.WinControls.UI.WizardPage();
            this.WizardPage4 = new Telerik.WinControls.UI.WizardPage();
            this.WizardPage3 = new Telerik.WinControls.UI.WizardPage();
            this.WizardCompletionPage1 = new Telerik.WinControls.UI.WizardCompletionPage();
            ((System.ComponentModel.ISupportInitialize)this.rwDBConfiguration).BeginInit();
            this.rwDBConfiguration.SuspendLayout();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.lblWizardIntro).BeginInit();
            this.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rbSQLite).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rbSQLServer).BeginInit();
            this.Panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.txtSQLServerDBName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnSQLServerRefresh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pbSQLServerConnectStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.ddSQLServers).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtSQLServerUsername).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblSQLServerPassword).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rbWindowsAuthentication).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblSQLServerUsername).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnSQLServerConnect).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtSQLServerPassword).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.rbSQLServerAuthentication).BeginInit();
            this.Panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pbCreateDatabase).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lvCreateDatabaseProgress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.btnCreateDatabase).BeginInit();
            this.Panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.lblSQLiteDBName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblSQLiteFolder).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lblSQLiteDrive).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtSQLiteDBName).BeginInit();
            this.Panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // rwDBConfiguration
            // 
            this.rwDBConfiguration.CompletionPage = this.WizardCompletionPage1;
            this.rwDBConfiguration.Controls.Add(this.Panel1);
            this.rwDBConfiguration.Controls.Add(this.Panel2);
            this.rwDBConfiguration.Controls.Add(this.Panel3);
            this.rwDBConfiguration.Controls.Add(this.Panel4);
            this.rwDBConfiguration.Controls.Add(this.Panel5);
            this.rwDBConfiguration.Controls.Add(this.Panel6);
            this.rwDBConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rwDBConfiguration.Font = new System.Drawing.Font("Verdana", 10f);
            this.rwDBConfiguration.Location = new System.Drawing.Point(0, 0);
            this.rwDBConfiguration.Name = "rwDBConfiguration";
            this.rwDBConfiguration.PageHeaderIcon = (Image)resources.GetObject("rwDBConfiguration.PageHeaderIcon");
            this.rwDBConfiguration.Pages.Add(this.WizardWelcomePage1);
            this.rwDBConfiguration.Pages.Add(this.WizardPage1);
            this.rwDBConfiguration.Pages.Add(this.WizardPage2);
            this.rwDBConfiguration.Pages.Add(this.WizardPage4);
            this.rwDBConfiguration.Pages.Add(this.WizardPage3);
            this.rwDBConfiguration.Pages.Add(this.WizardCompletionPage1);
            this.rwDBConfiguration.Size = new System.Drawing.Size(645, 424);
            this.rwDBConfiguration.TabIndex = 0;
            this.rwDBConfiguration.WelcomePage = this.WizardWelcomePage1;
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.White;
            this.Panel1.Controls.Add(this.lblWizardIntro);
            this.Panel1.Font = new System.Drawing.Font("Verdana", 10f);
            this.Panel1.Location = new System.Drawing.Point(150, 56);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(495, 320);
            this.Panel1.TabIndex = 0;
            // 
            // lblWizardIntro
            // 
            this.lblWizardIntro.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblWizardIntro.Location = new System.Drawing.Point(47, 72);
            this.lblWizardIntro.MaximumSize = new System.Drawing.Size(400, 300);
            this.lblWizardIntro.Name = "lblWizardIntro";
            this.lblWizardIntro.RootElement.MaxSize = new System.Drawing.Size(400, 300);
            this.lblWizardIntro.Size = new System.Drawing.Size(395, 166);
            this.lblWizardIntro.TabIndex = 0;
            this.lblWizardIntro.Text = resources.GetString("lblWizardIntro.Text");
            // 
            // Panel2
            // 
            this.Panel2.BackColor = System.Drawing.Color.White;
            this.Panel2.Controls.Add(this.RadLabel3);
            this.Panel2.Controls.Add(this.rbSQLite);
            this.Panel2.Controls.Add(this.rbSQLServer);
            this.Panel2.Font = new System.Drawing.Font("Verdana", 10f);
            this.Panel2.Location = new System.Drawing.Point(0, 81);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(645, 295);
            this.Panel2.TabIndex = 1;
            // 
            // RadLabel3
            // 
            this.RadLabel3.Font = new System.Drawing.Font("Verdana", 10f);
            this.RadLabel3.Location = new System.Drawing.Point(23, 23);
            this.RadLabel3.Name = "RadLabel3";
            this.RadLabel3.Size = new System.Drawing.Size(388, 20);
            this.RadLabel3.TabIndex = 2;
            this.RadLabel3.Text = "Select database where you want to store AutoFix data:";
            // 
            // rbSQLite
            // 
            this.rbSQLite.Font = new System.Drawing.Font("Verdana", 10f);
            this.rbSQLite.Location = new System.Drawing.Point(76, 86);
            this.rbSQLite.Name = "rbSQLite";
            this.rbSQLite.Size = new System.Drawing.Size(438, 20);
            this.rbSQLite.TabIndex = 1;
            this.rbSQLite.TabStop = false;
            this.rbSQLite.Text = "SQLite (not recommended for bigger number of documents)";
            // 
            // rbSQLServer
            // 
            this.rbSQLServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbSQLServer.Font = new System.Drawing.Font("Verdana", 10f);
            this.rbSQLServer.Location = new System.Drawing.Point(76, 60);
            this.rbSQLServer.Name = "rbSQLServer";
            this.rbSQLServer.Size = new System.Drawing.Size(99, 20);
            this.rbSQLServer.TabIndex = 0;
            this.rbSQLServer.Text = "SQL Server";
            this.rbSQLServer.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // Panel4
            // 
            this.Panel4.BackColor = System.Drawing.Color.White;
            this.Panel4.Controls.Add(this.txtSQLServerDBName);
            this.Panel4.Controls.Add(this.RadLabel2);
            this.Panel4.Controls.Add(this.btnSQLServerRefresh);
            this.Panel4.Controls.Add(this.pbSQLServerConnectStatus);
            this.Panel4.Controls.Add(this.ddSQLServers);
            this.Panel4.Controls.Add(this.txtSQLServerUsername);
            this.Panel4.Controls.Add(this.lblSQLServerPassword);
            this.Panel4.Controls.Add(this.rbWindowsAuthentication);
            this.Panel4.Controls.Add(this.lblSQLServerUsername);
            this.Panel4.Controls.Add(this.btnSQLServerConnect);
            this.Panel4.Controls.Add(this.txtSQLServerPassword);
            this.Panel4.Controls.Add(this.rbSQLServerAuthentication);
            this.Panel4.Font = new System.Drawing.Font("Verdana", 10f);
            this.Panel4.Location = new System.Drawing.Point(0, 81);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new System.Drawing.Size(645, 295);
            this.Panel4.TabIndex = 3;
            // 
            // txtSQLServerDBName
            // 
            this.txtSQLServerDBName.Font = new System.Drawing.Font("Verdana", 10f);
            this.txtSQLServerDBName.Location = new System.Drawing.Point(101, 167);
            this.txtSQLServerDBName.Name = "txtSQLServerDBName";
            this.txtSQLServerDBName.Size = new System.Drawing.Size(532, 22);
            this.txtSQLServerDBName.TabIndex = 47;
            this.txtSQLServerDBName.Text = "ReplaceMagicDatabase";
            // 
            // RadLabel2
            // 
            this.RadLabel2.Font = new System.Drawing.Font("Verdana", 10f);
            this.RadLabel2.Location = new System.Drawing.Point(12, 169);
            this.RadLabel2.Name = "RadLabel2";
            this.RadLabel2.Size = new System.Drawing.Size(78, 20);
            this.RadLabel2.TabIndex = 45;
            this.RadLabel2.Text = "DB Name:";
            // 
            // btnSQLServerRefresh
            // 
            this.btnSQLServerRefresh.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnSQLServerRefresh.Location = new System.Drawing.Point(414, 36);
            this.btnSQLServerRefresh.Name = "btnSQLServerRefresh";
            this.btnSQLServerRefresh.Size = new System.Drawing.Size(219, 24);
            this.btnSQLServerRefresh.TabIndex = 50;
            this.btnSQLServerRefresh.Text = "Refresh";
            // 
            // pbSQLServerConnectStatus
            // 
            this.pbSQLServerConnectStatus.Font = new System.Drawing.Font("Verdana", 10f);
            this.pbSQLServerConnectStatus.Location = new System.Drawing.Point(12, 252);
            this.pbSQLServerConnectStatus.Name = "pbSQLServerConnectStatus";
            this.pbSQLServerConnectStatus.Size = new System.Drawing.Size(621, 24);
            this.pbSQLServerConnectStatus.TabIndex = 49;
            // 
            // ddSQLServers
            // 
            this.ddSQLServers.Font = new System.Drawing.Font("Verdana", 10f);
            this.ddSQLServers.Location = new System.Drawing.Point(12, 36);
            this.ddSQLServers.Name = "ddSQLServers";
            this.ddSQLServers.Size = new System.Drawing.Size(396, 22);
            this.ddSQLServers.TabIndex = 40;
            this.ddSQLServers.Text = "Select database server:";
            // 
            // txtSQLServerUsername
            // 
            this.txtSQLServerUsername.Font = new System.Drawing.Font("Verdana", 10f);
            this.txtSQLServerUsername.Location = new System.Drawing.Point(101, 113);
            this.txtSQLServerUsername.Name = "txtSQLServerUsername";
            this.txtSQLServerUsername.Size = new System.Drawing.Size(532, 22);
            this.txtSQLServerUsername.TabIndex = 45;
            // 
            // lblSQLServerPassword
            // 
            this.lblSQLServerPassword.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblSQLServerPassword.Location = new System.Drawing.Point(12, 143);
            this.lblSQLServerPassword.Name = "lblSQLServerPassword";
            this.lblSQLServerPassword.Size = new System.Drawing.Size(78, 20);
            this.lblSQLServerPassword.TabIndex = 44;
            this.lblSQLServerPassword.Text = "Password:";
            // 
            // rbWindowsAuthentication
            // 
            this.rbWindowsAuthentication.Font = new System.Drawing.Font("Verdana", 10f);
            this.rbWindowsAuthentication.Location = new System.Drawing.Point(12, 79);
            this.rbWindowsAuthentication.Name = "rbWindowsAuthentication";
            this.rbWindowsAuthentication.Size = new System.Drawing.Size(187, 20);
            this.rbWindowsAuthentication.TabIndex = 41;
            this.rbWindowsAuthentication.TabStop = false;
            this.rbWindowsAuthentication.Text = "Windows Authentication";
            // 
            // lblSQLServerUsername
            // 
            this.lblSQLServerUsername.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblSQLServerUsername.Location = new System.Drawing.Point(12, 115);
            this.lblSQLServerUsername.Name = "lblSQLServerUsername";
            this.lblSQLServerUsername.Size = new System.Drawing.Size(83, 20);
            this.lblSQLServerUsername.TabIndex = 43;
            this.lblSQLServerUsername.Text = "Username:";
            // 
            // btnSQLServerConnect
            // 
            this.btnSQLServerConnect.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnSQLServerConnect.Location = new System.Drawing.Point(268, 197);
            this.btnSQLServerConnect.Name = "btnSQLServerConnect";
            this.btnSQLServerConnect.Size = new System.Drawing.Size(110, 24);
            this.btnSQLServerConnect.TabIndex = 47;
            this.btnSQLServerConnect.Text = "Connect";
            // 
            // txtSQLServerPassword
            // 
            this.txtSQLServerPassword.Font = new System.Drawing.Font("Verdana", 10f);
            this.txtSQLServerPassword.Location = new System.Drawing.Point(101, 141);
            this.txtSQLServerPassword.Name = "txtSQLServerPassword";
            this.txtSQLServerPassword.Size = new System.Drawing.Size(532, 22);
            this.txtSQLServerPassword.TabIndex = 46;
            // 
            // rbSQLServerAuthentication
            // 
            this.rbSQLServerAuthentication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbSQLServerAuthentication.Font = new System.Drawing.Font("Verdana", 10f);
            this.rbSQLServerAuthentication.Location = new System.Drawing.Point(307, 79);
            this.rbSQLServerAuthentication.Name = "rbSQLServerAuthentication";
            this.rbSQLServerAuthentication.Size = new System.Drawing.Size(204, 20);
            this.rbSQLServerAuthentication.TabIndex = 42;
            this.rbSQLServerAuthentication.Text = "SQL Server Authentication";
            this.rbSQLServerAuthentication.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // Panel5
            // 
            this.Panel5.BackColor = System.Drawing.Color.White;
            this.Panel5.Controls.Add(this.pbCreateDatabase);
            this.Panel5.Controls.Add(this.lvCreateDatabaseProgress);
            this.Panel5.Controls.Add(this.btnCreateDatabase);
            this.Panel5.Font = new System.Drawing.Font("Verdana", 10f);
            this.Panel5.Location = new System.Drawing.Point(0, 81);
            this.Panel5.Name = "Panel5";
            this.Panel5.Size = new System.Drawing.Size(645, 295);
            this.Panel5.TabIndex = 4;
            // 
            // pbCreateDatabase
            // 
            this.pbCreateDatabase.Font = new System.Drawing.Font("Verdana", 10f);
            this.pbCreateDatabase.Location = new System.Drawing.Point(13, 263);
            this.pbCreateDatabase.Name = "pbCreateDatabase";
            this.pbCreateDatabase.Size = new System.Drawing.Size(619, 24);
            this.pbCreateDatabase.TabIndex = 2;
            // 
            // lvCreateDatabaseProgress
            // 
            this.lvCreateDatabaseProgress.Location = new System.Drawing.Point(12, 67);
            this.lvCreateDatabaseProgress.Name = "lvCreateDatabaseProgress";
            this.lvCreateDatabaseProgress.Size = new System.Drawing.Size(620, 189);
            this.lvCreateDatabaseProgress.TabIndex = 1;
            // 
            // btnCreateDatabase
            // 
            this.btnCreateDatabase.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnCreateDatabase.Location = new System.Drawing.Point(13, 22);
            this.btnCreateDatabase.Name = "btnCreateDatabase";
            this.btnCreateDatabase.Size = new System.Drawing.Size(166, 24);
            this.btnCreateDatabase.TabIndex = 0;
            this.btnCreateDatabase.Text = "Create Database";
            // 
            // Panel6
            // 
            this.Panel6.BackColor = System.Drawing.Color.White;
            this.Panel6.Controls.Add(this.lblSQLiteDBName);
            this.Panel6.Controls.Add(this.lblSQLiteFolder);
            this.Panel6.Controls.Add(this.lblSQLiteDrive);
            this.Panel6.Controls.Add(this.txtSQLiteDBName);
            this.Panel6.Controls.Add(this.lstFolders);
            this.Panel6.Controls.Add(this.lstDrives);
            this.Panel6.Font = new System.Drawing.Font("Verdana", 10f);
            this.Panel6.Location = new System.Drawing.Point(0, 81);
            this.Panel6.Name = "Panel6";
            this.Panel6.Size = new System.Drawing.Size(645, 295);
            this.Panel6.TabIndex = 5;
            // 
            // lblSQLiteDBName
            // 
            this.lblSQLiteDBName.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblSQLiteDBName.Location = new System.Drawing.Point(13, 265);
            this.lblSQLiteDBName.Name = "lblSQLiteDBName";
            this.lblSQLiteDBName.Size = new System.Drawing.Size(70, 20);
            this.lblSQLiteDBName.TabIndex = 13;
            this.lblSQLiteDBName.Text = "DB name";
            // 
            // lblSQLiteFolder
            // 
            this.lblSQLiteFolder.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblSQLiteFolder.Location = new System.Drawing.Point(13, 40);
            this.lblSQLiteFolder.Name = "lblSQLiteFolder";
            this.lblSQLiteFolder.Size = new System.Drawing.Size(93, 20);
            this.lblSQLiteFolder.TabIndex = 12;
            this.lblSQLiteFolder.Text = "Select folder";
            // 
            // lblSQLiteDrive
            // 
            this.lblSQLiteDrive.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblSQLiteDrive.Location = new System.Drawing.Point(13, 14);
            this.lblSQLiteDrive.Name = "lblSQLiteDrive";
            this.lblSQLiteDrive.Size = new System.Drawing.Size(88, 20);
            this.lblSQLiteDrive.TabIndex = 11;
            this.lblSQLiteDrive.Text = "Select drive";
            // 
            // txtSQLiteDBName
            // 
            this.txtSQLiteDBName.Font = new System.Drawing.Font("Verdana", 10f);
            this.txtSQLiteDBName.Location = new System.Drawing.Point(112, 265);
            this.txtSQLiteDBName.Name = "txtSQLiteDBName";
            this.txtSQLiteDBName.Size = new System.Drawing.Size(521, 22);
            this.txtSQLiteDBName.TabIndex = 10;
            this.txtSQLiteDBName.Text = "ReplaceMagicDatabase.db";
            // 
            // lstFolders
            // 
            this.lstFolders.Font = new System.Drawing.Font("Verdana", 10f);
            this.lstFolders.FormattingEnabled = true;
            this.lstFolders.HorizontalScrollbar = true;
            this.lstFolders.IntegralHeight = false;
            this.lstFolders.Location = new System.Drawing.Point(112, 46);
            this.lstFolders.Name = "lstFolders";
            this.lstFolders.Size = new System.Drawing.Size(521, 213);
            this.lstFolders.TabIndex = 9;
            // 
            // lstDrives
            // 
            this.lstDrives.Font = new System.Drawing.Font("Verdana", 10f);
            this.lstDrives.FormattingEnabled = true;
            this.lstDrives.Location = new System.Drawing.Point(112, 14);
            this.lstDrives.Name = "lstDrives";
            this.lstDrives.Size = new System.Drawing.Size(521, 29);
            this.lstDrives.TabIndex = 8;
            // 
            // Panel3
            // 
            this.Panel3.BackColor = System.Drawing.Color.White;
            this.Panel3.Controls.Add(this.RadLabel1);
            this.Panel3.Font = new System.Drawing.Font("Verdana", 10f);
            this.Panel3.Location = new System.Drawing.Point(150, 56);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(495, 320);
            this.Panel3.TabIndex = 2;
            // 
            // RadLabel1
            // 
            this.RadLabel1.Font = new System.Drawing.Font("Verdana", 10f);
            this.RadLabel1.Location = new System.Drawing.Point(113, 134);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.Size = new System.Drawing.Size(299, 36);
            this.RadLabel1.TabIndex = 1;
            this.RadLabel1.Text = "ReplaceMagic.AutoFix database created. \r\nYou can now start with AutoFix process.";
            // 
            // WizardWelcomePage1
            // 
            this.WizardWelcomePage1.ContentArea = this.Panel1;
            this.WizardWelcomePage1.Font = new System.Drawing.Font("Verdana", 10f);
            this.WizardWelcomePage1.Name = "WizardWelcomePage1";
            this.WizardWelcomePage1.Title = "Database Configuration - Start";
            // 
            // WizardPage1
            // 
            this.WizardPage1.ContentArea = this.Panel2;
            this.WizardPage1.Font = new System.Drawing.Font("Verdana", 10f);
            this.WizardPage1.Header = "Choose between SQL Server or SQLite";
            this.WizardPage1.Name = "WizardPage1";
            this.WizardPage1.Title = "Select Database";
            // 
            // WizardPage2
            // 
            this.WizardPage2.ContentArea = this.Panel4;
            this.WizardPage2.Font = new System.Drawing.Font("Verdana", 10f);
            this.WizardPage2.Header = "Connect to the SQL Server database";
            this.WizardPage2.Name = "WizardPage2";
            this.WizardPage2.Title = "Configure SQL Server database";
            // 
            // WizardPage4
            // 
            this.WizardPage4.ContentArea = this.Panel6;
            this.WizardPage4.Font = new System.Drawing.Font("Verdana", 10f);
            this.WizardPage4.Header = "Connect to the SQLite database";
            this.WizardPage4.Name = "WizardPage4";
            this.WizardPage4.Title = "Configure SQLite database";
            // 
            // WizardPage3
            // 
            this.WizardPage3.ContentArea = this.Panel5;
            this.WizardPage3.Font = new System.Drawing.Font("Verdana", 10f);
            this.WizardPage3.Header = "By clicking on create database ReplaceMagic will create new database (if old data" +
    "base exists it will be deleted)";
            this.WizardPage3.Name = "WizardPage3";
            this.WizardPage3.Title = "Create database";
            // 
            // WizardCompletionPage1
            // 
            this.WizardCompletionPage1.ContentArea = this.Panel3;
            this.WizardCompletionPage1.Font = new System.Drawing.Font("Verdana", 10f);
            this.WizardCompletionPage1.Name = "WizardCompletionPage1";
            this.WizardCompletionPage1.Title = "Database created";
            // 
            // frmDBWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 424);
            this.Controls.Add(this.rwDBConfiguration);
            this.Font = new System.Drawing.Font("Verdana", 10f);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "frmDBWizard";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DB Configuration";
            ((System.ComponentModel.ISupportInitialize)this.rwDBConfiguration).EndInit();
            this.rwDBConfiguration.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.lblWizardIntro).EndInit();
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.rbSQLite).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.rbSQLServer).EndInit();
            this.Panel4.ResumeLayout(false);
            this.Panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.txtSQLServerDBName).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnSQLServerRefresh).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pbSQLServerConnectStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.ddSQLServers).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtSQLServerUsername).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblSQLServerPassword).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.rbWindowsAuthentication).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblSQLServerUsername).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnSQLServerConnect).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtSQLServerPassword).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.rbSQLServerAuthentication).EndInit();
            this.Panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pbCreateDatabase).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lvCreateDatabaseProgress).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.btnCreateDatabase).EndInit();
            this.Panel6.ResumeLayout(false);
            this.Panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.lblSQLiteDBName).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblSQLiteFolder).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lblSQLiteDrive).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtSQLiteDBName).EndInit();
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.RadLabel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);

        }

        #region Controls defining
        private Telerik.WinControls.UI.RadWizard _rwDBConfiguration;

        internal virtual Telerik.WinControls.UI.RadWizard rwDBConfiguration
        {
            get
            {
                return _rwDBConfiguration;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rwDBConfiguration = value;
            }
        }

        private Telerik.WinControls.UI.WizardCompletionPage _WizardCompletionPage1;

        internal virtual Telerik.WinControls.UI.WizardCompletionPage WizardCompletionPage1
        {
            get
            {
                return _WizardCompletionPage1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _WizardCompletionPage1 = value;
            }
        }

        private Panel _Panel3;

        internal virtual Panel Panel3
        {
            get
            {
                return _Panel3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel3 = value;
            }
        }

        private Panel _Panel1;

        internal virtual Panel Panel1
        {
            get
            {
                return _Panel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel1 = value;
            }
        }

        private Panel _Panel2;

        internal virtual Panel Panel2
        {
            get
            {
                return _Panel2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel2 = value;
            }
        }

        private Telerik.WinControls.UI.WizardWelcomePage _WizardWelcomePage1;

        internal virtual Telerik.WinControls.UI.WizardWelcomePage WizardWelcomePage1
        {
            get
            {
                return _WizardWelcomePage1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _WizardWelcomePage1 = value;
            }
        }

        private Telerik.WinControls.UI.WizardPage _WizardPage1;

        internal virtual Telerik.WinControls.UI.WizardPage WizardPage1
        {
            get
            {
                return _WizardPage1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _WizardPage1 = value;
            }
        }

        private Panel _Panel4;

        internal virtual Panel Panel4
        {
            get
            {
                return _Panel4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel4 = value;
            }
        }

        private Panel _Panel5;

        internal virtual Panel Panel5
        {
            get
            {
                return _Panel5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel5 = value;
            }
        }

        private Telerik.WinControls.UI.WizardPage _WizardPage2;

        internal virtual Telerik.WinControls.UI.WizardPage WizardPage2
        {
            get
            {
                return _WizardPage2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _WizardPage2 = value;
            }
        }

        private Telerik.WinControls.UI.WizardPage _WizardPage3;

        internal virtual Telerik.WinControls.UI.WizardPage WizardPage3
        {
            get
            {
                return _WizardPage3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _WizardPage3 = value;
            }
        }

        private Telerik.WinControls.UI.RadProgressBar _pbSQLServerConnectStatus;

        internal virtual Telerik.WinControls.UI.RadProgressBar pbSQLServerConnectStatus
        {
            get
            {
                return _pbSQLServerConnectStatus;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbSQLServerConnectStatus = value;
            }
        }

        private Telerik.WinControls.UI.RadDropDownList _ddSQLServers;

        internal virtual Telerik.WinControls.UI.RadDropDownList ddSQLServers
        {
            get
            {
                return _ddSQLServers;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.Data.PositionChangedEventHandler SelectedIndexChangedEventHandler = ddSQLServers_SelectedIndexChanged;
                if (_ddSQLServers != null)
                {
                    _ddSQLServers.SelectedIndexChanged -= SelectedIndexChangedEventHandler;
                }

                _ddSQLServers = value;
                if (_ddSQLServers != null)
                {
                    _ddSQLServers.SelectedIndexChanged += SelectedIndexChangedEventHandler;
                }
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtSQLServerUsername;

        internal virtual Telerik.WinControls.UI.RadTextBox txtSQLServerUsername
        {
            get
            {
                return _txtSQLServerUsername;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtSQLServerUsername = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSQLServerPassword;

        internal virtual Telerik.WinControls.UI.RadLabel lblSQLServerPassword
        {
            get
            {
                return _lblSQLServerPassword;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSQLServerPassword = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbWindowsAuthentication;

        internal virtual Telerik.WinControls.UI.RadRadioButton rbWindowsAuthentication
        {
            get
            {
                return _rbWindowsAuthentication;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                Telerik.WinControls.UI.StateChangedEventHandler ToggleStateChangedEventHandler = rbWindowsAuthentication_ToggleStateChanged;
                if (_rbWindowsAuthentication != null)
                {
                    _rbWindowsAuthentication.ToggleStateChanged -= ToggleStateChangedEventHandler;
                }

                _rbWindowsAuthentication = value;
                if (_rbWindowsAuthentication != null)
                {
                    _rbWindowsAuthentication.ToggleStateChanged += ToggleStateChangedEventHandler;
                }
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSQLServerUsername;

        internal virtual Telerik.WinControls.UI.RadLabel lblSQLServerUsername
        {
            get
            {
                return _lblSQLServerUsername;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSQLServerUsername = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnSQLServerConnect;

        internal virtual Telerik.WinControls.UI.RadButton btnSQLServerConnect
        {
            get
            {
                return _btnSQLServerConnect;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = btnSQLServerConnect_Click;
                if (_btnSQLServerConnect != null)
                {
                    _btnSQLServerConnect.Click -= ClickEventHandler;
                }

                _btnSQLServerConnect = value;
                if (_btnSQLServerConnect != null)
                {
                    _btnSQLServerConnect.Click += ClickEventHandler;
                }
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtSQLServerPassword;

        internal virtual Telerik.WinControls.UI.RadTextBox txtSQLServerPassword
        {
            get
            {
                return _txtSQLServerPassword;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtSQLServerPassword = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbSQLServerAuthentication;

        internal virtual Telerik.WinControls.UI.RadRadioButton rbSQLServerAuthentication
        {
            get
            {
                return _rbSQLServerAuthentication;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rbSQLServerAuthentication = value;
            }
        }

        private Panel _Panel6;

        internal virtual Panel Panel6
        {
            get
            {
                return _Panel6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel6 = value;
            }
        }

        private Telerik.WinControls.UI.WizardPage _WizardPage4;

        internal virtual Telerik.WinControls.UI.WizardPage WizardPage4
        {
            get
            {
                return _WizardPage4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _WizardPage4 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel3;

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel3
        {
            get
            {
                return _RadLabel3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel3 = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbSQLite;

        internal virtual Telerik.WinControls.UI.RadRadioButton rbSQLite
        {
            get
            {
                return _rbSQLite;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rbSQLite = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbSQLServer;

        internal virtual Telerik.WinControls.UI.RadRadioButton rbSQLServer
        {
            get
            {
                return _rbSQLServer;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rbSQLServer = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnSQLServerRefresh;

        internal virtual Telerik.WinControls.UI.RadButton btnSQLServerRefresh
        {
            get
            {
                return _btnSQLServerRefresh;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = btnSQLServerRefresh_Click;
                if (_btnSQLServerRefresh != null)
                {
                    _btnSQLServerRefresh.Click -= ClickEventHandler;
                }

                _btnSQLServerRefresh = value;
                if (_btnSQLServerRefresh != null)
                {
                    _btnSQLServerRefresh.Click += ClickEventHandler;
                }
            }
        }

        private Telerik.WinControls.UI.RadProgressBar _pbCreateDatabase;

        internal virtual Telerik.WinControls.UI.RadProgressBar pbCreateDatabase
        {
            get
            {
                return _pbCreateDatabase;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbCreateDatabase = value;
            }
        }

        private Telerik.WinControls.UI.RadListView _lvCreateDatabaseProgress;

        internal virtual Telerik.WinControls.UI.RadListView lvCreateDatabaseProgress
        {
            get
            {
                return _lvCreateDatabaseProgress;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lvCreateDatabaseProgress = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnCreateDatabase;

        internal virtual Telerik.WinControls.UI.RadButton btnCreateDatabase
        {
            get
            {
                return _btnCreateDatabase;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ClickEventHandler = btnCreateDatabase_Click;
                if (_btnCreateDatabase != null)
                {
                    _btnCreateDatabase.Click -= ClickEventHandler;
                }

                _btnCreateDatabase = value;
                if (_btnCreateDatabase != null)
                {
                    _btnCreateDatabase.Click += ClickEventHandler;
                }
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel1;

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel1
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

        private Telerik.WinControls.UI.RadTextBox _txtSQLiteDBName;

        internal virtual Telerik.WinControls.UI.RadTextBox txtSQLiteDBName
        {
            get
            {
                return _txtSQLiteDBName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtSQLiteDBName = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSQLiteDBName;

        internal virtual Telerik.WinControls.UI.RadLabel lblSQLiteDBName
        {
            get
            {
                return _lblSQLiteDBName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSQLiteDBName = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSQLiteFolder;

        internal virtual Telerik.WinControls.UI.RadLabel lblSQLiteFolder
        {
            get
            {
                return _lblSQLiteFolder;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSQLiteFolder = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSQLiteDrive;

        internal virtual Telerik.WinControls.UI.RadLabel lblSQLiteDrive
        {
            get
            {
                return _lblSQLiteDrive;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSQLiteDrive = value;
            }
        }

        private Microsoft.VisualBasic.Compatibility.VB6.DirListBox _lstFolders;

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DirListBox lstFolders
        {
            get
            {
                return _lstFolders;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lstFolders = value;
            }
        }

        private Microsoft.VisualBasic.Compatibility.VB6.DriveListBox _lstDrives;

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DriveListBox lstDrives
        {
            get
            {
                return _lstDrives;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lstDrives = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblWizardIntro;

        internal virtual Telerik.WinControls.UI.RadLabel lblWizardIntro
        {
            get
            {
                return _lblWizardIntro;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblWizardIntro = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtSQLServerDBName;

        internal virtual Telerik.WinControls.UI.RadTextBox txtSQLServerDBName
        {
            get
            {
                return _txtSQLServerDBName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtSQLServerDBName = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel2;

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel2
        {
            get
            {
                return _RadLabel2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel2 = value;
            }
        }
        #endregion

        public frmDBWizard()
        {
            Load += frmDBWizard_Load;
            DBCreated = false;
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            rwDBConfiguration.Next += rwDBConfiguration_Next;
            rwDBConfiguration.Previous += rwDBConfiguration_Previous;
            rwDBConfiguration.Cancel += rwDBConfiguration_Cancel;
            rwDBConfiguration.Help += rwDBConfiguration_Help;
        }

        public void ConnectToSQLServer()
        {
            btnSQLServerRefresh.Text = "DB loading, please wait...";

            Application.DoEvents();

            var dtSources = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();

            foreach (System.Data.DataRow dr in dtSources.Rows)
            {
                if ((dr["InstanceName"].ToString() != ""))
                {

                    ddSQLServers.Items.Add(dr["ServerName"] + "\\" + dr["InstanceName"]);
                }
                else
                {
                    ddSQLServers.Items.Add(dr["ServerName"].ToString());
                }
            }

            btnSQLServerRefresh.Text = "Refresh";

            Application.DoEvents();
        }

        private void rwDBConfiguration_Next(object sender, Telerik.WinControls.UI.WizardCancelEventArgs e)
        {
            if ((rwDBConfiguration.SelectedPage == rwDBConfiguration.Pages[1]))
            {
                if (rbSQLite.IsChecked == true)
                {
                    rwDBConfiguration.SelectedPage = rwDBConfiguration.Pages[3];
                    DBType = 2;
                }
                else
                {
                    rwDBConfiguration.SelectedPage = rwDBConfiguration.Pages[2];
                    DBType = 1;
                }
                e.Cancel = true;
                return;
            }

            if ((rwDBConfiguration.SelectedPage == rwDBConfiguration.Pages[2] | rwDBConfiguration.SelectedPage == rwDBConfiguration.Pages[3]))
            {
                if ((rwDBConfiguration.SelectedPage == rwDBConfiguration.Pages[2]))
                {
                    DBServer = ddSQLServers.Text;
                    if (rbWindowsAuthentication.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                        DBAuthentication = 1;
                    }
                    else
                    {
                        DBAuthentication = 2;
                    }

                    DBUsername = txtSQLServerUsername.Text;
                    DBPassword = txtSQLServerPassword.Text;
                    DBName = txtSQLServerDBName.Text;
                }

                if ((rwDBConfiguration.SelectedPage == rwDBConfiguration.Pages[3]))
                {
                    DBName = lstFolders.Path + @"\" + txtSQLiteDBName.Text;
                }

                rwDBConfiguration.SelectedPage = rwDBConfiguration.Pages[3];
            }
        }

        private void rwDBConfiguration_Previous(object sender, Telerik.WinControls.UI.WizardCancelEventArgs e)
        {
            if ((rwDBConfiguration.SelectedPage == rwDBConfiguration.Pages[4]))
            {
                if ((rbSQLServer.IsChecked == true))
                {
                    rwDBConfiguration.SelectedPage = rwDBConfiguration.Pages[3];
                }
            }
            else if ((rwDBConfiguration.SelectedPage == rwDBConfiguration.Pages[3]))
            {
                rwDBConfiguration.SelectedPage = rwDBConfiguration.Pages[2];
            }
        }

        private void rwDBConfiguration_Cancel(object sender, EventArgs e)
        {
            Hide();
        }

        private void rwDBConfiguration_Help(object sender, EventArgs e)
        {
            Help.ShowHelp(ParentForm, "dbconfiguration.chm", HelpNavigator.TableOfContents, null);
        }

        private void ddSQLServers_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            if (ddSQLServers.Items.Count == 1)
            {
                ConnectToSQLServer();
            }
            DBServer = ddSQLServers.SelectedItem.Text;
        }

        private void btnSQLServerRefresh_Click(object sender, EventArgs e)
        {
            ConnectToSQLServer();
        }

        private void frmDBWizard_Load(object sender, EventArgs e)
        {
            if ((rbWindowsAuthentication.CheckState == CheckState.Checked))
            {
                txtSQLServerUsername.Enabled = false;
                txtSQLServerPassword.Enabled = false;
            }
            else
            {
                txtSQLServerUsername.Enabled = true;
                txtSQLServerPassword.Enabled = true;
            }
        }

        private void rbWindowsAuthentication_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if ((rbWindowsAuthentication.CheckState == CheckState.Checked))
            {
                txtSQLServerUsername.Enabled = false;
                txtSQLServerPassword.Enabled = false;
                DBAuthentication = 1;
            }
            else
            {
                txtSQLServerUsername.Enabled = true;
                txtSQLServerPassword.Enabled = true;
                DBAuthentication = 2;
            }
        }
        private short DBType;
        private string DBServer;
        private short DBAuthentication;
        private string DBUsername;
        private string DBPassword;
        private string DBName;
        private bool DBCreated;

        private void WriteData(bool DBCreated)
        {
            var FileName = MMain.ReturnLocalFolderAllUsers() + "ReplaceMagicDBConfiguration.dat";
            if (System.IO.File.Exists(FileName))
                System.IO.File.Delete(FileName);
            try
            {
                using (var ConfigFile = System.IO.File.CreateText(FileName))
                {
                    ConfigFile.WriteLine("DBType=" + DBType.ToString());
                    if ((DBType == 1))
                    {
                        ConfigFile.WriteLine("DBServer=" + DBServer.ToString());
                        ConfigFile.WriteLine("DBAuthentication=" + DBAuthentication.ToString());
                        ConfigFile.WriteLine("DBUsername=" + DBUsername.ToString());
                        ConfigFile.WriteLine("DBPassword=" + MMain.ProtectText(DBPassword));
                    }
                    ConfigFile.WriteLine("DBName=" + DBName.ToString());
                    ConfigFile.WriteLine("DBCreated=" + DBCreated.ToString());
                }
            }
            catch (Exception)
            {
                Microsoft.VisualBasic.Interaction.MsgBox("You do not have rights to save file locally on hard disk, please contact your system administrator!", Microsoft.VisualBasic.MsgBoxStyle.Information, "ReplaceMagic- Security Limitation");
            }
        }

        private void btnSQLServerConnect_Click(object sender, EventArgs e)
        {
        }

        private void btnCreateDatabase_Click(object sender, EventArgs e)
        {
            DBCreated = true;
            WriteData(DBCreated);
        }
    }
}
