namespace Cynotia.ReplaceMagic {
    using System;
    using Microsoft.VisualBasic.CompilerServices;
    
    
    public partial class FrmJobWizard : Telerik.WinControls.UI.RadForm {
        
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            Telerik.WinControls.UI.TableViewDefinition radgridview_viewdefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.RadListDataItem radlistdataitem169 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radlistdataitem170 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radlistdataitem171 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radlistdataitem172 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radlistdataitem173 = new Telerik.WinControls.UI.RadListDataItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmJobWizard));
            Telerik.WinControls.UI.ListViewDetailColumn listviewdetailcolumn61 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Exclude String");
            Telerik.WinControls.UI.ListViewDetailColumn listviewdetailcolumn62 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Included Folders");
            Telerik.WinControls.UI.RadListDataItem radlistdataitem174 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radlistdataitem175 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radlistdataitem176 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radlistdataitem177 = new Telerik.WinControls.UI.RadListDataItem();
            this.wizJob1 = new Telerik.WinControls.UI.RadWizard();
            this.WizardCompletionPage1 = new Telerik.WinControls.UI.WizardCompletionPage();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.lblWizardDescription = new Telerik.WinControls.UI.RadLabel();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.spRecurrence = new Telerik.WinControls.UI.RadSplitContainer();
            this.spJobTime = new Telerik.WinControls.UI.SplitPanel();
            this.RadLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.RadDropDownList1 = new Telerik.WinControls.UI.RadDropDownList();
            this.RadLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.lblJobStart = new Telerik.WinControls.UI.RadLabel();
            this.RadTimePicker1 = new Telerik.WinControls.UI.RadTimePicker();
            this.tpJobStart = new Telerik.WinControls.UI.RadTimePicker();
            this.spRecurrencePattern = new Telerik.WinControls.UI.SplitPanel();
            this.RadCheckBox10 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox9 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox8 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox7 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox6 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox5 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox4 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.RadTextBox2 = new Telerik.WinControls.UI.RadTextBox();
            this.RadLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.RadRadioButton7 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButton6 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButton5 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButton4 = new Telerik.WinControls.UI.RadRadioButton();
            this.spRecurrenceRange = new Telerik.WinControls.UI.SplitPanel();
            this.RadLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.RadTextBox3 = new Telerik.WinControls.UI.RadTextBox();
            this.RadRadioButton10 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButton9 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadDateTimePicker2 = new Telerik.WinControls.UI.RadDateTimePicker();
            this.RadRadioButton8 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadDateTimePicker1 = new Telerik.WinControls.UI.RadDateTimePicker();
            this.RadLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.Panel4 = new System.Windows.Forms.Panel();
            this.radioReplacementProcess = new Telerik.WinControls.UI.RadRadioButton();
            this.radioScanProcess = new Telerik.WinControls.UI.RadRadioButton();
            this.Panel5 = new System.Windows.Forms.Panel();
            this.ddWhatDate2 = new Telerik.WinControls.UI.RadDropDownList();
            this.lblModificationDate2 = new Telerik.WinControls.UI.RadLabel();
            this.btnChoseDate2 = new Telerik.WinControls.UI.RadButton();
            this.chkSkipFilesWithoutLinks2 = new Telerik.WinControls.UI.RadCheckBox();
            this.Panel6 = new System.Windows.Forms.Panel();
            this.btnSaveStrings = new Telerik.WinControls.UI.RadButton();
            this.txtSaveName = new Telerik.WinControls.UI.RadTextBox();
            this.RadLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.ddSavedStrings = new Telerik.WinControls.UI.RadDropDownList();
            this.chkSaveSearchReplaceStrings = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSaveConfiguration = new Telerik.WinControls.UI.RadCheckBox();
            this.btnAddStrings = new Telerik.WinControls.UI.RadButton();
            this.rpvLinksTypes = new Telerik.WinControls.UI.RadPageView();
            this.RadPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.rbAllLinks = new Telerik.WinControls.UI.RadRadioButton();
            this.rbOnlyHyperlinks = new Telerik.WinControls.UI.RadRadioButton();
            this.rbOnlyFileLinks = new Telerik.WinControls.UI.RadRadioButton();
            this.btnImportStrings = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnRemoveStrings = new Telerik.WinControls.UI.RadButton();
            this.chkBackupOnlyChangedDocs = new Telerik.WinControls.UI.RadCheckBox();
            this.txtRegexPatern = new Telerik.WinControls.UI.RadTextBox();
            this.chkMatchWildCards = new Telerik.WinControls.UI.RadCheckBox();
            this.lblRegexPatern = new Telerik.WinControls.UI.RadLabel();
            this.btnExportStrings = new Telerik.WinControls.UI.RadButton();
            this.RadButton4 = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.txtReplaceWith = new Telerik.WinControls.UI.RadTextBox();
            this.RadLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.txtSearchFor = new Telerik.WinControls.UI.RadTextBox();
            this.lblSearchFor = new Telerik.WinControls.UI.RadLabel();
            this.chkHyperlinksOnly = new Telerik.WinControls.UI.RadCheckBox();
            this.lstSearchMore = new System.Windows.Forms.ListView();
            this.chSearchFor = new System.Windows.Forms.ColumnHeader();
            this.chReplaceWith = new System.Windows.Forms.ColumnHeader();
            this.chkUseRegex = new Telerik.WinControls.UI.RadCheckBox();
            this.pgvOptions = new Telerik.WinControls.UI.RadPageView();
            this.pgOffice = new Telerik.WinControls.UI.RadPageViewPage();
            this.rgbOffice = new Telerik.WinControls.UI.RadGroupBox();
            this.chkOfficeFormulas = new Telerik.WinControls.UI.RadCheckBox();
            this.chkDocumentTemplate = new Telerik.WinControls.UI.RadCheckBox();
            this.lblShowDocProps = new Telerik.WinControls.UI.RadLabel();
            this.chkBookmark = new Telerik.WinControls.UI.RadCheckBox();
            this.chkNotes = new Telerik.WinControls.UI.RadCheckBox();
            this.chkDocumentProperties = new Telerik.WinControls.UI.RadCheckBox();
            this.chkConnections = new Telerik.WinControls.UI.RadCheckBox();
            this.chkVBA = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFieldCodes = new Telerik.WinControls.UI.RadCheckBox();
            this.chkComment = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFooter = new Telerik.WinControls.UI.RadCheckBox();
            this.chkHeader = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLinkSources = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFootnote = new Telerik.WinControls.UI.RadCheckBox();
            this.chkText = new Telerik.WinControls.UI.RadCheckBox();
            this.chkOLEObjects = new Telerik.WinControls.UI.RadCheckBox();
            this.chkHyperlinks = new Telerik.WinControls.UI.RadCheckBox();
            this.pgPDF = new Telerik.WinControls.UI.RadPageViewPage();
            this.rgbPDF = new Telerik.WinControls.UI.RadGroupBox();
            this.chkPDFLaunchAction = new Telerik.WinControls.UI.RadCheckBox();
            this.lblShowPDFDocProps = new Telerik.WinControls.UI.RadLabel();
            this.chkPDFDocumentProperties = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPDFBookmarks = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPDFHeaderFooter = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPDFLinks = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPDFText = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPDFAnnotations = new Telerik.WinControls.UI.RadCheckBox();
            this.pgLNK = new Telerik.WinControls.UI.RadPageViewPage();
            this.rgbLNK = new Telerik.WinControls.UI.RadGroupBox();
            this.chkLNKIconLocation = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLNKDescription = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLNKWorkingDirectory = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLNKArguments = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLNKTargetPath = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLNKHotKey = new Telerik.WinControls.UI.RadCheckBox();
            this.pgCustom = new Telerik.WinControls.UI.RadPageViewPage();
            this.rgbCustom = new Telerik.WinControls.UI.RadGroupBox();
            this.chkCustom = new Telerik.WinControls.UI.RadCheckBox();
            this.txtBackupExtension = new Telerik.WinControls.UI.RadTextBox();
            this.chkReplacePreview = new Telerik.WinControls.UI.RadCheckBox();
            this.chkCreateBackup = new Telerik.WinControls.UI.RadCheckBox();
            this.chkMatchCase = new Telerik.WinControls.UI.RadCheckBox();
            this.chkWholeWordOnly = new Telerik.WinControls.UI.RadCheckBox();
            this.Panel7 = new System.Windows.Forms.Panel();
            this.gridMails = new Telerik.WinControls.UI.RadGridView();
            this.btnDeleteMail = new Telerik.WinControls.UI.RadButton();
            this.btnAddMail = new Telerik.WinControls.UI.RadButton();
            this.btnMailTest = new Telerik.WinControls.UI.RadButton();
            this.txtPopPort = new Telerik.WinControls.UI.RadTextBox();
            this.lblMailPassword = new Telerik.WinControls.UI.RadLabel();
            this.lblPopPort = new Telerik.WinControls.UI.RadLabel();
            this.txtMailPassword = new Telerik.WinControls.UI.RadTextBox();
            this.txtMailAccount = new Telerik.WinControls.UI.RadTextBox();
            this.lblMailAccount = new Telerik.WinControls.UI.RadLabel();
            this.txtSMTPPort = new Telerik.WinControls.UI.RadTextBox();
            this.lblSMTPPort = new Telerik.WinControls.UI.RadLabel();
            this.txtMailServer = new Telerik.WinControls.UI.RadTextBox();
            this.lblMailServer = new Telerik.WinControls.UI.RadLabel();
            this.Panel8 = new System.Windows.Forms.Panel();
            this.radioSharePoint = new Telerik.WinControls.UI.RadRadioButton();
            this.radioFileSystem = new Telerik.WinControls.UI.RadRadioButton();
            this.Panel9 = new System.Windows.Forms.Panel();
            this.txtURL = new Telerik.WinControls.UI.RadTextBox();
            this.btnTestConnection = new Telerik.WinControls.UI.RadButton();
            this.grpConnectionDetails = new Telerik.WinControls.UI.RadGroupBox();
            this.drpAuthenticationMode = new Telerik.WinControls.UI.RadDropDownList();
            this.lblLastConnection = new Telerik.WinControls.UI.RadLabel();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.txtUsername = new Telerik.WinControls.UI.RadTextBox();
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.lblUsername = new Telerik.WinControls.UI.RadLabel();
            this.lblAuthenticationMode = new Telerik.WinControls.UI.RadLabel();
            this.btnShowPassword = new Telerik.WinControls.UI.RadButton();
            this.ddConnectionHistory = new Telerik.WinControls.UI.RadDropDownList();
            this.lblConnectionHistory = new Telerik.WinControls.UI.RadLabel();
            this.chkRememberPassword = new Telerik.WinControls.UI.RadCheckBox();
            this.lblSharePointURL = new Telerik.WinControls.UI.RadLabel();
            this.Panel10 = new System.Windows.Forms.Panel();
            this.splitSharePointBrowser1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.rtvSharePoint = new Telerik.WinControls.UI.RadTreeView();
            this.SplitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.btnMoveAllRight = new Telerik.WinControls.UI.RadButton();
            this.btnMoveAllLeft = new Telerik.WinControls.UI.RadButton();
            this.btnMoveLeft = new Telerik.WinControls.UI.RadButton();
            this.btnMoveRight = new Telerik.WinControls.UI.RadButton();
            this.SplitPanel3 = new Telerik.WinControls.UI.SplitPanel();
            this.RadSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel4 = new Telerik.WinControls.UI.SplitPanel();
            this.pbLoadSharePoint = new Telerik.WinControls.UI.RadProgressBar();
            this.SplitPanel5 = new Telerik.WinControls.UI.SplitPanel();
            this.chkSubfolders = new Telerik.WinControls.UI.RadCheckBox();
            this.RadLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.SplitPanel6 = new Telerik.WinControls.UI.SplitPanel();
            this.lstSelectedFolders = new Telerik.WinControls.UI.RadListView();
            this.SplitPanel7 = new Telerik.WinControls.UI.SplitPanel();
            this.chkFilesFolders = new Telerik.WinControls.UI.RadRadioButton();
            this.chkOnlyFolders = new Telerik.WinControls.UI.RadRadioButton();
            this.chkOnlyFiles = new Telerik.WinControls.UI.RadRadioButton();
            this.RadLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.SplitPanel8 = new Telerik.WinControls.UI.SplitPanel();
            this.lstExcludeFolders = new Telerik.WinControls.UI.RadListView();
            this.SplitPanel9 = new Telerik.WinControls.UI.SplitPanel();
            this.txtString = new Telerik.WinControls.UI.RadTextBox();
            this.SplitPanel10 = new Telerik.WinControls.UI.SplitPanel();
            this.btnClearList = new Telerik.WinControls.UI.RadButton();
            this.btnAddString = new Telerik.WinControls.UI.RadButton();
            this.Panel11 = new System.Windows.Forms.Panel();
            this.RadSplitContainer2 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel11 = new Telerik.WinControls.UI.SplitPanel();
            this.btnExtendedNetworkFolders = new Telerik.WinControls.UI.RadButton();
            this.lstFolders = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
            this.lstDrives = new Microsoft.VisualBasic.Compatibility.VB6.DriveListBox();
            this.SplitPanel12 = new Telerik.WinControls.UI.SplitPanel();
            this.btnMoveLeftAll = new Telerik.WinControls.UI.RadButton();
            this.RadButton1 = new Telerik.WinControls.UI.RadButton();
            this.RadButton2 = new Telerik.WinControls.UI.RadButton();
            this.SplitPanel13 = new Telerik.WinControls.UI.SplitPanel();
            this.lblSelectedFolder = new Telerik.WinControls.UI.RadLabel();
            this.txtSelectedFolder = new Telerik.WinControls.UI.RadTextBox();
            this.RadRadioButton1 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButton2 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadButton3 = new Telerik.WinControls.UI.RadButton();
            this.RadButton5 = new Telerik.WinControls.UI.RadButton();
            this.RadButton6 = new Telerik.WinControls.UI.RadButton();
            this.RadTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.RadListView1 = new Telerik.WinControls.UI.RadListView();
            this.RadRadioButton3 = new Telerik.WinControls.UI.RadRadioButton();
            this.lblInfo2 = new Telerik.WinControls.UI.RadLabel();
            this.RadListView2 = new Telerik.WinControls.UI.RadListView();
            this.RadCheckBox1 = new Telerik.WinControls.UI.RadCheckBox();
            this.lblInfo1 = new Telerik.WinControls.UI.RadLabel();
            this.Panel12 = new System.Windows.Forms.Panel();
            this.RadSplitContainer3 = new Telerik.WinControls.UI.RadSplitContainer();
            this.SplitPanel14 = new Telerik.WinControls.UI.SplitPanel();
            this.btnAddUserExtension = new Telerik.WinControls.UI.RadButton();
            this.txtAddUserExtension = new Telerik.WinControls.UI.RadTextBox();
            this.lstAvailableFilters = new System.Windows.Forms.ListBox();
            this.SplitPanel15 = new Telerik.WinControls.UI.SplitPanel();
            this.RadButton7 = new Telerik.WinControls.UI.RadButton();
            this.btnMoveRightAll = new Telerik.WinControls.UI.RadButton();
            this.RadButton8 = new Telerik.WinControls.UI.RadButton();
            this.RadButton9 = new Telerik.WinControls.UI.RadButton();
            this.SplitPanel16 = new Telerik.WinControls.UI.SplitPanel();
            this.lstSelectedFilters = new System.Windows.Forms.ListBox();
            this.WizardWelcomePage1 = new Telerik.WinControls.UI.WizardWelcomePage();
            this.WizardPage6 = new Telerik.WinControls.UI.WizardPage();
            this.WizardPage7 = new Telerik.WinControls.UI.WizardPage();
            this.WizardPage8 = new Telerik.WinControls.UI.WizardPage();
            this.WizardPage9 = new Telerik.WinControls.UI.WizardPage();
            this.WizardPage10 = new Telerik.WinControls.UI.WizardPage();
            this.WizardPage2 = new Telerik.WinControls.UI.WizardPage();
            this.WizardPage3 = new Telerik.WinControls.UI.WizardPage();
            this.WizardPage4 = new Telerik.WinControls.UI.WizardPage();
            this.WizardPage5 = new Telerik.WinControls.UI.WizardPage();
            this.WizardPage1 = new Telerik.WinControls.UI.WizardPage();
            this.RadThemeManager1 = new Telerik.WinControls.RadThemeManager();
            this.spAddSharePoint = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.btnClearTreeView = new Telerik.WinControls.UI.RadMenuButtonItem();
            this.chkSkipFilesWithoutLinks = new Telerik.WinControls.UI.RadCheckBoxElement();
            this.btnChoseDate = new Telerik.WinControls.UI.RadButtonElement();
            this.lblModificationDate = new Telerik.WinControls.UI.RadLabelElement();
            this.ddWhatDate = new Telerik.WinControls.UI.RadDropDownListElement();
            this.RadCheckBox2 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadCheckBox3 = new Telerik.WinControls.UI.RadCheckBox();
            this.RadRadioButton11 = new Telerik.WinControls.UI.RadRadioButton();
            this.RadRadioButton12 = new Telerik.WinControls.UI.RadRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.wizJob1)).BeginInit();
            this.wizJob1.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblWizardDescription)).BeginInit();
            this.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spRecurrence)).BeginInit();
            this.spRecurrence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spJobTime)).BeginInit();
            this.spJobTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblJobStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTimePicker1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tpJobStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spRecurrencePattern)).BeginInit();
            this.spRecurrencePattern.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spRecurrenceRange)).BeginInit();
            this.spRecurrenceRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDateTimePicker2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDateTimePicker1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel10)).BeginInit();
            this.Panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioReplacementProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioScanProcess)).BeginInit();
            this.Panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddWhatDate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblModificationDate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChoseDate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipFilesWithoutLinks2)).BeginInit();
            this.Panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddSavedStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveSearchReplaceStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpvLinksTypes)).BeginInit();
            this.rpvLinksTypes.SuspendLayout();
            this.RadPageViewPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnlyHyperlinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnlyFileLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImportStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBackupOnlyChangedDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegexPatern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchWildCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRegexPatern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExportStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplaceWith)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchFor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSearchFor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHyperlinksOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseRegex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgvOptions)).BeginInit();
            this.pgvOptions.SuspendLayout();
            this.pgOffice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgbOffice)).BeginInit();
            this.rgbOffice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOfficeFormulas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocumentTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowDocProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBookmark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocumentProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConnections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVBA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFieldCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLinkSources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFootnote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOLEObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHyperlinks)).BeginInit();
            this.pgPDF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgbPDF)).BeginInit();
            this.rgbPDF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFLaunchAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowPDFDocProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFDocumentProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFBookmarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFHeaderFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFAnnotations)).BeginInit();
            this.pgLNK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgbLNK)).BeginInit();
            this.rgbLNK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKIconLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKWorkingDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKTargetPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKHotKey)).BeginInit();
            this.pgCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgbCustom)).BeginInit();
            this.rgbCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReplacePreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWordOnly)).BeginInit();
            this.Panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMails.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMailTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMailPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPopPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMailAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSMTPPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMailServer)).BeginInit();
            this.Panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioSharePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioFileSystem)).BeginInit();
            this.Panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTestConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnectionDetails)).BeginInit();
            this.grpConnectionDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drpAuthenticationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAuthenticationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddConnectionHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConnectionHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRememberPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSharePointURL)).BeginInit();
            this.Panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitSharePointBrowser1)).BeginInit();
            this.splitSharePointBrowser1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel1)).BeginInit();
            this.SplitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rtvSharePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel2)).BeginInit();
            this.SplitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveAllRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveAllLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel3)).BeginInit();
            this.SplitPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer1)).BeginInit();
            this.RadSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel4)).BeginInit();
            this.SplitPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadSharePoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel5)).BeginInit();
            this.SplitPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubfolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel6)).BeginInit();
            this.SplitPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel7)).BeginInit();
            this.SplitPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFilesFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel8)).BeginInit();
            this.SplitPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstExcludeFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel9)).BeginInit();
            this.SplitPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel10)).BeginInit();
            this.SplitPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddString)).BeginInit();
            this.Panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer2)).BeginInit();
            this.RadSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel11)).BeginInit();
            this.SplitPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnExtendedNetworkFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel12)).BeginInit();
            this.SplitPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeftAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel13)).BeginInit();
            this.SplitPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectedFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadListView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadListView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo1)).BeginInit();
            this.Panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer3)).BeginInit();
            this.RadSplitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel14)).BeginInit();
            this.SplitPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddUserExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddUserExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel15)).BeginInit();
            this.SplitPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveRightAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel16)).BeginInit();
            this.SplitPanel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddWhatDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // wizJob1
            // 
            this.wizJob1.CompletionPage = this.WizardCompletionPage1;
            this.wizJob1.Controls.Add(this.Panel1);
            this.wizJob1.Controls.Add(this.Panel2);
            this.wizJob1.Controls.Add(this.Panel3);
            this.wizJob1.Controls.Add(this.Panel4);
            this.wizJob1.Controls.Add(this.Panel5);
            this.wizJob1.Controls.Add(this.Panel6);
            this.wizJob1.Controls.Add(this.Panel7);
            this.wizJob1.Controls.Add(this.Panel8);
            this.wizJob1.Controls.Add(this.Panel9);
            this.wizJob1.Controls.Add(this.Panel10);
            this.wizJob1.Controls.Add(this.Panel11);
            this.wizJob1.Controls.Add(this.Panel12);
            this.wizJob1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizJob1.Location = new System.Drawing.Point(0, 0);
            this.wizJob1.Name = "wizJob1";
            this.wizJob1.PageHeaderIcon = ((System.Drawing.Image)(resources.GetObject("wizJob1.PageHeaderIcon")));
            this.wizJob1.Pages.Add(this.WizardWelcomePage1);
            this.wizJob1.Pages.Add(this.WizardPage6);
            this.wizJob1.Pages.Add(this.WizardPage7);
            this.wizJob1.Pages.Add(this.WizardPage8);
            this.wizJob1.Pages.Add(this.WizardPage9);
            this.wizJob1.Pages.Add(this.WizardPage10);
            this.wizJob1.Pages.Add(this.WizardPage2);
            this.wizJob1.Pages.Add(this.WizardPage3);
            this.wizJob1.Pages.Add(this.WizardPage4);
            this.wizJob1.Pages.Add(this.WizardPage5);
            this.wizJob1.Pages.Add(this.WizardPage1);
            this.wizJob1.Pages.Add(this.WizardCompletionPage1);
            this.wizJob1.Size = new System.Drawing.Size(992, 720);
            this.wizJob1.TabIndex = 0;
            this.wizJob1.WelcomePage = this.WizardWelcomePage1;
            // 
            // WizardCompletionPage1
            // 
            this.WizardCompletionPage1.ContentArea = this.Panel3;
            this.WizardCompletionPage1.Name = "WizardCompletionPage1";
            this.WizardCompletionPage1.Title = "Finish job preparation";
            // 
            // Panel3
            // 
            this.Panel3.BackColor = System.Drawing.Color.White;
            this.Panel3.Controls.Add(this.RadRadioButton12);
            this.Panel3.Controls.Add(this.RadRadioButton11);
            this.Panel3.Location = new System.Drawing.Point(150, 56);
            this.Panel3.Name = "Panel3";
            this.Panel3.Size = new System.Drawing.Size(842, 616);
            this.Panel3.TabIndex = 2;
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.White;
            this.Panel1.Controls.Add(this.lblWizardDescription);
            this.Panel1.Location = new System.Drawing.Point(150, 56);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(842, 616);
            this.Panel1.TabIndex = 0;
            // 
            // lblWizardDescription
            // 
            this.lblWizardDescription.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblWizardDescription.Location = new System.Drawing.Point(69, 70);
            this.lblWizardDescription.Name = "lblWizardDescription";
            this.lblWizardDescription.Size = new System.Drawing.Size(332, 20);
            this.lblWizardDescription.TabIndex = 0;
            this.lblWizardDescription.Text = "Put description what is a reason for this wizard";
            // 
            // Panel2
            // 
            this.Panel2.BackColor = System.Drawing.Color.White;
            this.Panel2.Controls.Add(this.spRecurrence);
            this.Panel2.Location = new System.Drawing.Point(0, 81);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(992, 591);
            this.Panel2.TabIndex = 1;
            // 
            // spRecurrence
            // 
            this.spRecurrence.BackColor = System.Drawing.Color.Transparent;
            this.spRecurrence.Controls.Add(this.spJobTime);
            this.spRecurrence.Controls.Add(this.spRecurrencePattern);
            this.spRecurrence.Controls.Add(this.spRecurrenceRange);
            this.spRecurrence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spRecurrence.Location = new System.Drawing.Point(0, 0);
            this.spRecurrence.Name = "spRecurrence";
            this.spRecurrence.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.spRecurrence.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spRecurrence.Size = new System.Drawing.Size(992, 591);
            this.spRecurrence.TabIndex = 0;
            this.spRecurrence.TabStop = false;
            // 
            // spJobTime
            // 
            this.spJobTime.Controls.Add(this.RadLabel7);
            this.spJobTime.Controls.Add(this.RadDropDownList1);
            this.spJobTime.Controls.Add(this.RadLabel6);
            this.spJobTime.Controls.Add(this.lblJobStart);
            this.spJobTime.Controls.Add(this.RadTimePicker1);
            this.spJobTime.Controls.Add(this.tpJobStart);
            this.spJobTime.Location = new System.Drawing.Point(0, 0);
            this.spJobTime.Name = "spJobTime";
            this.spJobTime.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spJobTime.Size = new System.Drawing.Size(992, 110);
            this.spJobTime.SizeInfo.MaximumSize = new System.Drawing.Size(0, 110);
            this.spJobTime.TabIndex = 0;
            this.spJobTime.TabStop = false;
            this.spJobTime.Text = "SplitPanel1";
            // 
            // RadLabel7
            // 
            this.RadLabel7.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadLabel7.Location = new System.Drawing.Point(12, 75);
            this.RadLabel7.Name = "RadLabel7";
            this.RadLabel7.Size = new System.Drawing.Size(67, 20);
            this.RadLabel7.TabIndex = 4;
            this.RadLabel7.Text = "Duration";
            // 
            // RadDropDownList1
            // 
            this.RadDropDownList1.Location = new System.Drawing.Point(85, 71);
            this.RadDropDownList1.Name = "RadDropDownList1";
            this.RadDropDownList1.Size = new System.Drawing.Size(156, 24);
            this.RadDropDownList1.TabIndex = 4;
            this.RadDropDownList1.Text = "RadDropDownList1";
            // 
            // RadLabel6
            // 
            this.RadLabel6.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadLabel6.Location = new System.Drawing.Point(12, 45);
            this.RadLabel6.Name = "RadLabel6";
            this.RadLabel6.Size = new System.Drawing.Size(33, 20);
            this.RadLabel6.TabIndex = 3;
            this.RadLabel6.Text = "End";
            // 
            // lblJobStart
            // 
            this.lblJobStart.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblJobStart.Location = new System.Drawing.Point(12, 15);
            this.lblJobStart.Name = "lblJobStart";
            this.lblJobStart.Size = new System.Drawing.Size(41, 20);
            this.lblJobStart.TabIndex = 1;
            this.lblJobStart.Text = "Start";
            // 
            // RadTimePicker1
            // 
            this.RadTimePicker1.Location = new System.Drawing.Point(85, 42);
            this.RadTimePicker1.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.RadTimePicker1.MinValue = new System.DateTime(((long)(0)));
            this.RadTimePicker1.Name = "RadTimePicker1";
            this.RadTimePicker1.Size = new System.Drawing.Size(125, 24);
            this.RadTimePicker1.TabIndex = 2;
            this.RadTimePicker1.TabStop = false;
            this.RadTimePicker1.Value = new System.DateTime(2018, 11, 28, 8, 27, 6, 501);
            // 
            // tpJobStart
            // 
            this.tpJobStart.Location = new System.Drawing.Point(85, 12);
            this.tpJobStart.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.tpJobStart.MinValue = new System.DateTime(((long)(0)));
            this.tpJobStart.Name = "tpJobStart";
            this.tpJobStart.Size = new System.Drawing.Size(125, 24);
            this.tpJobStart.TabIndex = 0;
            this.tpJobStart.TabStop = false;
            this.tpJobStart.Value = new System.DateTime(2018, 11, 28, 8, 27, 6, 501);
            // 
            // spRecurrencePattern
            // 
            this.spRecurrencePattern.Controls.Add(this.RadCheckBox10);
            this.spRecurrencePattern.Controls.Add(this.RadCheckBox9);
            this.spRecurrencePattern.Controls.Add(this.RadCheckBox8);
            this.spRecurrencePattern.Controls.Add(this.RadCheckBox7);
            this.spRecurrencePattern.Controls.Add(this.RadCheckBox6);
            this.spRecurrencePattern.Controls.Add(this.RadCheckBox5);
            this.spRecurrencePattern.Controls.Add(this.RadCheckBox4);
            this.spRecurrencePattern.Controls.Add(this.RadLabel9);
            this.spRecurrencePattern.Controls.Add(this.RadTextBox2);
            this.spRecurrencePattern.Controls.Add(this.RadLabel8);
            this.spRecurrencePattern.Controls.Add(this.RadRadioButton7);
            this.spRecurrencePattern.Controls.Add(this.RadRadioButton6);
            this.spRecurrencePattern.Controls.Add(this.RadRadioButton5);
            this.spRecurrencePattern.Controls.Add(this.RadRadioButton4);
            this.spRecurrencePattern.Location = new System.Drawing.Point(0, 114);
            this.spRecurrencePattern.Name = "spRecurrencePattern";
            this.spRecurrencePattern.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spRecurrencePattern.Size = new System.Drawing.Size(992, 236);
            this.spRecurrencePattern.TabIndex = 1;
            this.spRecurrencePattern.TabStop = false;
            this.spRecurrencePattern.Text = "SplitPanel2";
            // 
            // RadCheckBox10
            // 
            this.RadCheckBox10.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadCheckBox10.Location = new System.Drawing.Point(368, 119);
            this.RadCheckBox10.Name = "RadCheckBox10";
            this.RadCheckBox10.Size = new System.Drawing.Size(73, 20);
            this.RadCheckBox10.TabIndex = 7;
            this.RadCheckBox10.Text = "Sunday";
            // 
            // RadCheckBox9
            // 
            this.RadCheckBox9.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadCheckBox9.Location = new System.Drawing.Point(288, 119);
            this.RadCheckBox9.Name = "RadCheckBox9";
            this.RadCheckBox9.Size = new System.Drawing.Size(83, 20);
            this.RadCheckBox9.TabIndex = 7;
            this.RadCheckBox9.Text = "Saturday";
            // 
            // RadCheckBox8
            // 
            this.RadCheckBox8.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadCheckBox8.Location = new System.Drawing.Point(208, 119);
            this.RadCheckBox8.Name = "RadCheckBox8";
            this.RadCheckBox8.Size = new System.Drawing.Size(63, 20);
            this.RadCheckBox8.TabIndex = 7;
            this.RadCheckBox8.Text = "Friday";
            // 
            // RadCheckBox7
            // 
            this.RadCheckBox7.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadCheckBox7.Location = new System.Drawing.Point(474, 93);
            this.RadCheckBox7.Name = "RadCheckBox7";
            this.RadCheckBox7.Size = new System.Drawing.Size(85, 20);
            this.RadCheckBox7.TabIndex = 7;
            this.RadCheckBox7.Text = "Thursday";
            // 
            // RadCheckBox6
            // 
            this.RadCheckBox6.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadCheckBox6.Location = new System.Drawing.Point(368, 93);
            this.RadCheckBox6.Name = "RadCheckBox6";
            this.RadCheckBox6.Size = new System.Drawing.Size(100, 20);
            this.RadCheckBox6.TabIndex = 7;
            this.RadCheckBox6.Text = "Wednesday";
            // 
            // RadCheckBox5
            // 
            this.RadCheckBox5.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadCheckBox5.Location = new System.Drawing.Point(288, 93);
            this.RadCheckBox5.Name = "RadCheckBox5";
            this.RadCheckBox5.Size = new System.Drawing.Size(78, 20);
            this.RadCheckBox5.TabIndex = 7;
            this.RadCheckBox5.Text = "Tuesday";
            // 
            // RadCheckBox4
            // 
            this.RadCheckBox4.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadCheckBox4.Location = new System.Drawing.Point(208, 93);
            this.RadCheckBox4.Name = "RadCheckBox4";
            this.RadCheckBox4.Size = new System.Drawing.Size(74, 20);
            this.RadCheckBox4.TabIndex = 6;
            this.RadCheckBox4.Text = "Monday";
            // 
            // RadLabel9
            // 
            this.RadLabel9.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadLabel9.Location = new System.Drawing.Point(382, 62);
            this.RadLabel9.Name = "RadLabel9";
            this.RadLabel9.Size = new System.Drawing.Size(90, 20);
            this.RadLabel9.TabIndex = 5;
            this.RadLabel9.Text = "week(s) on:";
            // 
            // RadTextBox2
            // 
            this.RadTextBox2.Location = new System.Drawing.Point(305, 59);
            this.RadTextBox2.Name = "RadTextBox2";
            this.RadTextBox2.Size = new System.Drawing.Size(71, 24);
            this.RadTextBox2.TabIndex = 5;
            // 
            // RadLabel8
            // 
            this.RadLabel8.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadLabel8.Location = new System.Drawing.Point(208, 65);
            this.RadLabel8.Name = "RadLabel8";
            this.RadLabel8.Size = new System.Drawing.Size(90, 20);
            this.RadLabel8.TabIndex = 4;
            this.RadLabel8.Text = "Recur every";
            // 
            // RadRadioButton7
            // 
            this.RadRadioButton7.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadRadioButton7.Location = new System.Drawing.Point(39, 143);
            this.RadRadioButton7.Name = "RadRadioButton7";
            this.RadRadioButton7.Size = new System.Drawing.Size(64, 20);
            this.RadRadioButton7.TabIndex = 3;
            this.RadRadioButton7.Text = "Yearly";
            // 
            // RadRadioButton6
            // 
            this.RadRadioButton6.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadRadioButton6.Location = new System.Drawing.Point(36, 117);
            this.RadRadioButton6.Name = "RadRadioButton6";
            this.RadRadioButton6.Size = new System.Drawing.Size(76, 20);
            this.RadRadioButton6.TabIndex = 2;
            this.RadRadioButton6.Text = "Monthly";
            // 
            // RadRadioButton5
            // 
            this.RadRadioButton5.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadRadioButton5.Location = new System.Drawing.Point(36, 91);
            this.RadRadioButton5.Name = "RadRadioButton5";
            this.RadRadioButton5.Size = new System.Drawing.Size(71, 20);
            this.RadRadioButton5.TabIndex = 1;
            this.RadRadioButton5.Text = "Weekly";
            // 
            // RadRadioButton4
            // 
            this.RadRadioButton4.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadRadioButton4.Location = new System.Drawing.Point(36, 65);
            this.RadRadioButton4.Name = "RadRadioButton4";
            this.RadRadioButton4.Size = new System.Drawing.Size(55, 20);
            this.RadRadioButton4.TabIndex = 0;
            this.RadRadioButton4.Text = "Daily";
            // 
            // spRecurrenceRange
            // 
            this.spRecurrenceRange.Controls.Add(this.RadLabel11);
            this.spRecurrenceRange.Controls.Add(this.RadTextBox3);
            this.spRecurrenceRange.Controls.Add(this.RadRadioButton10);
            this.spRecurrenceRange.Controls.Add(this.RadRadioButton9);
            this.spRecurrenceRange.Controls.Add(this.RadDateTimePicker2);
            this.spRecurrenceRange.Controls.Add(this.RadRadioButton8);
            this.spRecurrenceRange.Controls.Add(this.RadDateTimePicker1);
            this.spRecurrenceRange.Controls.Add(this.RadLabel10);
            this.spRecurrenceRange.Location = new System.Drawing.Point(0, 354);
            this.spRecurrenceRange.Name = "spRecurrenceRange";
            this.spRecurrenceRange.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.spRecurrenceRange.Size = new System.Drawing.Size(992, 237);
            this.spRecurrenceRange.TabIndex = 2;
            this.spRecurrenceRange.TabStop = false;
            this.spRecurrenceRange.Text = "Monday";
            // 
            // RadLabel11
            // 
            this.RadLabel11.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadLabel11.Location = new System.Drawing.Point(490, 80);
            this.RadLabel11.Name = "RadLabel11";
            this.RadLabel11.Size = new System.Drawing.Size(87, 20);
            this.RadLabel11.TabIndex = 10;
            this.RadLabel11.Text = "occurancies";
            // 
            // RadTextBox3
            // 
            this.RadTextBox3.Location = new System.Drawing.Point(413, 77);
            this.RadTextBox3.Name = "RadTextBox3";
            this.RadTextBox3.Size = new System.Drawing.Size(71, 24);
            this.RadTextBox3.TabIndex = 11;
            // 
            // RadRadioButton10
            // 
            this.RadRadioButton10.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadRadioButton10.Location = new System.Drawing.Point(317, 106);
            this.RadRadioButton10.Name = "RadRadioButton10";
            this.RadRadioButton10.Size = new System.Drawing.Size(105, 20);
            this.RadRadioButton10.TabIndex = 9;
            this.RadRadioButton10.Text = "No end date";
            // 
            // RadRadioButton9
            // 
            this.RadRadioButton9.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadRadioButton9.Location = new System.Drawing.Point(317, 80);
            this.RadRadioButton9.Name = "RadRadioButton9";
            this.RadRadioButton9.Size = new System.Drawing.Size(90, 20);
            this.RadRadioButton9.TabIndex = 8;
            this.RadRadioButton9.Text = "End after:";
            // 
            // RadDateTimePicker2
            // 
            this.RadDateTimePicker2.Location = new System.Drawing.Point(398, 40);
            this.RadDateTimePicker2.Name = "RadDateTimePicker2";
            this.RadDateTimePicker2.Size = new System.Drawing.Size(228, 24);
            this.RadDateTimePicker2.TabIndex = 7;
            this.RadDateTimePicker2.TabStop = false;
            this.RadDateTimePicker2.Text = "Sonntag, 16. Dezember 2018";
            this.RadDateTimePicker2.Value = new System.DateTime(2018, 12, 16, 14, 54, 7, 963);
            // 
            // RadRadioButton8
            // 
            this.RadRadioButton8.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadRadioButton8.Location = new System.Drawing.Point(317, 43);
            this.RadRadioButton8.Name = "RadRadioButton8";
            this.RadRadioButton8.Size = new System.Drawing.Size(75, 20);
            this.RadRadioButton8.TabIndex = 7;
            this.RadRadioButton8.Text = "End by:";
            // 
            // RadDateTimePicker1
            // 
            this.RadDateTimePicker1.Location = new System.Drawing.Point(65, 42);
            this.RadDateTimePicker1.Name = "RadDateTimePicker1";
            this.RadDateTimePicker1.Size = new System.Drawing.Size(228, 24);
            this.RadDateTimePicker1.TabIndex = 6;
            this.RadDateTimePicker1.TabStop = false;
            this.RadDateTimePicker1.Text = "Sonntag, 16. Dezember 2018";
            this.RadDateTimePicker1.Value = new System.DateTime(2018, 12, 16, 14, 54, 7, 963);
            // 
            // RadLabel10
            // 
            this.RadLabel10.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadLabel10.Location = new System.Drawing.Point(12, 46);
            this.RadLabel10.Name = "RadLabel10";
            this.RadLabel10.Size = new System.Drawing.Size(47, 20);
            this.RadLabel10.TabIndex = 5;
            this.RadLabel10.Text = "Start:";
            // 
            // Panel4
            // 
            this.Panel4.BackColor = System.Drawing.Color.White;
            this.Panel4.Controls.Add(this.radioReplacementProcess);
            this.Panel4.Controls.Add(this.radioScanProcess);
            this.Panel4.Location = new System.Drawing.Point(0, 81);
            this.Panel4.Name = "Panel4";
            this.Panel4.Size = new System.Drawing.Size(992, 591);
            this.Panel4.TabIndex = 3;
            // 
            // radioReplacementProcess
            // 
            this.radioReplacementProcess.Font = new System.Drawing.Font("Verdana", 10F);
            this.radioReplacementProcess.Location = new System.Drawing.Point(59, 93);
            this.radioReplacementProcess.Name = "radioReplacementProcess";
            this.radioReplacementProcess.Size = new System.Drawing.Size(167, 20);
            this.radioReplacementProcess.TabIndex = 1;
            this.radioReplacementProcess.Text = "Replacement process";
            // 
            // radioScanProcess
            // 
            this.radioScanProcess.Font = new System.Drawing.Font("Verdana", 10F);
            this.radioScanProcess.Location = new System.Drawing.Point(59, 67);
            this.radioScanProcess.Name = "radioScanProcess";
            this.radioScanProcess.Size = new System.Drawing.Size(112, 20);
            this.radioScanProcess.TabIndex = 0;
            this.radioScanProcess.Text = "Scan process";
            // 
            // Panel5
            // 
            this.Panel5.BackColor = System.Drawing.Color.White;
            this.Panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel5.Controls.Add(this.ddWhatDate2);
            this.Panel5.Controls.Add(this.lblModificationDate2);
            this.Panel5.Controls.Add(this.btnChoseDate2);
            this.Panel5.Controls.Add(this.chkSkipFilesWithoutLinks2);
            this.Panel5.Location = new System.Drawing.Point(0, 81);
            this.Panel5.Name = "Panel5";
            this.Panel5.Size = new System.Drawing.Size(992, 591);
            this.Panel5.TabIndex = 4;
            // 
            // ddWhatDate2
            // 
            this.ddWhatDate2.Location = new System.Drawing.Point(29, 130);
            this.ddWhatDate2.Name = "ddWhatDate2";
            this.ddWhatDate2.Size = new System.Drawing.Size(156, 24);
            this.ddWhatDate2.TabIndex = 5;
            this.ddWhatDate2.Text = "RadDropDownList1";
            // 
            // lblModificationDate2
            // 
            this.lblModificationDate2.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblModificationDate2.Location = new System.Drawing.Point(173, 101);
            this.lblModificationDate2.Name = "lblModificationDate2";
            this.lblModificationDate2.Size = new System.Drawing.Size(82, 20);
            this.lblModificationDate2.TabIndex = 3;
            this.lblModificationDate2.Text = "xx.xx.xxxx";
            // 
            // btnChoseDate2
            // 
            this.btnChoseDate2.Location = new System.Drawing.Point(29, 94);
            this.btnChoseDate2.Name = "btnChoseDate2";
            this.btnChoseDate2.Size = new System.Drawing.Size(137, 30);
            this.btnChoseDate2.TabIndex = 2;
            this.btnChoseDate2.Text = "RadButton4";
            // 
            // chkSkipFilesWithoutLinks2
            // 
            this.chkSkipFilesWithoutLinks2.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkSkipFilesWithoutLinks2.Location = new System.Drawing.Point(29, 52);
            this.chkSkipFilesWithoutLinks2.Name = "chkSkipFilesWithoutLinks2";
            this.chkSkipFilesWithoutLinks2.Size = new System.Drawing.Size(183, 20);
            this.chkSkipFilesWithoutLinks2.TabIndex = 1;
            this.chkSkipFilesWithoutLinks2.Text = "Skip Files without Links";
            // 
            // Panel6
            // 
            this.Panel6.BackColor = System.Drawing.Color.White;
            this.Panel6.Controls.Add(this.btnSaveStrings);
            this.Panel6.Controls.Add(this.txtSaveName);
            this.Panel6.Controls.Add(this.RadLabel3);
            this.Panel6.Controls.Add(this.RadLabel4);
            this.Panel6.Controls.Add(this.ddSavedStrings);
            this.Panel6.Controls.Add(this.chkSaveSearchReplaceStrings);
            this.Panel6.Controls.Add(this.chkSaveConfiguration);
            this.Panel6.Controls.Add(this.btnAddStrings);
            this.Panel6.Controls.Add(this.rpvLinksTypes);
            this.Panel6.Controls.Add(this.btnImportStrings);
            this.Panel6.Controls.Add(this.btnOK);
            this.Panel6.Controls.Add(this.btnRemoveStrings);
            this.Panel6.Controls.Add(this.chkBackupOnlyChangedDocs);
            this.Panel6.Controls.Add(this.txtRegexPatern);
            this.Panel6.Controls.Add(this.chkMatchWildCards);
            this.Panel6.Controls.Add(this.lblRegexPatern);
            this.Panel6.Controls.Add(this.btnExportStrings);
            this.Panel6.Controls.Add(this.RadButton4);
            this.Panel6.Controls.Add(this.btnCancel);
            this.Panel6.Controls.Add(this.txtReplaceWith);
            this.Panel6.Controls.Add(this.RadLabel5);
            this.Panel6.Controls.Add(this.txtSearchFor);
            this.Panel6.Controls.Add(this.lblSearchFor);
            this.Panel6.Controls.Add(this.chkHyperlinksOnly);
            this.Panel6.Controls.Add(this.lstSearchMore);
            this.Panel6.Controls.Add(this.chkUseRegex);
            this.Panel6.Controls.Add(this.pgvOptions);
            this.Panel6.Controls.Add(this.txtBackupExtension);
            this.Panel6.Controls.Add(this.chkReplacePreview);
            this.Panel6.Controls.Add(this.chkCreateBackup);
            this.Panel6.Controls.Add(this.chkMatchCase);
            this.Panel6.Controls.Add(this.chkWholeWordOnly);
            this.Panel6.Location = new System.Drawing.Point(0, 81);
            this.Panel6.Name = "Panel6";
            this.Panel6.Size = new System.Drawing.Size(992, 591);
            this.Panel6.TabIndex = 5;
            // 
            // btnSaveStrings
            // 
            this.btnSaveStrings.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnSaveStrings.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.save16_h;
            this.btnSaveStrings.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSaveStrings.Location = new System.Drawing.Point(844, 164);
            this.btnSaveStrings.Name = "btnSaveStrings";
            this.btnSaveStrings.Size = new System.Drawing.Size(135, 26);
            this.btnSaveStrings.TabIndex = 64;
            this.btnSaveStrings.TabStop = false;
            this.btnSaveStrings.Text = "Save strings";
            this.btnSaveStrings.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveStrings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // txtSaveName
            // 
            this.txtSaveName.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSaveName.Location = new System.Drawing.Point(508, 164);
            this.txtSaveName.Name = "txtSaveName";
            this.txtSaveName.Size = new System.Drawing.Size(324, 26);
            this.txtSaveName.TabIndex = 85;
            // 
            // RadLabel3
            // 
            this.RadLabel3.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadLabel3.Location = new System.Drawing.Point(419, 170);
            this.RadLabel3.Name = "RadLabel3";
            this.RadLabel3.Size = new System.Drawing.Size(90, 20);
            this.RadLabel3.TabIndex = 56;
            this.RadLabel3.Text = "Save name:";
            // 
            // RadLabel4
            // 
            this.RadLabel4.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadLabel4.Location = new System.Drawing.Point(9, 154);
            this.RadLabel4.Name = "RadLabel4";
            this.RadLabel4.Size = new System.Drawing.Size(63, 36);
            this.RadLabel4.TabIndex = 54;
            this.RadLabel4.Text = "Saved \r\nstrings";
            // 
            // ddSavedStrings
            // 
            this.ddSavedStrings.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddSavedStrings.Location = new System.Drawing.Point(85, 164);
            this.ddSavedStrings.Name = "ddSavedStrings";
            this.ddSavedStrings.Size = new System.Drawing.Size(324, 26);
            this.ddSavedStrings.TabIndex = 84;
            // 
            // chkSaveSearchReplaceStrings
            // 
            this.chkSaveSearchReplaceStrings.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkSaveSearchReplaceStrings.Location = new System.Drawing.Point(441, 8);
            this.chkSaveSearchReplaceStrings.Name = "chkSaveSearchReplaceStrings";
            this.chkSaveSearchReplaceStrings.Size = new System.Drawing.Size(106, 20);
            this.chkSaveSearchReplaceStrings.TabIndex = 72;
            this.chkSaveSearchReplaceStrings.TabStop = false;
            this.chkSaveSearchReplaceStrings.Text = "Save strings";
            this.chkSaveSearchReplaceStrings.Visible = false;
            // 
            // chkSaveConfiguration
            // 
            this.chkSaveConfiguration.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkSaveConfiguration.Location = new System.Drawing.Point(606, 559);
            this.chkSaveConfiguration.Name = "chkSaveConfiguration";
            this.chkSaveConfiguration.Size = new System.Drawing.Size(389, 20);
            this.chkSaveConfiguration.TabIndex = 82;
            this.chkSaveConfiguration.TabStop = false;
            this.chkSaveConfiguration.Text = "Save configuration (no search&&replacement strings)?";
            // 
            // btnAddStrings
            // 
            this.btnAddStrings.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnAddStrings.Image = ((System.Drawing.Image)(resources.GetObject("btnAddStrings.Image")));
            this.btnAddStrings.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddStrings.Location = new System.Drawing.Point(931, 200);
            this.btnAddStrings.Name = "btnAddStrings";
            this.btnAddStrings.Size = new System.Drawing.Size(48, 36);
            this.btnAddStrings.TabIndex = 55;
            // 
            // rpvLinksTypes
            // 
            this.rpvLinksTypes.Controls.Add(this.RadPageViewPage1);
            this.rpvLinksTypes.Font = new System.Drawing.Font("Verdana", 10F);
            this.rpvLinksTypes.Location = new System.Drawing.Point(9, 501);
            this.rpvLinksTypes.Name = "rpvLinksTypes";
            this.rpvLinksTypes.SelectedPage = this.RadPageViewPage1;
            this.rpvLinksTypes.Size = new System.Drawing.Size(591, 78);
            this.rpvLinksTypes.TabIndex = 83;
            // 
            // 
            // 
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.rpvLinksTypes.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.rpvLinksTypes.GetChildAt(0))).ShowItemCloseButton = false;
            // 
            // RadPageViewPage1
            // 
            this.RadPageViewPage1.Controls.Add(this.rbAllLinks);
            this.RadPageViewPage1.Controls.Add(this.rbOnlyHyperlinks);
            this.RadPageViewPage1.Controls.Add(this.rbOnlyFileLinks);
            this.RadPageViewPage1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.RadPageViewPage1.ItemSize = new System.Drawing.SizeF(163F, 30F);
            this.RadPageViewPage1.Location = new System.Drawing.Point(10, 39);
            this.RadPageViewPage1.Name = "RadPageViewPage1";
            this.RadPageViewPage1.Size = new System.Drawing.Size(570, 28);
            this.RadPageViewPage1.Text = "Link types to process";
            // 
            // rbAllLinks
            // 
            this.rbAllLinks.Font = new System.Drawing.Font("Verdana", 9F);
            this.rbAllLinks.Location = new System.Drawing.Point(13, 1);
            this.rbAllLinks.Name = "rbAllLinks";
            this.rbAllLinks.Size = new System.Drawing.Size(68, 18);
            this.rbAllLinks.TabIndex = 2;
            this.rbAllLinks.Text = "All links";
            // 
            // rbOnlyHyperlinks
            // 
            this.rbOnlyHyperlinks.Font = new System.Drawing.Font("Verdana", 9F);
            this.rbOnlyHyperlinks.Location = new System.Drawing.Point(253, 1);
            this.rbOnlyHyperlinks.Name = "rbOnlyHyperlinks";
            this.rbOnlyHyperlinks.Size = new System.Drawing.Size(117, 18);
            this.rbOnlyHyperlinks.TabIndex = 2;
            this.rbOnlyHyperlinks.Text = "Only hyperlinks";
            // 
            // rbOnlyFileLinks
            // 
            this.rbOnlyFileLinks.Font = new System.Drawing.Font("Verdana", 9F);
            this.rbOnlyFileLinks.Location = new System.Drawing.Point(120, 1);
            this.rbOnlyFileLinks.Name = "rbOnlyFileLinks";
            this.rbOnlyFileLinks.Size = new System.Drawing.Size(104, 18);
            this.rbOnlyFileLinks.TabIndex = 1;
            this.rbOnlyFileLinks.Text = "Only file links";
            // 
            // btnImportStrings
            // 
            this.btnImportStrings.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnImportStrings.Image = ((System.Drawing.Image)(resources.GetObject("btnImportStrings.Image")));
            this.btnImportStrings.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImportStrings.Location = new System.Drawing.Point(153, 3);
            this.btnImportStrings.Name = "btnImportStrings";
            this.btnImportStrings.Size = new System.Drawing.Size(135, 30);
            this.btnImportStrings.TabIndex = 61;
            this.btnImportStrings.TabStop = false;
            this.btnImportStrings.Text = "Import list";
            this.btnImportStrings.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportStrings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Location = new System.Drawing.Point(770, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(219, 30);
            this.btnOK.TabIndex = 67;
            this.btnOK.Text = "Start Replacement";
            this.btnOK.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnRemoveStrings
            // 
            this.btnRemoveStrings.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnRemoveStrings.ForeColor = System.Drawing.Color.Red;
            this.btnRemoveStrings.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveStrings.Image")));
            this.btnRemoveStrings.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRemoveStrings.Location = new System.Drawing.Point(932, 242);
            this.btnRemoveStrings.Name = "btnRemoveStrings";
            this.btnRemoveStrings.Size = new System.Drawing.Size(48, 39);
            this.btnRemoveStrings.TabIndex = 58;
            // 
            // chkBackupOnlyChangedDocs
            // 
            this.chkBackupOnlyChangedDocs.Enabled = false;
            this.chkBackupOnlyChangedDocs.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkBackupOnlyChangedDocs.Location = new System.Drawing.Point(606, 334);
            this.chkBackupOnlyChangedDocs.Name = "chkBackupOnlyChangedDocs";
            this.chkBackupOnlyChangedDocs.Size = new System.Drawing.Size(248, 20);
            this.chkBackupOnlyChangedDocs.TabIndex = 74;
            this.chkBackupOnlyChangedDocs.TabStop = false;
            this.chkBackupOnlyChangedDocs.Text = "Backup only changed documents";
            // 
            // txtRegexPatern
            // 
            this.txtRegexPatern.AutoSize = false;
            this.txtRegexPatern.Enabled = false;
            this.txtRegexPatern.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtRegexPatern.Location = new System.Drawing.Point(604, 428);
            this.txtRegexPatern.Multiline = true;
            this.txtRegexPatern.Name = "txtRegexPatern";
            this.txtRegexPatern.Size = new System.Drawing.Size(373, 67);
            this.txtRegexPatern.TabIndex = 80;
            this.txtRegexPatern.TabStop = false;
            // 
            // chkMatchWildCards
            // 
            this.chkMatchWildCards.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkMatchWildCards.Location = new System.Drawing.Point(846, 380);
            this.chkMatchWildCards.Name = "chkMatchWildCards";
            this.chkMatchWildCards.Size = new System.Drawing.Size(131, 20);
            this.chkMatchWildCards.TabIndex = 78;
            this.chkMatchWildCards.TabStop = false;
            this.chkMatchWildCards.Text = "Match wildcards";
            // 
            // lblRegexPatern
            // 
            this.lblRegexPatern.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblRegexPatern.Location = new System.Drawing.Point(875, 402);
            this.lblRegexPatern.Name = "lblRegexPatern";
            this.lblRegexPatern.Size = new System.Drawing.Size(105, 20);
            this.lblRegexPatern.TabIndex = 60;
            this.lblRegexPatern.Text = "Regex pattern";
            // 
            // btnExportStrings
            // 
            this.btnExportStrings.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnExportStrings.Image = ((System.Drawing.Image)(resources.GetObject("btnExportStrings.Image")));
            this.btnExportStrings.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExportStrings.Location = new System.Drawing.Point(290, 3);
            this.btnExportStrings.Name = "btnExportStrings";
            this.btnExportStrings.Size = new System.Drawing.Size(135, 30);
            this.btnExportStrings.TabIndex = 62;
            this.btnExportStrings.TabStop = false;
            this.btnExportStrings.Text = "Export list";
            this.btnExportStrings.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportStrings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // RadButton4
            // 
            this.RadButton4.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadButton4.Image = ((System.Drawing.Image)(resources.GetObject("RadButton4.Image")));
            this.RadButton4.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadButton4.Location = new System.Drawing.Point(16, 3);
            this.RadButton4.Name = "RadButton4";
            this.RadButton4.Size = new System.Drawing.Size(135, 30);
            this.RadButton4.TabIndex = 59;
            this.RadButton4.TabStop = false;
            this.RadButton4.Text = "Empty list";
            this.RadButton4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.RadButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Location = new System.Drawing.Point(657, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 68;
            this.btnCancel.Text = "Close";
            this.btnCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // txtReplaceWith
            // 
            this.txtReplaceWith.AutoSize = false;
            this.txtReplaceWith.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtReplaceWith.Location = new System.Drawing.Point(85, 242);
            this.txtReplaceWith.Multiline = true;
            this.txtReplaceWith.Name = "txtReplaceWith";
            this.txtReplaceWith.Size = new System.Drawing.Size(840, 39);
            this.txtReplaceWith.TabIndex = 52;
            // 
            // RadLabel5
            // 
            this.RadLabel5.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadLabel5.Location = new System.Drawing.Point(9, 245);
            this.RadLabel5.Name = "RadLabel5";
            this.RadLabel5.Size = new System.Drawing.Size(74, 36);
            this.RadLabel5.TabIndex = 57;
            this.RadLabel5.Text = "Replace \r\nwith";
            // 
            // txtSearchFor
            // 
            this.txtSearchFor.AutoSize = false;
            this.txtSearchFor.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtSearchFor.Location = new System.Drawing.Point(85, 200);
            this.txtSearchFor.Multiline = true;
            this.txtSearchFor.Name = "txtSearchFor";
            this.txtSearchFor.Size = new System.Drawing.Size(840, 36);
            this.txtSearchFor.TabIndex = 51;
            // 
            // lblSearchFor
            // 
            this.lblSearchFor.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblSearchFor.Location = new System.Drawing.Point(9, 200);
            this.lblSearchFor.Name = "lblSearchFor";
            this.lblSearchFor.Size = new System.Drawing.Size(68, 36);
            this.lblSearchFor.TabIndex = 53;
            this.lblSearchFor.Text = "Search \r\nfor";
            // 
            // chkHyperlinksOnly
            // 
            this.chkHyperlinksOnly.Enabled = false;
            this.chkHyperlinksOnly.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkHyperlinksOnly.Location = new System.Drawing.Point(606, 357);
            this.chkHyperlinksOnly.Name = "chkHyperlinksOnly";
            this.chkHyperlinksOnly.Size = new System.Drawing.Size(234, 20);
            this.chkHyperlinksOnly.TabIndex = 75;
            this.chkHyperlinksOnly.TabStop = false;
            this.chkHyperlinksOnly.Text = "Change hyperlink address only";
            // 
            // lstSearchMore
            // 
            this.lstSearchMore.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSearchFor,
            this.chReplaceWith});
            this.lstSearchMore.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstSearchMore.FullRowSelect = true;
            this.lstSearchMore.GridLines = true;
            this.lstSearchMore.Location = new System.Drawing.Point(16, 39);
            this.lstSearchMore.MultiSelect = false;
            this.lstSearchMore.Name = "lstSearchMore";
            this.lstSearchMore.Size = new System.Drawing.Size(973, 106);
            this.lstSearchMore.TabIndex = 63;
            this.lstSearchMore.TabStop = false;
            this.lstSearchMore.UseCompatibleStateImageBehavior = false;
            this.lstSearchMore.View = System.Windows.Forms.View.Details;
            // 
            // chSearchFor
            // 
            this.chSearchFor.Text = "Search For";
            this.chSearchFor.Width = 441;
            // 
            // chReplaceWith
            // 
            this.chReplaceWith.Text = "Replace With";
            this.chReplaceWith.Width = 422;
            // 
            // chkUseRegex
            // 
            this.chkUseRegex.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkUseRegex.Location = new System.Drawing.Point(606, 402);
            this.chkUseRegex.Name = "chkUseRegex";
            this.chkUseRegex.Size = new System.Drawing.Size(90, 20);
            this.chkUseRegex.TabIndex = 79;
            this.chkUseRegex.TabStop = false;
            this.chkUseRegex.Text = "Use regex";
            // 
            // pgvOptions
            // 
            this.pgvOptions.Controls.Add(this.pgOffice);
            this.pgvOptions.Controls.Add(this.pgPDF);
            this.pgvOptions.Controls.Add(this.pgLNK);
            this.pgvOptions.Controls.Add(this.pgCustom);
            this.pgvOptions.DefaultPage = this.pgOffice;
            this.pgvOptions.Font = new System.Drawing.Font("Verdana", 10F);
            this.pgvOptions.ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
            this.pgvOptions.Location = new System.Drawing.Point(9, 287);
            this.pgvOptions.Name = "pgvOptions";
            this.pgvOptions.SelectedPage = this.pgOffice;
            this.pgvOptions.Size = new System.Drawing.Size(591, 208);
            this.pgvOptions.TabIndex = 70;
            this.pgvOptions.TabStop = false;
            // 
            // 
            // 
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pgvOptions.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pgvOptions.GetChildAt(0))).ShowItemCloseButton = false;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pgvOptions.GetChildAt(0))).ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
            // 
            // pgOffice
            // 
            this.pgOffice.Controls.Add(this.rgbOffice);
            this.pgOffice.ItemSize = new System.Drawing.SizeF(69F, 30F);
            this.pgOffice.Location = new System.Drawing.Point(10, 39);
            this.pgOffice.Name = "pgOffice";
            this.pgOffice.Size = new System.Drawing.Size(570, 158);
            this.pgOffice.Text = "Office";
            // 
            // rgbOffice
            // 
            this.rgbOffice.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rgbOffice.Controls.Add(this.chkOfficeFormulas);
            this.rgbOffice.Controls.Add(this.chkDocumentTemplate);
            this.rgbOffice.Controls.Add(this.lblShowDocProps);
            this.rgbOffice.Controls.Add(this.chkBookmark);
            this.rgbOffice.Controls.Add(this.chkNotes);
            this.rgbOffice.Controls.Add(this.chkDocumentProperties);
            this.rgbOffice.Controls.Add(this.chkConnections);
            this.rgbOffice.Controls.Add(this.chkVBA);
            this.rgbOffice.Controls.Add(this.chkFieldCodes);
            this.rgbOffice.Controls.Add(this.chkComment);
            this.rgbOffice.Controls.Add(this.chkFooter);
            this.rgbOffice.Controls.Add(this.chkHeader);
            this.rgbOffice.Controls.Add(this.chkLinkSources);
            this.rgbOffice.Controls.Add(this.chkFootnote);
            this.rgbOffice.Controls.Add(this.chkText);
            this.rgbOffice.Controls.Add(this.chkOLEObjects);
            this.rgbOffice.Controls.Add(this.chkHyperlinks);
            this.rgbOffice.Font = new System.Drawing.Font("Verdana", 10F);
            this.rgbOffice.HeaderText = "Search in ...";
            this.rgbOffice.Location = new System.Drawing.Point(3, 3);
            this.rgbOffice.Name = "rgbOffice";
            this.rgbOffice.Size = new System.Drawing.Size(564, 152);
            this.rgbOffice.TabIndex = 6;
            this.rgbOffice.Text = "Search in ...";
            // 
            // chkOfficeFormulas
            // 
            this.chkOfficeFormulas.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkOfficeFormulas.Location = new System.Drawing.Point(251, 90);
            this.chkOfficeFormulas.Name = "chkOfficeFormulas";
            this.chkOfficeFormulas.Size = new System.Drawing.Size(125, 18);
            this.chkOfficeFormulas.TabIndex = 18;
            this.chkOfficeFormulas.TabStop = false;
            this.chkOfficeFormulas.Text = "Formulas (Excel)";
            // 
            // chkDocumentTemplate
            // 
            this.chkDocumentTemplate.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkDocumentTemplate.Location = new System.Drawing.Point(251, 69);
            this.chkDocumentTemplate.Name = "chkDocumentTemplate";
            this.chkDocumentTemplate.Size = new System.Drawing.Size(146, 18);
            this.chkDocumentTemplate.TabIndex = 24;
            this.chkDocumentTemplate.TabStop = false;
            this.chkDocumentTemplate.Text = "Document Template";
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.chkDocumentTemplate.GetChildAt(0))).Text = "Document Template";
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.chkDocumentTemplate.GetChildAt(0))).ToolTipText = "Supported only for Word documents";
            // 
            // lblShowDocProps
            // 
            this.lblShowDocProps.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblShowDocProps.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblShowDocProps.Location = new System.Drawing.Point(165, 111);
            this.lblShowDocProps.Name = "lblShowDocProps";
            this.lblShowDocProps.Size = new System.Drawing.Size(64, 18);
            this.lblShowDocProps.TabIndex = 16;
            this.lblShowDocProps.Text = "(SHOW)";
            // 
            // chkBookmark
            // 
            this.chkBookmark.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkBookmark.Location = new System.Drawing.Point(427, 27);
            this.chkBookmark.Name = "chkBookmark";
            this.chkBookmark.Size = new System.Drawing.Size(132, 18);
            this.chkBookmark.TabIndex = 17;
            this.chkBookmark.TabStop = false;
            this.chkBookmark.Text = "Bookmark (Word)";
            // 
            // chkNotes
            // 
            this.chkNotes.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkNotes.Location = new System.Drawing.Point(10, 90);
            this.chkNotes.Name = "chkNotes";
            this.chkNotes.Size = new System.Drawing.Size(140, 18);
            this.chkNotes.TabIndex = 13;
            this.chkNotes.TabStop = false;
            this.chkNotes.Text = "Notes (Powerpoint)";
            // 
            // chkDocumentProperties
            // 
            this.chkDocumentProperties.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkDocumentProperties.Location = new System.Drawing.Point(10, 111);
            this.chkDocumentProperties.Name = "chkDocumentProperties";
            this.chkDocumentProperties.Size = new System.Drawing.Size(151, 18);
            this.chkDocumentProperties.TabIndex = 15;
            this.chkDocumentProperties.TabStop = false;
            this.chkDocumentProperties.Text = "Document Properties";
            // 
            // chkConnections
            // 
            this.chkConnections.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkConnections.Location = new System.Drawing.Point(251, 27);
            this.chkConnections.Name = "chkConnections";
            this.chkConnections.Size = new System.Drawing.Size(95, 18);
            this.chkConnections.TabIndex = 18;
            this.chkConnections.TabStop = false;
            this.chkConnections.Text = "Pivot Tables";
            // 
            // chkVBA
            // 
            this.chkVBA.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkVBA.Location = new System.Drawing.Point(427, 48);
            this.chkVBA.Name = "chkVBA";
            this.chkVBA.Size = new System.Drawing.Size(46, 18);
            this.chkVBA.TabIndex = 20;
            this.chkVBA.TabStop = false;
            this.chkVBA.Text = "VBA";
            // 
            // chkFieldCodes
            // 
            this.chkFieldCodes.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkFieldCodes.Location = new System.Drawing.Point(251, 48);
            this.chkFieldCodes.Name = "chkFieldCodes";
            this.chkFieldCodes.Size = new System.Drawing.Size(91, 18);
            this.chkFieldCodes.TabIndex = 19;
            this.chkFieldCodes.TabStop = false;
            this.chkFieldCodes.Text = "Field Codes";
            // 
            // chkComment
            // 
            this.chkComment.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkComment.Location = new System.Drawing.Point(427, 111);
            this.chkComment.Name = "chkComment";
            this.chkComment.Size = new System.Drawing.Size(87, 18);
            this.chkComment.TabIndex = 23;
            this.chkComment.TabStop = false;
            this.chkComment.Text = "Comments";
            // 
            // chkFooter
            // 
            this.chkFooter.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkFooter.Location = new System.Drawing.Point(427, 90);
            this.chkFooter.Name = "chkFooter";
            this.chkFooter.Size = new System.Drawing.Size(60, 18);
            this.chkFooter.TabIndex = 22;
            this.chkFooter.TabStop = false;
            this.chkFooter.Text = "Footer";
            // 
            // chkHeader
            // 
            this.chkHeader.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkHeader.Location = new System.Drawing.Point(427, 69);
            this.chkHeader.Name = "chkHeader";
            this.chkHeader.Size = new System.Drawing.Size(65, 18);
            this.chkHeader.TabIndex = 21;
            this.chkHeader.TabStop = false;
            this.chkHeader.Text = "Header";
            // 
            // chkLinkSources
            // 
            this.chkLinkSources.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkLinkSources.Location = new System.Drawing.Point(10, 69);
            this.chkLinkSources.Name = "chkLinkSources";
            this.chkLinkSources.Size = new System.Drawing.Size(198, 18);
            this.chkLinkSources.TabIndex = 14;
            this.chkLinkSources.TabStop = false;
            this.chkLinkSources.Text = "Link Sources (Excel && Word)";
            // 
            // chkFootnote
            // 
            this.chkFootnote.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkFootnote.Location = new System.Drawing.Point(10, 132);
            this.chkFootnote.Name = "chkFootnote";
            this.chkFootnote.Size = new System.Drawing.Size(123, 18);
            this.chkFootnote.TabIndex = 11;
            this.chkFootnote.TabStop = false;
            this.chkFootnote.Text = "Footnote (Word)";
            // 
            // chkText
            // 
            this.chkText.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkText.Location = new System.Drawing.Point(251, 111);
            this.chkText.Name = "chkText";
            this.chkText.Size = new System.Drawing.Size(48, 18);
            this.chkText.TabIndex = 10;
            this.chkText.TabStop = false;
            this.chkText.Text = "Text";
            // 
            // chkOLEObjects
            // 
            this.chkOLEObjects.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkOLEObjects.Location = new System.Drawing.Point(10, 48);
            this.chkOLEObjects.Name = "chkOLEObjects";
            this.chkOLEObjects.Size = new System.Drawing.Size(96, 18);
            this.chkOLEObjects.TabIndex = 9;
            this.chkOLEObjects.TabStop = false;
            this.chkOLEObjects.Text = "OLE Objects";
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.chkOLEObjects.GetChildAt(0))).Text = "OLE Objects";
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.chkOLEObjects.GetChildAt(0))).ToolTipText = "Select OLE Object processing";
            // 
            // chkHyperlinks
            // 
            this.chkHyperlinks.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkHyperlinks.Location = new System.Drawing.Point(10, 27);
            this.chkHyperlinks.Name = "chkHyperlinks";
            this.chkHyperlinks.Size = new System.Drawing.Size(86, 18);
            this.chkHyperlinks.TabIndex = 12;
            this.chkHyperlinks.TabStop = false;
            this.chkHyperlinks.Text = "Hyperlinks";
            // 
            // pgPDF
            // 
            this.pgPDF.Controls.Add(this.rgbPDF);
            this.pgPDF.ItemSize = new System.Drawing.SizeF(69F, 30F);
            this.pgPDF.Location = new System.Drawing.Point(10, 39);
            this.pgPDF.Name = "pgPDF";
            this.pgPDF.Size = new System.Drawing.Size(570, 169);
            this.pgPDF.Text = "PDF";
            // 
            // rgbPDF
            // 
            this.rgbPDF.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rgbPDF.Controls.Add(this.chkPDFLaunchAction);
            this.rgbPDF.Controls.Add(this.lblShowPDFDocProps);
            this.rgbPDF.Controls.Add(this.chkPDFDocumentProperties);
            this.rgbPDF.Controls.Add(this.chkPDFBookmarks);
            this.rgbPDF.Controls.Add(this.chkPDFHeaderFooter);
            this.rgbPDF.Controls.Add(this.chkPDFLinks);
            this.rgbPDF.Controls.Add(this.chkPDFText);
            this.rgbPDF.Controls.Add(this.chkPDFAnnotations);
            this.rgbPDF.Font = new System.Drawing.Font("Verdana", 10F);
            this.rgbPDF.HeaderText = "Search in ...";
            this.rgbPDF.Location = new System.Drawing.Point(3, 3);
            this.rgbPDF.Name = "rgbPDF";
            this.rgbPDF.Size = new System.Drawing.Size(564, 162);
            this.rgbPDF.TabIndex = 8;
            this.rgbPDF.Text = "Search in ...";
            // 
            // chkPDFLaunchAction
            // 
            this.chkPDFLaunchAction.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkPDFLaunchAction.Location = new System.Drawing.Point(10, 90);
            this.chkPDFLaunchAction.Name = "chkPDFLaunchAction";
            this.chkPDFLaunchAction.Size = new System.Drawing.Size(291, 18);
            this.chkPDFLaunchAction.TabIndex = 29;
            this.chkPDFLaunchAction.TabStop = false;
            this.chkPDFLaunchAction.Text = "Launch Action (only link, no TextToDisplay)";
            // 
            // lblShowPDFDocProps
            // 
            this.lblShowPDFDocProps.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblShowPDFDocProps.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblShowPDFDocProps.Location = new System.Drawing.Point(167, 69);
            this.lblShowPDFDocProps.Name = "lblShowPDFDocProps";
            this.lblShowPDFDocProps.Size = new System.Drawing.Size(64, 18);
            this.lblShowPDFDocProps.TabIndex = 27;
            this.lblShowPDFDocProps.Text = "(SHOW)";
            // 
            // chkPDFDocumentProperties
            // 
            this.chkPDFDocumentProperties.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkPDFDocumentProperties.Location = new System.Drawing.Point(10, 69);
            this.chkPDFDocumentProperties.Name = "chkPDFDocumentProperties";
            this.chkPDFDocumentProperties.Size = new System.Drawing.Size(151, 18);
            this.chkPDFDocumentProperties.TabIndex = 26;
            this.chkPDFDocumentProperties.TabStop = false;
            this.chkPDFDocumentProperties.Text = "Document Properties";
            // 
            // chkPDFBookmarks
            // 
            this.chkPDFBookmarks.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkPDFBookmarks.Location = new System.Drawing.Point(296, 182);
            this.chkPDFBookmarks.Name = "chkPDFBookmarks";
            this.chkPDFBookmarks.Size = new System.Drawing.Size(98, 20);
            this.chkPDFBookmarks.TabIndex = 30;
            this.chkPDFBookmarks.TabStop = false;
            this.chkPDFBookmarks.Text = "Bookmarks";
            this.chkPDFBookmarks.Visible = false;
            // 
            // chkPDFHeaderFooter
            // 
            this.chkPDFHeaderFooter.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkPDFHeaderFooter.Location = new System.Drawing.Point(333, 101);
            this.chkPDFHeaderFooter.Name = "chkPDFHeaderFooter";
            this.chkPDFHeaderFooter.Size = new System.Drawing.Size(121, 20);
            this.chkPDFHeaderFooter.TabIndex = 29;
            this.chkPDFHeaderFooter.TabStop = false;
            this.chkPDFHeaderFooter.Text = "Header/Footer";
            this.chkPDFHeaderFooter.Visible = false;
            // 
            // chkPDFLinks
            // 
            this.chkPDFLinks.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkPDFLinks.Location = new System.Drawing.Point(10, 27);
            this.chkPDFLinks.Name = "chkPDFLinks";
            this.chkPDFLinks.Size = new System.Drawing.Size(270, 18);
            this.chkPDFLinks.TabIndex = 24;
            this.chkPDFLinks.TabStop = false;
            this.chkPDFLinks.Text = "Hyperlinks (only link, no TextToDisplay)";
            // 
            // chkPDFText
            // 
            this.chkPDFText.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkPDFText.Location = new System.Drawing.Point(10, 111);
            this.chkPDFText.Name = "chkPDFText";
            this.chkPDFText.Size = new System.Drawing.Size(96, 18);
            this.chkPDFText.TabIndex = 28;
            this.chkPDFText.TabStop = false;
            this.chkPDFText.Text = "Text (BETA)";
            // 
            // chkPDFAnnotations
            // 
            this.chkPDFAnnotations.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkPDFAnnotations.Location = new System.Drawing.Point(10, 48);
            this.chkPDFAnnotations.Name = "chkPDFAnnotations";
            this.chkPDFAnnotations.Size = new System.Drawing.Size(94, 18);
            this.chkPDFAnnotations.TabIndex = 25;
            this.chkPDFAnnotations.TabStop = false;
            this.chkPDFAnnotations.Text = "Annotations";
            // 
            // pgLNK
            // 
            this.pgLNK.Controls.Add(this.rgbLNK);
            this.pgLNK.ItemSize = new System.Drawing.SizeF(69F, 30F);
            this.pgLNK.Location = new System.Drawing.Point(10, 39);
            this.pgLNK.Name = "pgLNK";
            this.pgLNK.Size = new System.Drawing.Size(570, 169);
            this.pgLNK.Text = "LNK";
            // 
            // rgbLNK
            // 
            this.rgbLNK.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rgbLNK.Controls.Add(this.chkLNKIconLocation);
            this.rgbLNK.Controls.Add(this.chkLNKDescription);
            this.rgbLNK.Controls.Add(this.chkLNKWorkingDirectory);
            this.rgbLNK.Controls.Add(this.chkLNKArguments);
            this.rgbLNK.Controls.Add(this.chkLNKTargetPath);
            this.rgbLNK.Controls.Add(this.chkLNKHotKey);
            this.rgbLNK.Font = new System.Drawing.Font("Verdana", 10F);
            this.rgbLNK.HeaderText = "Search in ...";
            this.rgbLNK.Location = new System.Drawing.Point(3, 3);
            this.rgbLNK.Name = "rgbLNK";
            this.rgbLNK.Size = new System.Drawing.Size(564, 162);
            this.rgbLNK.TabIndex = 12;
            this.rgbLNK.Text = "Search in ...";
            // 
            // chkLNKIconLocation
            // 
            this.chkLNKIconLocation.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkLNKIconLocation.Location = new System.Drawing.Point(10, 132);
            this.chkLNKIconLocation.Name = "chkLNKIconLocation";
            this.chkLNKIconLocation.Size = new System.Drawing.Size(104, 18);
            this.chkLNKIconLocation.TabIndex = 36;
            this.chkLNKIconLocation.TabStop = false;
            this.chkLNKIconLocation.Text = "Icon Location";
            // 
            // chkLNKDescription
            // 
            this.chkLNKDescription.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkLNKDescription.Location = new System.Drawing.Point(10, 48);
            this.chkLNKDescription.Name = "chkLNKDescription";
            this.chkLNKDescription.Size = new System.Drawing.Size(81, 18);
            this.chkLNKDescription.TabIndex = 32;
            this.chkLNKDescription.TabStop = false;
            this.chkLNKDescription.Text = "Comment";
            // 
            // chkLNKWorkingDirectory
            // 
            this.chkLNKWorkingDirectory.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkLNKWorkingDirectory.Location = new System.Drawing.Point(10, 111);
            this.chkLNKWorkingDirectory.Name = "chkLNKWorkingDirectory";
            this.chkLNKWorkingDirectory.Size = new System.Drawing.Size(133, 18);
            this.chkLNKWorkingDirectory.TabIndex = 35;
            this.chkLNKWorkingDirectory.TabStop = false;
            this.chkLNKWorkingDirectory.Text = "Working Directory";
            // 
            // chkLNKArguments
            // 
            this.chkLNKArguments.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkLNKArguments.Location = new System.Drawing.Point(10, 69);
            this.chkLNKArguments.Name = "chkLNKArguments";
            this.chkLNKArguments.Size = new System.Drawing.Size(88, 18);
            this.chkLNKArguments.TabIndex = 33;
            this.chkLNKArguments.TabStop = false;
            this.chkLNKArguments.Text = "Arguments";
            // 
            // chkLNKTargetPath
            // 
            this.chkLNKTargetPath.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkLNKTargetPath.Location = new System.Drawing.Point(10, 90);
            this.chkLNKTargetPath.Name = "chkLNKTargetPath";
            this.chkLNKTargetPath.Size = new System.Drawing.Size(93, 18);
            this.chkLNKTargetPath.TabIndex = 34;
            this.chkLNKTargetPath.TabStop = false;
            this.chkLNKTargetPath.Text = "Target Path";
            // 
            // chkLNKHotKey
            // 
            this.chkLNKHotKey.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkLNKHotKey.Location = new System.Drawing.Point(10, 27);
            this.chkLNKHotKey.Name = "chkLNKHotKey";
            this.chkLNKHotKey.Size = new System.Drawing.Size(65, 18);
            this.chkLNKHotKey.TabIndex = 31;
            this.chkLNKHotKey.TabStop = false;
            this.chkLNKHotKey.Text = "HotKey";
            // 
            // pgCustom
            // 
            this.pgCustom.Controls.Add(this.rgbCustom);
            this.pgCustom.ItemSize = new System.Drawing.SizeF(69F, 30F);
            this.pgCustom.Location = new System.Drawing.Point(10, 39);
            this.pgCustom.Name = "pgCustom";
            this.pgCustom.Size = new System.Drawing.Size(570, 169);
            this.pgCustom.Text = "Custom";
            // 
            // rgbCustom
            // 
            this.rgbCustom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rgbCustom.Controls.Add(this.chkCustom);
            this.rgbCustom.Font = new System.Drawing.Font("Verdana", 10F);
            this.rgbCustom.HeaderText = "Search in ...";
            this.rgbCustom.Location = new System.Drawing.Point(3, 3);
            this.rgbCustom.Name = "rgbCustom";
            this.rgbCustom.Size = new System.Drawing.Size(564, 162);
            this.rgbCustom.TabIndex = 13;
            this.rgbCustom.Text = "Search in ...";
            // 
            // chkCustom
            // 
            this.chkCustom.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkCustom.Location = new System.Drawing.Point(10, 27);
            this.chkCustom.Name = "chkCustom";
            this.chkCustom.Size = new System.Drawing.Size(93, 18);
            this.chkCustom.TabIndex = 31;
            this.chkCustom.TabStop = false;
            this.chkCustom.Text = "Update text";
            // 
            // txtBackupExtension
            // 
            this.txtBackupExtension.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtBackupExtension.Location = new System.Drawing.Point(839, 310);
            this.txtBackupExtension.Name = "txtBackupExtension";
            this.txtBackupExtension.Size = new System.Drawing.Size(138, 24);
            this.txtBackupExtension.TabIndex = 73;
            this.txtBackupExtension.TabStop = false;
            this.txtBackupExtension.Text = ".RMBackup";
            // 
            // chkReplacePreview
            // 
            this.chkReplacePreview.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkReplacePreview.Location = new System.Drawing.Point(606, 533);
            this.chkReplacePreview.Name = "chkReplacePreview";
            this.chkReplacePreview.Size = new System.Drawing.Size(238, 20);
            this.chkReplacePreview.TabIndex = 81;
            this.chkReplacePreview.TabStop = false;
            this.chkReplacePreview.Text = "Run in \"Replace Preview\" mode";
            // 
            // chkCreateBackup
            // 
            this.chkCreateBackup.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkCreateBackup.Location = new System.Drawing.Point(606, 310);
            this.chkCreateBackup.Name = "chkCreateBackup";
            this.chkCreateBackup.Size = new System.Drawing.Size(227, 20);
            this.chkCreateBackup.TabIndex = 71;
            this.chkCreateBackup.TabStop = false;
            this.chkCreateBackup.Text = "Create Backup with extension";
            // 
            // chkMatchCase
            // 
            this.chkMatchCase.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkMatchCase.Location = new System.Drawing.Point(746, 380);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.Size = new System.Drawing.Size(98, 20);
            this.chkMatchCase.TabIndex = 77;
            this.chkMatchCase.TabStop = false;
            this.chkMatchCase.Text = "Match case";
            // 
            // chkWholeWordOnly
            // 
            this.chkWholeWordOnly.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkWholeWordOnly.Location = new System.Drawing.Point(606, 380);
            this.chkWholeWordOnly.Name = "chkWholeWordOnly";
            this.chkWholeWordOnly.Size = new System.Drawing.Size(143, 20);
            this.chkWholeWordOnly.TabIndex = 76;
            this.chkWholeWordOnly.TabStop = false;
            this.chkWholeWordOnly.Text = "Only whole words";
            // 
            // Panel7
            // 
            this.Panel7.BackColor = System.Drawing.Color.White;
            this.Panel7.Controls.Add(this.gridMails);
            this.Panel7.Controls.Add(this.btnDeleteMail);
            this.Panel7.Controls.Add(this.btnAddMail);
            this.Panel7.Controls.Add(this.btnMailTest);
            this.Panel7.Controls.Add(this.txtPopPort);
            this.Panel7.Controls.Add(this.lblMailPassword);
            this.Panel7.Controls.Add(this.lblPopPort);
            this.Panel7.Controls.Add(this.txtMailPassword);
            this.Panel7.Controls.Add(this.txtMailAccount);
            this.Panel7.Controls.Add(this.lblMailAccount);
            this.Panel7.Controls.Add(this.txtSMTPPort);
            this.Panel7.Controls.Add(this.lblSMTPPort);
            this.Panel7.Controls.Add(this.txtMailServer);
            this.Panel7.Controls.Add(this.lblMailServer);
            this.Panel7.Location = new System.Drawing.Point(0, 81);
            this.Panel7.Name = "Panel7";
            this.Panel7.Size = new System.Drawing.Size(992, 591);
            this.Panel7.TabIndex = 6;
            // 
            // gridMails
            // 
            this.gridMails.Location = new System.Drawing.Point(8, 170);
            // 
            // gridMails
            // 
            this.gridMails.MasterTemplate.ViewDefinition = radgridview_viewdefinition1;
            this.gridMails.Name = "gridMails";
            this.gridMails.Size = new System.Drawing.Size(979, 364);
            this.gridMails.TabIndex = 37;
            // 
            // btnDeleteMail
            // 
            this.btnDeleteMail.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteMail.Location = new System.Drawing.Point(877, 140);
            this.btnDeleteMail.Name = "btnDeleteMail";
            this.btnDeleteMail.Size = new System.Drawing.Size(110, 24);
            this.btnDeleteMail.TabIndex = 36;
            this.btnDeleteMail.Text = "Delete mail";
            // 
            // btnAddMail
            // 
            this.btnAddMail.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddMail.Location = new System.Drawing.Point(761, 140);
            this.btnAddMail.Name = "btnAddMail";
            this.btnAddMail.Size = new System.Drawing.Size(110, 24);
            this.btnAddMail.TabIndex = 35;
            this.btnAddMail.Text = "Add mail";
            // 
            // btnMailTest
            // 
            this.btnMailTest.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMailTest.Location = new System.Drawing.Point(149, 140);
            this.btnMailTest.Name = "btnMailTest";
            this.btnMailTest.Size = new System.Drawing.Size(110, 24);
            this.btnMailTest.TabIndex = 34;
            this.btnMailTest.Text = "Test mail";
            // 
            // txtPopPort
            // 
            this.txtPopPort.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPopPort.Location = new System.Drawing.Point(579, 50);
            this.txtPopPort.Name = "txtPopPort";
            this.txtPopPort.Size = new System.Drawing.Size(169, 24);
            this.txtPopPort.TabIndex = 29;
            this.txtPopPort.TabStop = false;
            // 
            // lblMailPassword
            // 
            this.lblMailPassword.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblMailPassword.Location = new System.Drawing.Point(8, 110);
            this.lblMailPassword.Name = "lblMailPassword";
            this.lblMailPassword.Size = new System.Drawing.Size(104, 20);
            this.lblMailPassword.TabIndex = 31;
            this.lblMailPassword.Text = "Mail Password";
            // 
            // lblPopPort
            // 
            this.lblPopPort.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblPopPort.Location = new System.Drawing.Point(496, 53);
            this.lblPopPort.Name = "lblPopPort";
            this.lblPopPort.Size = new System.Drawing.Size(67, 20);
            this.lblPopPort.TabIndex = 28;
            this.lblPopPort.Text = "POP Port";
            // 
            // txtMailPassword
            // 
            this.txtMailPassword.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailPassword.Location = new System.Drawing.Point(149, 110);
            this.txtMailPassword.Name = "txtMailPassword";
            this.txtMailPassword.Size = new System.Drawing.Size(840, 24);
            this.txtMailPassword.TabIndex = 33;
            this.txtMailPassword.TabStop = false;
            // 
            // txtMailAccount
            // 
            this.txtMailAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailAccount.Location = new System.Drawing.Point(149, 80);
            this.txtMailAccount.Name = "txtMailAccount";
            this.txtMailAccount.Size = new System.Drawing.Size(840, 24);
            this.txtMailAccount.TabIndex = 32;
            this.txtMailAccount.TabStop = false;
            // 
            // lblMailAccount
            // 
            this.lblMailAccount.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblMailAccount.Location = new System.Drawing.Point(8, 80);
            this.lblMailAccount.Name = "lblMailAccount";
            this.lblMailAccount.Size = new System.Drawing.Size(94, 20);
            this.lblMailAccount.TabIndex = 30;
            this.lblMailAccount.Text = "Mail Account";
            // 
            // txtSMTPPort
            // 
            this.txtSMTPPort.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSMTPPort.Location = new System.Drawing.Point(232, 50);
            this.txtSMTPPort.Name = "txtSMTPPort";
            this.txtSMTPPort.Size = new System.Drawing.Size(169, 24);
            this.txtSMTPPort.TabIndex = 27;
            this.txtSMTPPort.TabStop = false;
            // 
            // lblSMTPPort
            // 
            this.lblSMTPPort.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblSMTPPort.Location = new System.Drawing.Point(149, 53);
            this.lblSMTPPort.Name = "lblSMTPPort";
            this.lblSMTPPort.Size = new System.Drawing.Size(77, 20);
            this.lblSMTPPort.TabIndex = 25;
            this.lblSMTPPort.Text = "SMTP Port";
            // 
            // txtMailServer
            // 
            this.txtMailServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMailServer.Location = new System.Drawing.Point(149, 20);
            this.txtMailServer.Name = "txtMailServer";
            this.txtMailServer.Size = new System.Drawing.Size(840, 24);
            this.txtMailServer.TabIndex = 26;
            this.txtMailServer.TabStop = false;
            // 
            // lblMailServer
            // 
            this.lblMailServer.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblMailServer.Location = new System.Drawing.Point(8, 23);
            this.lblMailServer.Name = "lblMailServer";
            this.lblMailServer.Size = new System.Drawing.Size(85, 20);
            this.lblMailServer.TabIndex = 24;
            this.lblMailServer.Text = "Mail Server";
            // 
            // Panel8
            // 
            this.Panel8.BackColor = System.Drawing.Color.White;
            this.Panel8.Controls.Add(this.radioSharePoint);
            this.Panel8.Controls.Add(this.radioFileSystem);
            this.Panel8.Location = new System.Drawing.Point(0, 81);
            this.Panel8.Name = "Panel8";
            this.Panel8.Size = new System.Drawing.Size(992, 591);
            this.Panel8.TabIndex = 7;
            // 
            // radioSharePoint
            // 
            this.radioSharePoint.Font = new System.Drawing.Font("Verdana", 10F);
            this.radioSharePoint.Location = new System.Drawing.Point(56, 61);
            this.radioSharePoint.Name = "radioSharePoint";
            this.radioSharePoint.Size = new System.Drawing.Size(416, 20);
            this.radioSharePoint.TabIndex = 1;
            this.radioSharePoint.Text = "Process documents on SharePoint (on-premise or online)";
            // 
            // radioFileSystem
            // 
            this.radioFileSystem.Font = new System.Drawing.Font("Verdana", 10F);
            this.radioFileSystem.Location = new System.Drawing.Point(56, 35);
            this.radioFileSystem.Name = "radioFileSystem";
            this.radioFileSystem.Size = new System.Drawing.Size(255, 20);
            this.radioFileSystem.TabIndex = 0;
            this.radioFileSystem.Text = "Process documents on file system";
            // 
            // Panel9
            // 
            this.Panel9.BackColor = System.Drawing.Color.White;
            this.Panel9.Controls.Add(this.txtURL);
            this.Panel9.Controls.Add(this.btnTestConnection);
            this.Panel9.Controls.Add(this.grpConnectionDetails);
            this.Panel9.Controls.Add(this.btnShowPassword);
            this.Panel9.Controls.Add(this.ddConnectionHistory);
            this.Panel9.Controls.Add(this.lblConnectionHistory);
            this.Panel9.Controls.Add(this.chkRememberPassword);
            this.Panel9.Controls.Add(this.lblSharePointURL);
            this.Panel9.Location = new System.Drawing.Point(0, 81);
            this.Panel9.Name = "Panel9";
            this.Panel9.Size = new System.Drawing.Size(992, 591);
            this.Panel9.TabIndex = 8;
            // 
            // txtURL
            // 
            this.txtURL.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtURL.Location = new System.Drawing.Point(11, 64);
            this.txtURL.MaximumSize = new System.Drawing.Size(1000, 26);
            this.txtURL.MinimumSize = new System.Drawing.Size(800, 26);
            this.txtURL.Name = "txtURL";
            this.txtURL.NullText = "<Enter URL of your SharePoint site>";
            this.txtURL.RootElement.MaxSize = new System.Drawing.Size(1000, 26);
            this.txtURL.RootElement.MinSize = new System.Drawing.Size(800, 26);
            this.txtURL.ShowNullText = true;
            this.txtURL.Size = new System.Drawing.Size(969, 26);
            this.txtURL.TabIndex = 19;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnTestConnection.Location = new System.Drawing.Point(830, 283);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(150, 26);
            this.btnTestConnection.TabIndex = 15;
            this.btnTestConnection.Text = "Test Connection";
            // 
            // grpConnectionDetails
            // 
            this.grpConnectionDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpConnectionDetails.Controls.Add(this.drpAuthenticationMode);
            this.grpConnectionDetails.Controls.Add(this.lblLastConnection);
            this.grpConnectionDetails.Controls.Add(this.txtPassword);
            this.grpConnectionDetails.Controls.Add(this.txtUsername);
            this.grpConnectionDetails.Controls.Add(this.lblPassword);
            this.grpConnectionDetails.Controls.Add(this.lblUsername);
            this.grpConnectionDetails.Controls.Add(this.lblAuthenticationMode);
            this.grpConnectionDetails.Font = new System.Drawing.Font("Verdana", 10F);
            this.grpConnectionDetails.HeaderText = "Connection Details";
            this.grpConnectionDetails.Location = new System.Drawing.Point(6, 122);
            this.grpConnectionDetails.Name = "grpConnectionDetails";
            this.grpConnectionDetails.Size = new System.Drawing.Size(974, 155);
            this.grpConnectionDetails.TabIndex = 20;
            this.grpConnectionDetails.Text = "Connection Details";
            // 
            // drpAuthenticationMode
            // 
            this.drpAuthenticationMode.Font = new System.Drawing.Font("Verdana", 10F);
            radlistdataitem169.Font = new System.Drawing.Font("Verdana", 10F);
            radlistdataitem169.Text = "Windows Authentication (NTML or Kerberos)";
            radlistdataitem170.Font = new System.Drawing.Font("Verdana", 10F);
            radlistdataitem170.Text = "SharePoint Online (Office 365)";
            radlistdataitem171.Font = new System.Drawing.Font("Verdana", 10F);
            radlistdataitem171.Text = "Anonymous";
            radlistdataitem172.Font = new System.Drawing.Font("Verdana", 10F);
            radlistdataitem172.Text = "Form Based";
            radlistdataitem173.Font = new System.Drawing.Font("Verdana", 10F);
            radlistdataitem173.Text = "Claims (ADFS -> BETA)";
            this.drpAuthenticationMode.Items.Add(radlistdataitem169);
            this.drpAuthenticationMode.Items.Add(radlistdataitem170);
            this.drpAuthenticationMode.Items.Add(radlistdataitem171);
            this.drpAuthenticationMode.Items.Add(radlistdataitem172);
            this.drpAuthenticationMode.Items.Add(radlistdataitem173);
            this.drpAuthenticationMode.Location = new System.Drawing.Point(155, 21);
            this.drpAuthenticationMode.MaximumSize = new System.Drawing.Size(800, 24);
            this.drpAuthenticationMode.MinimumSize = new System.Drawing.Size(495, 24);
            this.drpAuthenticationMode.Name = "drpAuthenticationMode";
            this.drpAuthenticationMode.Size = new System.Drawing.Size(800, 24);
            this.drpAuthenticationMode.TabIndex = 5;
            // 
            // lblLastConnection
            // 
            this.lblLastConnection.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblLastConnection.Location = new System.Drawing.Point(6, 117);
            this.lblLastConnection.MaximumSize = new System.Drawing.Size(1000, 20);
            this.lblLastConnection.MinimumSize = new System.Drawing.Size(900, 20);
            this.lblLastConnection.Name = "lblLastConnection";
            this.lblLastConnection.RootElement.MaxSize = new System.Drawing.Size(1000, 20);
            this.lblLastConnection.RootElement.MinSize = new System.Drawing.Size(900, 20);
            this.lblLastConnection.Size = new System.Drawing.Size(900, 20);
            this.lblLastConnection.TabIndex = 11;
            this.lblLastConnection.Text = "Last Connection: ";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtPassword.Location = new System.Drawing.Point(155, 78);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.NullText = "<Enter password to log to the SharePoint>";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.txtPassword.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.txtPassword.ShowNullText = true;
            this.txtPassword.Size = new System.Drawing.Size(800, 26);
            this.txtPassword.TabIndex = 10;
            // 
            // txtUsername
            // 
            this.txtUsername.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtUsername.Location = new System.Drawing.Point(155, 50);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.NullText = "<Enter username to log to the SharePoint>";
            this.txtUsername.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.txtUsername.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.txtUsername.ShowNullText = true;
            this.txtUsername.Size = new System.Drawing.Size(800, 26);
            this.txtUsername.TabIndex = 8;
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblPassword.Location = new System.Drawing.Point(6, 80);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(72, 20);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "Password";
            // 
            // lblUsername
            // 
            this.lblUsername.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblUsername.Location = new System.Drawing.Point(5, 53);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(77, 20);
            this.lblUsername.TabIndex = 7;
            this.lblUsername.Text = "Username";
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
            // btnShowPassword
            // 
            this.btnShowPassword.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnShowPassword.Location = new System.Drawing.Point(6, 283);
            this.btnShowPassword.Name = "btnShowPassword";
            this.btnShowPassword.Size = new System.Drawing.Size(150, 26);
            this.btnShowPassword.TabIndex = 16;
            this.btnShowPassword.Text = "Show password";
            // 
            // ddConnectionHistory
            // 
            this.ddConnectionHistory.Font = new System.Drawing.Font("Verdana", 10F);
            this.ddConnectionHistory.Location = new System.Drawing.Point(157, 10);
            this.ddConnectionHistory.Name = "ddConnectionHistory";
            this.ddConnectionHistory.Size = new System.Drawing.Size(823, 26);
            this.ddConnectionHistory.TabIndex = 23;
            // 
            // lblConnectionHistory
            // 
            this.lblConnectionHistory.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblConnectionHistory.Location = new System.Drawing.Point(12, 16);
            this.lblConnectionHistory.Name = "lblConnectionHistory";
            this.lblConnectionHistory.Size = new System.Drawing.Size(138, 20);
            this.lblConnectionHistory.TabIndex = 21;
            this.lblConnectionHistory.Text = "Connection History";
            // 
            // chkRememberPassword
            // 
            this.chkRememberPassword.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkRememberPassword.Location = new System.Drawing.Point(814, 42);
            this.chkRememberPassword.Name = "chkRememberPassword";
            this.chkRememberPassword.Size = new System.Drawing.Size(166, 20);
            this.chkRememberPassword.TabIndex = 22;
            this.chkRememberPassword.Text = "Remember Password";
            // 
            // lblSharePointURL
            // 
            this.lblSharePointURL.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblSharePointURL.Location = new System.Drawing.Point(11, 42);
            this.lblSharePointURL.Name = "lblSharePointURL";
            this.lblSharePointURL.Size = new System.Drawing.Size(231, 20);
            this.lblSharePointURL.TabIndex = 18;
            this.lblSharePointURL.Text = "URL of SharePoint site collection";
            // 
            // Panel10
            // 
            this.Panel10.BackColor = System.Drawing.Color.White;
            this.Panel10.Controls.Add(this.splitSharePointBrowser1);
            this.Panel10.Location = new System.Drawing.Point(0, 81);
            this.Panel10.Name = "Panel10";
            this.Panel10.Size = new System.Drawing.Size(992, 591);
            this.Panel10.TabIndex = 9;
            // 
            // splitSharePointBrowser1
            // 
            this.splitSharePointBrowser1.Controls.Add(this.SplitPanel1);
            this.splitSharePointBrowser1.Controls.Add(this.SplitPanel2);
            this.splitSharePointBrowser1.Controls.Add(this.SplitPanel3);
            this.splitSharePointBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitSharePointBrowser1.Location = new System.Drawing.Point(0, 0);
            this.splitSharePointBrowser1.Name = "splitSharePointBrowser1";
            this.splitSharePointBrowser1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitSharePointBrowser1.Size = new System.Drawing.Size(992, 591);
            this.splitSharePointBrowser1.TabIndex = 0;
            this.splitSharePointBrowser1.TabStop = false;
            // 
            // SplitPanel1
            // 
            this.SplitPanel1.Controls.Add(this.rtvSharePoint);
            this.SplitPanel1.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel1.Name = "SplitPanel1";
            this.SplitPanel1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel1.Size = new System.Drawing.Size(466, 591);
            this.SplitPanel1.TabIndex = 0;
            this.SplitPanel1.TabStop = false;
            this.SplitPanel1.Text = "SplitPanel1";
            // 
            // rtvSharePoint
            // 
            this.rtvSharePoint.AllowArbitraryItemHeight = true;
            this.rtvSharePoint.AllowDefaultContextMenu = true;
            this.rtvSharePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtvSharePoint.Font = new System.Drawing.Font("Verdana", 10F);
            this.rtvSharePoint.Location = new System.Drawing.Point(0, 0);
            this.rtvSharePoint.Name = "rtvSharePoint";
            this.rtvSharePoint.PathSeparator = "/";
            this.rtvSharePoint.ShowLines = true;
            this.rtvSharePoint.Size = new System.Drawing.Size(466, 591);
            this.rtvSharePoint.SpacingBetweenNodes = -1;
            this.rtvSharePoint.TabIndex = 1;
            // 
            // SplitPanel2
            // 
            this.SplitPanel2.Controls.Add(this.btnMoveAllRight);
            this.SplitPanel2.Controls.Add(this.btnMoveAllLeft);
            this.SplitPanel2.Controls.Add(this.btnMoveLeft);
            this.SplitPanel2.Controls.Add(this.btnMoveRight);
            this.SplitPanel2.Location = new System.Drawing.Point(470, 0);
            this.SplitPanel2.Name = "SplitPanel2";
            this.SplitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel2.Size = new System.Drawing.Size(53, 591);
            this.SplitPanel2.SizeInfo.MaximumSize = new System.Drawing.Size(53, 0);
            this.SplitPanel2.TabIndex = 1;
            this.SplitPanel2.TabStop = false;
            this.SplitPanel2.Text = "SplitPanel2";
            // 
            // btnMoveAllRight
            // 
            this.btnMoveAllRight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveAllRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMoveAllRight.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveAllRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveAllRight.Image")));
            this.btnMoveAllRight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveAllRight.Location = new System.Drawing.Point(0, 102);
            this.btnMoveAllRight.Name = "btnMoveAllRight";
            this.btnMoveAllRight.Size = new System.Drawing.Size(53, 34);
            this.btnMoveAllRight.TabIndex = 9;
            this.btnMoveAllRight.Text = "RadButton1";
            // 
            // btnMoveAllLeft
            // 
            this.btnMoveAllLeft.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveAllLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMoveAllLeft.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveAllLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveAllLeft.Image")));
            this.btnMoveAllLeft.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveAllLeft.Location = new System.Drawing.Point(0, 68);
            this.btnMoveAllLeft.Name = "btnMoveAllLeft";
            this.btnMoveAllLeft.Size = new System.Drawing.Size(53, 34);
            this.btnMoveAllLeft.TabIndex = 11;
            this.btnMoveAllLeft.Text = "RadButton3";
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMoveLeft.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeft.Image")));
            this.btnMoveLeft.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveLeft.Location = new System.Drawing.Point(0, 34);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(53, 34);
            this.btnMoveLeft.TabIndex = 10;
            this.btnMoveLeft.Text = "RadButton2";
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMoveRight.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRight.Image")));
            this.btnMoveRight.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveRight.Location = new System.Drawing.Point(0, 0);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(53, 34);
            this.btnMoveRight.TabIndex = 8;
            this.btnMoveRight.Text = "RadButton1";
            // 
            // SplitPanel3
            // 
            this.SplitPanel3.Controls.Add(this.RadSplitContainer1);
            this.SplitPanel3.Location = new System.Drawing.Point(527, 0);
            this.SplitPanel3.Name = "SplitPanel3";
            this.SplitPanel3.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel3.Size = new System.Drawing.Size(465, 591);
            this.SplitPanel3.TabIndex = 2;
            this.SplitPanel3.TabStop = false;
            this.SplitPanel3.Text = "SplitPanel3";
            // 
            // RadSplitContainer1
            // 
            this.RadSplitContainer1.Controls.Add(this.SplitPanel4);
            this.RadSplitContainer1.Controls.Add(this.SplitPanel5);
            this.RadSplitContainer1.Controls.Add(this.SplitPanel6);
            this.RadSplitContainer1.Controls.Add(this.SplitPanel7);
            this.RadSplitContainer1.Controls.Add(this.SplitPanel8);
            this.RadSplitContainer1.Controls.Add(this.SplitPanel9);
            this.RadSplitContainer1.Controls.Add(this.SplitPanel10);
            this.RadSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer1.Name = "RadSplitContainer1";
            this.RadSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RadSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.RadSplitContainer1.Size = new System.Drawing.Size(465, 591);
            this.RadSplitContainer1.TabIndex = 0;
            this.RadSplitContainer1.TabStop = false;
            // 
            // SplitPanel4
            // 
            this.SplitPanel4.Controls.Add(this.pbLoadSharePoint);
            this.SplitPanel4.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel4.Name = "SplitPanel4";
            this.SplitPanel4.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel4.Size = new System.Drawing.Size(465, 22);
            this.SplitPanel4.SizeInfo.MaximumSize = new System.Drawing.Size(0, 22);
            this.SplitPanel4.TabIndex = 0;
            this.SplitPanel4.TabStop = false;
            this.SplitPanel4.Text = "SplitPanel4";
            // 
            // pbLoadSharePoint
            // 
            this.pbLoadSharePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbLoadSharePoint.Font = new System.Drawing.Font("Verdana", 10F);
            this.pbLoadSharePoint.Location = new System.Drawing.Point(0, 0);
            this.pbLoadSharePoint.MaximumSize = new System.Drawing.Size(465, 20);
            this.pbLoadSharePoint.MinimumSize = new System.Drawing.Size(465, 20);
            this.pbLoadSharePoint.Name = "pbLoadSharePoint";
            this.pbLoadSharePoint.RootElement.MaxSize = new System.Drawing.Size(465, 20);
            this.pbLoadSharePoint.RootElement.MinSize = new System.Drawing.Size(465, 20);
            this.pbLoadSharePoint.ShowProgressIndicators = true;
            this.pbLoadSharePoint.Size = new System.Drawing.Size(465, 20);
            this.pbLoadSharePoint.TabIndex = 18;
            this.pbLoadSharePoint.Text = "0 %";
            // 
            // SplitPanel5
            // 
            this.SplitPanel5.Controls.Add(this.chkSubfolders);
            this.SplitPanel5.Controls.Add(this.RadLabel1);
            this.SplitPanel5.Location = new System.Drawing.Point(0, 26);
            this.SplitPanel5.Name = "SplitPanel5";
            this.SplitPanel5.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel5.Size = new System.Drawing.Size(465, 24);
            this.SplitPanel5.SizeInfo.MaximumSize = new System.Drawing.Size(0, 24);
            this.SplitPanel5.TabIndex = 1;
            this.SplitPanel5.TabStop = false;
            this.SplitPanel5.Text = "SplitPanel5";
            // 
            // chkSubfolders
            // 
            this.chkSubfolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkSubfolders.Location = new System.Drawing.Point(300, 3);
            this.chkSubfolders.Name = "chkSubfolders";
            this.chkSubfolders.Size = new System.Drawing.Size(162, 20);
            this.chkSubfolders.TabIndex = 9;
            this.chkSubfolders.Text = "Search in subfolders";
            // 
            // RadLabel1
            // 
            this.RadLabel1.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadLabel1.Location = new System.Drawing.Point(3, 3);
            this.RadLabel1.MaximumSize = new System.Drawing.Size(236, 20);
            this.RadLabel1.MinimumSize = new System.Drawing.Size(236, 20);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.RootElement.MaxSize = new System.Drawing.Size(236, 20);
            this.RadLabel1.RootElement.MinSize = new System.Drawing.Size(236, 20);
            this.RadLabel1.Size = new System.Drawing.Size(236, 20);
            this.RadLabel1.TabIndex = 1;
            this.RadLabel1.Text = "List of selected sites for scanning";
            // 
            // SplitPanel6
            // 
            this.SplitPanel6.Controls.Add(this.lstSelectedFolders);
            this.SplitPanel6.Location = new System.Drawing.Point(0, 54);
            this.SplitPanel6.Name = "SplitPanel6";
            this.SplitPanel6.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel6.Size = new System.Drawing.Size(465, 230);
            this.SplitPanel6.SizeInfo.MaximumSize = new System.Drawing.Size(0, 230);
            this.SplitPanel6.SizeInfo.MinimumSize = new System.Drawing.Size(0, 230);
            this.SplitPanel6.TabIndex = 2;
            this.SplitPanel6.TabStop = false;
            this.SplitPanel6.Text = "SplitPanel6";
            // 
            // lstSelectedFolders
            // 
            this.lstSelectedFolders.AllowArbitraryItemHeight = true;
            this.lstSelectedFolders.AllowArbitraryItemWidth = true;
            this.lstSelectedFolders.AutoScroll = true;
            this.lstSelectedFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSelectedFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstSelectedFolders.Location = new System.Drawing.Point(0, 0);
            this.lstSelectedFolders.Name = "lstSelectedFolders";
            this.lstSelectedFolders.Size = new System.Drawing.Size(465, 230);
            this.lstSelectedFolders.TabIndex = 1;
            // 
            // SplitPanel7
            // 
            this.SplitPanel7.Controls.Add(this.chkFilesFolders);
            this.SplitPanel7.Controls.Add(this.chkOnlyFolders);
            this.SplitPanel7.Controls.Add(this.chkOnlyFiles);
            this.SplitPanel7.Controls.Add(this.RadLabel2);
            this.SplitPanel7.Location = new System.Drawing.Point(0, 288);
            this.SplitPanel7.Name = "SplitPanel7";
            this.SplitPanel7.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel7.Size = new System.Drawing.Size(465, 30);
            this.SplitPanel7.SizeInfo.MaximumSize = new System.Drawing.Size(0, 30);
            this.SplitPanel7.SizeInfo.MinimumSize = new System.Drawing.Size(0, 30);
            this.SplitPanel7.TabIndex = 3;
            this.SplitPanel7.TabStop = false;
            this.SplitPanel7.Text = "SplitPanel7";
            // 
            // chkFilesFolders
            // 
            this.chkFilesFolders.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkFilesFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkFilesFolders.Location = new System.Drawing.Point(255, 0);
            this.chkFilesFolders.Name = "chkFilesFolders";
            this.chkFilesFolders.Size = new System.Drawing.Size(121, 30);
            this.chkFilesFolders.TabIndex = 6;
            this.chkFilesFolders.TabStop = false;
            this.chkFilesFolders.Text = "Files && Folders";
            // 
            // chkOnlyFolders
            // 
            this.chkOnlyFolders.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkOnlyFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkOnlyFolders.Location = new System.Drawing.Point(151, 0);
            this.chkOnlyFolders.Name = "chkOnlyFolders";
            this.chkOnlyFolders.Size = new System.Drawing.Size(104, 30);
            this.chkOnlyFolders.TabIndex = 7;
            this.chkOnlyFolders.TabStop = false;
            this.chkOnlyFolders.Text = "only Folders";
            // 
            // chkOnlyFiles
            // 
            this.chkOnlyFiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOnlyFiles.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkOnlyFiles.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkOnlyFiles.Location = new System.Drawing.Point(66, 0);
            this.chkOnlyFiles.Name = "chkOnlyFiles";
            this.chkOnlyFiles.Size = new System.Drawing.Size(85, 30);
            this.chkOnlyFiles.TabIndex = 5;
            this.chkOnlyFiles.Text = "only Files";
            this.chkOnlyFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // RadLabel2
            // 
            this.RadLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.RadLabel2.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadLabel2.Location = new System.Drawing.Point(0, 0);
            this.RadLabel2.Name = "RadLabel2";
            this.RadLabel2.Size = new System.Drawing.Size(66, 30);
            this.RadLabel2.TabIndex = 4;
            this.RadLabel2.Text = "Exclude:";
            // 
            // SplitPanel8
            // 
            this.SplitPanel8.Controls.Add(this.lstExcludeFolders);
            this.SplitPanel8.Location = new System.Drawing.Point(0, 322);
            this.SplitPanel8.Name = "SplitPanel8";
            this.SplitPanel8.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel8.Size = new System.Drawing.Size(465, 204);
            this.SplitPanel8.SizeInfo.MaximumSize = new System.Drawing.Size(0, 204);
            this.SplitPanel8.SizeInfo.MinimumSize = new System.Drawing.Size(0, 204);
            this.SplitPanel8.TabIndex = 4;
            this.SplitPanel8.TabStop = false;
            this.SplitPanel8.Text = "SplitPanel8";
            // 
            // lstExcludeFolders
            // 
            this.lstExcludeFolders.AllowArbitraryItemHeight = true;
            this.lstExcludeFolders.AllowArbitraryItemWidth = true;
            this.lstExcludeFolders.AutoScroll = true;
            this.lstExcludeFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstExcludeFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstExcludeFolders.Location = new System.Drawing.Point(0, 0);
            this.lstExcludeFolders.Name = "lstExcludeFolders";
            this.lstExcludeFolders.Size = new System.Drawing.Size(465, 204);
            this.lstExcludeFolders.TabIndex = 2;
            // 
            // SplitPanel9
            // 
            this.SplitPanel9.Controls.Add(this.txtString);
            this.SplitPanel9.Location = new System.Drawing.Point(0, 530);
            this.SplitPanel9.Name = "SplitPanel9";
            this.SplitPanel9.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel9.Size = new System.Drawing.Size(465, 30);
            this.SplitPanel9.SizeInfo.MaximumSize = new System.Drawing.Size(0, 30);
            this.SplitPanel9.TabIndex = 5;
            this.SplitPanel9.TabStop = false;
            this.SplitPanel9.Text = "SplitPanel9";
            // 
            // txtString
            // 
            this.txtString.AutoSize = false;
            this.txtString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtString.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtString.Location = new System.Drawing.Point(0, 0);
            this.txtString.Multiline = true;
            this.txtString.Name = "txtString";
            this.txtString.Size = new System.Drawing.Size(465, 30);
            this.txtString.TabIndex = 1;
            // 
            // SplitPanel10
            // 
            this.SplitPanel10.Controls.Add(this.btnClearList);
            this.SplitPanel10.Controls.Add(this.btnAddString);
            this.SplitPanel10.Location = new System.Drawing.Point(0, 564);
            this.SplitPanel10.Name = "SplitPanel10";
            this.SplitPanel10.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel10.Size = new System.Drawing.Size(465, 30);
            this.SplitPanel10.SizeInfo.MaximumSize = new System.Drawing.Size(0, 50);
            this.SplitPanel10.SizeInfo.MinimumSize = new System.Drawing.Size(0, 30);
            this.SplitPanel10.TabIndex = 6;
            this.SplitPanel10.TabStop = false;
            this.SplitPanel10.Text = "SplitPanel10";
            // 
            // btnClearList
            // 
            this.btnClearList.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnClearList.Location = new System.Drawing.Point(346, 3);
            this.btnClearList.MinimumSize = new System.Drawing.Size(0, 20);
            this.btnClearList.Name = "btnClearList";
            this.btnClearList.RootElement.MinSize = new System.Drawing.Size(0, 20);
            this.btnClearList.Size = new System.Drawing.Size(116, 20);
            this.btnClearList.TabIndex = 7;
            this.btnClearList.Text = "Clear List";
            // 
            // btnAddString
            // 
            this.btnAddString.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnAddString.Location = new System.Drawing.Point(224, 3);
            this.btnAddString.Name = "btnAddString";
            this.btnAddString.Size = new System.Drawing.Size(116, 20);
            this.btnAddString.TabIndex = 8;
            this.btnAddString.Text = "Add String";
            // 
            // Panel11
            // 
            this.Panel11.BackColor = System.Drawing.Color.White;
            this.Panel11.Controls.Add(this.RadSplitContainer2);
            this.Panel11.Location = new System.Drawing.Point(0, 81);
            this.Panel11.Name = "Panel11";
            this.Panel11.Size = new System.Drawing.Size(992, 591);
            this.Panel11.TabIndex = 10;
            // 
            // RadSplitContainer2
            // 
            this.RadSplitContainer2.Controls.Add(this.SplitPanel11);
            this.RadSplitContainer2.Controls.Add(this.SplitPanel12);
            this.RadSplitContainer2.Controls.Add(this.SplitPanel13);
            this.RadSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer2.Name = "RadSplitContainer2";
            this.RadSplitContainer2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.RadSplitContainer2.Size = new System.Drawing.Size(992, 591);
            this.RadSplitContainer2.TabIndex = 0;
            this.RadSplitContainer2.TabStop = false;
            // 
            // SplitPanel11
            // 
            this.SplitPanel11.Controls.Add(this.btnExtendedNetworkFolders);
            this.SplitPanel11.Controls.Add(this.lstFolders);
            this.SplitPanel11.Controls.Add(this.lstDrives);
            this.SplitPanel11.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel11.Name = "SplitPanel11";
            this.SplitPanel11.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel11.Size = new System.Drawing.Size(285, 591);
            this.SplitPanel11.SizeInfo.MaximumSize = new System.Drawing.Size(285, 0);
            this.SplitPanel11.TabIndex = 0;
            this.SplitPanel11.TabStop = false;
            this.SplitPanel11.Text = "SplitPanel11";
            // 
            // btnExtendedNetworkFolders
            // 
            this.btnExtendedNetworkFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnExtendedNetworkFolders.Image = ((System.Drawing.Image)(resources.GetObject("btnExtendedNetworkFolders.Image")));
            this.btnExtendedNetworkFolders.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExtendedNetworkFolders.Location = new System.Drawing.Point(7, 37);
            this.btnExtendedNetworkFolders.Name = "btnExtendedNetworkFolders";
            this.btnExtendedNetworkFolders.Size = new System.Drawing.Size(275, 24);
            this.btnExtendedNetworkFolders.TabIndex = 23;
            this .btnExtendedNetworkFolders.Text = "Extended network drives";
            this.btnExtendedNetworkFolders.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExtendedNetworkFolders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // lstFolders
            // 
            this.lstFolders.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstFolders.FormattingEnabled = true;
            this.lstFolders.HorizontalScrollbar = true;
            this.lstFolders.IntegralHeight = false;
            this.lstFolders.Location = new System.Drawing.Point(7, 68);
            this.lstFolders.Name = "lstFolders";
            this.lstFolders.Size = new System.Drawing.Size(275, 520);
            this.lstFolders.TabIndex = 22;
            // 
            // lstDrives
            // 
            this.lstDrives.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstDrives.FormattingEnabled = true;
            this.lstDrives.Location = new System.Drawing.Point(6, 3);
            this.lstDrives.Name = "lstDrives";
            this.lstDrives.Size = new System.Drawing.Size(276, 29);
            this.lstDrives.TabIndex = 21;

            // 
            // SplitPanel12
            // 
            this.SplitPanel12.Controls.Add(this.btnMoveLeftAll);
            this.SplitPanel12.Controls.Add(this.RadButton1);
            this.SplitPanel12.Controls.Add(this.RadButton2);
            this.SplitPanel12.Location = new System.Drawing.Point(289, 0);
            this.SplitPanel12.Name = "SplitPanel12";
            this.SplitPanel12.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel12.Size = new System.Drawing.Size(55, 591);
            this.SplitPanel12.SizeInfo.MaximumSize = new System.Drawing.Size(55, 0);
            this.SplitPanel12.SizeInfo.MinimumSize = new System.Drawing.Size(55, 0);
            this.SplitPanel12.TabIndex = 1;
            this.SplitPanel12.TabStop = false;
            this.SplitPanel12.Text = "SplitPanel12";
            // 
            // btnMoveLeftAll
            // 
            this.btnMoveLeftAll.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveLeftAll.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveLeftAll.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeftAll.Image")));
            this.btnMoveLeftAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveLeftAll.Location = new System.Drawing.Point(3, 320);
            this.btnMoveLeftAll.Name = "btnMoveLeftAll";
            this.btnMoveLeftAll.Size = new System.Drawing.Size(48, 38);
            this.btnMoveLeftAll.TabIndex = 7;
            this.btnMoveLeftAll.Text = "RadButton3";
            // 
            // RadButton1
            // 
            this.RadButton1.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.RadButton1.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadButton1.Image = ((System.Drawing.Image)(resources.GetObject("RadButton1.Image")));
            this.RadButton1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadButton1.Location = new System.Drawing.Point(3, 276);
            this.RadButton1.Name = "RadButton1";
            this.RadButton1.Size = new System.Drawing.Size(48, 38);
            this.RadButton1.TabIndex = 6;
            this.RadButton1.Text = "RadButton2";
            // 
            // RadButton2
            // 
            this.RadButton2.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.RadButton2.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadButton2.Image = ((System.Drawing.Image)(resources.GetObject("RadButton2.Image")));
            this.RadButton2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadButton2.Location = new System.Drawing.Point(3, 232);
            this.RadButton2.Name = "RadButton2";
            this.RadButton2.Size = new System.Drawing.Size(48, 38);
            this.RadButton2.TabIndex = 5;
            this.RadButton2.Text = "RadButton1";
            // 
            // SplitPanel13
            // 
            this.SplitPanel13.Controls.Add(this.lblSelectedFolder);
            this.SplitPanel13.Controls.Add(this.txtSelectedFolder);
            this.SplitPanel13.Controls.Add(this.RadRadioButton1);
            this.SplitPanel13.Controls.Add(this.RadRadioButton2);
            this.SplitPanel13.Controls.Add(this.RadButton3);
            this.SplitPanel13.Controls.Add(this.RadButton5);
            this.SplitPanel13.Controls.Add(this.RadButton6);
            this.SplitPanel13.Controls.Add(this.RadTextBox1);
            this.SplitPanel13.Controls.Add(this.RadListView1);
            this.SplitPanel13.Controls.Add(this.RadRadioButton3);
            this.SplitPanel13.Controls.Add(this.lblInfo2);
            this.SplitPanel13.Controls.Add(this.RadListView2);
            this.SplitPanel13.Controls.Add(this.RadCheckBox1);
            this.SplitPanel13.Controls.Add(this.lblInfo1);
            this.SplitPanel13.Location = new System.Drawing.Point(348, 0);
            this.SplitPanel13.Name = "SplitPanel13";
            this.SplitPanel13.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel13.Size = new System.Drawing.Size(644, 591);
            this.SplitPanel13.TabIndex = 2;
            this.SplitPanel13.TabStop = false;
            this.SplitPanel13.Text = "SplitPanel13";
            // 
            // lblSelectedFolder
            // 
            this.lblSelectedFolder.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblSelectedFolder.Location = new System.Drawing.Point(5, 557);
            this.lblSelectedFolder.Name = "lblSelectedFolder";
            this.lblSelectedFolder.Size = new System.Drawing.Size(110, 20);
            this.lblSelectedFolder.TabIndex = 31;
            this.lblSelectedFolder.Text = "Selected folder";
            // 
            // txtSelectedFolder
            // 
            this.txtSelectedFolder.Enabled = false;
            this.txtSelectedFolder.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtSelectedFolder.Location = new System.Drawing.Point(116, 552);
            this.txtSelectedFolder.Name = "txtSelectedFolder";
            this.txtSelectedFolder.Size = new System.Drawing.Size(525, 26);
            this.txtSelectedFolder.TabIndex = 32;
            // 
            // RadRadioButton1
            // 
            this.RadRadioButton1.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadRadioButton1.Location = new System.Drawing.Point(517, 334);
            this.RadRadioButton1.Name = "RadRadioButton1";
            this.RadRadioButton1.Size = new System.Drawing.Size(121, 20);
            this.RadRadioButton1.TabIndex = 24;
            this.RadRadioButton1.Text = "Files && Folders";
            // 
            // RadRadioButton2
            // 
            this.RadRadioButton2.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadRadioButton2.Location = new System.Drawing.Point(398, 334);
            this.RadRadioButton2.Name = "RadRadioButton2";
            this.RadRadioButton2.Size = new System.Drawing.Size(104, 20);
            this.RadRadioButton2.TabIndex = 23;
            this.RadRadioButton2.Text = "only Folders";
            // 
            // RadButton3
            // 
            this.RadButton3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.RadButton3.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadButton3.Location = new System.Drawing.Point(641, 387);
            this.RadButton3.Name = "RadButton3";
            this.RadButton3.Size = new System.Drawing.Size(93, 24);
            this.RadButton3.TabIndex = 30;
            this.RadButton3.Text = "Cancel";
            // 
            // RadButton5
            // 
            this.RadButton5.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadButton5.Location = new System.Drawing.Point(535, 522);
            this.RadButton5.Name = "RadButton5";
            this.RadButton5.Size = new System.Drawing.Size(106, 24);
            this.RadButton5.TabIndex = 28;
            this.RadButton5.Text = "Clear List";
            // 
            // RadButton6
            // 
            this.RadButton6.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadButton6.Location = new System.Drawing.Point(417, 522);
            this.RadButton6.Name = "RadButton6";
            this.RadButton6.Size = new System.Drawing.Size(112, 24);
            this.RadButton6.TabIndex = 27;
            this.RadButton6.Text = "Add String";
            // 
            // RadTextBox1
            // 
            this.RadTextBox1.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadTextBox1.Location = new System.Drawing.Point(3, 490);
            this.RadTextBox1.Name = "RadTextBox1";
            this.RadTextBox1.Size = new System.Drawing.Size(638, 26);
            this.RadTextBox1.TabIndex = 26;
            this.RadTextBox1.TabStop = false;
            // 
            // RadListView1
            // 
            this.RadListView1.AllowArbitraryItemHeight = true;
            this.RadListView1.AllowArbitraryItemWidth = true;
            this.RadListView1.AutoScroll = true;
            listviewdetailcolumn61.HeaderText = "Exclude String";
            this.RadListView1.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listviewdetailcolumn61});
            this.RadListView1.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadListView1.Location = new System.Drawing.Point(3, 360);
            this.RadListView1.Name = "RadListView1";
            this.RadListView1.Size = new System.Drawing.Size(638, 124);
            this.RadListView1.TabIndex = 25;
            // 
            // RadRadioButton3
            // 
            this.RadRadioButton3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadRadioButton3.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadRadioButton3.Location = new System.Drawing.Point(295, 334);
            this.RadRadioButton3.Name = "RadRadioButton3";
            this.RadRadioButton3.Size = new System.Drawing.Size(85, 20);
            this.RadRadioButton3.TabIndex = 22;
            this.RadRadioButton3.Text = "only Files";
            this.RadRadioButton3.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // lblInfo2
            // 
            this.lblInfo2.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblInfo2.Location = new System.Drawing.Point(5, 334);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(202, 20);
            this.lblInfo2.TabIndex = 21;
            this.lblInfo2.Text = "Exclude (not case-sensitive)";
            // 
            // RadListView2
            // 
            this.RadListView2.AllowArbitraryItemHeight = true;
            this.RadListView2.AllowArbitraryItemWidth = true;
            this.RadListView2.AutoScroll = true;
            listviewdetailcolumn62.HeaderText = "Included Folders";
            this.RadListView2.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listviewdetailcolumn62});
            this.RadListView2.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadListView2.Location = new System.Drawing.Point(3, 36);
            this.RadListView2.Name = "RadListView2";
            this.RadListView2.Size = new System.Drawing.Size(638, 292);
            this.RadListView2.TabIndex = 20;
            // 
            // RadCheckBox1
            // 
            this.RadCheckBox1.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadCheckBox1.Location = new System.Drawing.Point(476, 10);
            this.RadCheckBox1.Name = "RadCheckBox1";
            this.RadCheckBox1.Size = new System.Drawing.Size(162, 20);
            this.RadCheckBox1.TabIndex = 19;
            this.RadCheckBox1.Text = "Search in subfolders";
            // 
            // lblInfo1
            // 
            this.lblInfo1.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblInfo1.Location = new System.Drawing.Point(3, 12);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(252, 20);
            this.lblInfo1.TabIndex = 18;
            this.lblInfo1.Text = "List of selected folders for scanning";
            // 
            // Panel12
            // 
            this.Panel12.BackColor = System.Drawing.Color.White;
            this.Panel12.Controls.Add(this.RadSplitContainer3);
            this.Panel12.Location = new System.Drawing.Point(0, 81);
            this.Panel12.Name = "Panel12";
            this.Panel12.Size = new System.Drawing.Size(992, 591);
            this.Panel12.TabIndex = 11;
            // 
            // RadSplitContainer3
            // 
            this.RadSplitContainer3.Controls.Add(this.SplitPanel14);
            this.RadSplitContainer3.Controls.Add(this.SplitPanel15);
            this.RadSplitContainer3.Controls.Add(this.SplitPanel16);
            this.RadSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RadSplitContainer3.Location = new System.Drawing.Point(0, 0);
            this.RadSplitContainer3.Name = "RadSplitContainer3";
            this.RadSplitContainer3.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.RadSplitContainer3.Size = new System.Drawing.Size(992, 591);
            this.RadSplitContainer3.TabIndex = 0;
            this.RadSplitContainer3.TabStop = false;
            // 
            // SplitPanel14
            // 
            this.SplitPanel14.Controls.Add(this.btnAddUserExtension);
            this.SplitPanel14.Controls.Add(this.txtAddUserExtension);
            this.SplitPanel14.Controls.Add(this.lstAvailableFilters);
            this.SplitPanel14.Location = new System.Drawing.Point(0, 0);
            this.SplitPanel14.Name = "SplitPanel14";
            this.SplitPanel14.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel14.Size = new System.Drawing.Size(457, 591);
            this.SplitPanel14.TabIndex = 0;
            this.SplitPanel14.TabStop = false;
            this.SplitPanel14.Text = "SplitPanel14";
            // 
            // btnAddUserExtension
            // 
            this.btnAddUserExtension.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnAddUserExtension.Location = new System.Drawing.Point(286, 553);
            this.btnAddUserExtension.Name = "btnAddUserExtension";
            this.btnAddUserExtension.Size = new System.Drawing.Size(168, 24);
            this.btnAddUserExtension.TabIndex = 14;
            this.btnAddUserExtension.Text = "Add custom extension";
            // 
            // txtAddUserExtension
            // 
            this.txtAddUserExtension.Font = new System.Drawing.Font("Verdana", 10F);
            this.txtAddUserExtension.Location = new System.Drawing.Point(3, 553);
            this.txtAddUserExtension.MaximumSize = new System.Drawing.Size(1000, 24);
            this.txtAddUserExtension.MinimumSize = new System.Drawing.Size(100, 24);
            this.txtAddUserExtension.Name = "txtAddUserExtension";
            this.txtAddUserExtension.RootElement.MaxSize = new System.Drawing.Size(1000, 24);
            this.txtAddUserExtension.RootElement.MinSize = new System.Drawing.Size(100, 24);
            this.txtAddUserExtension.Size = new System.Drawing.Size(277, 24);
            this.txtAddUserExtension.TabIndex = 13;
            // 
            // lstAvailableFilters
            // 
            this.lstAvailableFilters.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstAvailableFilters.FormattingEnabled = true;
            this.lstAvailableFilters.HorizontalScrollbar = true;
            this.lstAvailableFilters.ItemHeight = 20;
            this.lstAvailableFilters.Location = new System.Drawing.Point(3, 3);
            this.lstAvailableFilters.Name = "lstAvailableFilters";
            this.lstAvailableFilters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstAvailableFilters.Size = new System.Drawing.Size(451, 544);
            this.lstAvailableFilters.TabIndex = 12;
            // 
            // SplitPanel15
            // 
            this.SplitPanel15.Controls.Add(this.RadButton7);
            this.SplitPanel15.Controls.Add(this.btnMoveRightAll);
            this.SplitPanel15.Controls.Add(this.RadButton8);
            this.SplitPanel15.Controls.Add(this.RadButton9);
            this.SplitPanel15.Location = new System.Drawing.Point(461, 0);
            this.SplitPanel15.Name = "SplitPanel15";
            this.SplitPanel15.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel15.Size = new System.Drawing.Size(70, 591);
            this.SplitPanel15.SizeInfo.MaximumSize = new System.Drawing.Size(70, 0);
            this.SplitPanel15.SizeInfo.MinimumSize = new System.Drawing.Size(70, 0);
            this.SplitPanel15.TabIndex = 1;
            this.SplitPanel15.TabStop = false;
            this.SplitPanel15.Text = "SplitPanel15";
            // 
            // RadButton7
            // 
            this.RadButton7.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.RadButton7.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadButton7.Image = ((System.Drawing.Image)(resources.GetObject("RadButton7.Image")));
            this.RadButton7.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadButton7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RadButton7.Location = new System.Drawing.Point(10, 344);
            this.RadButton7.Margin = new System.Windows.Forms.Padding(5);
            this.RadButton7.Name = "RadButton7";
            this.RadButton7.Size = new System.Drawing.Size(50, 36);
            this.RadButton7.TabIndex = 8;
            this.RadButton7.Text = "RadButton4";
            // 
            // btnMoveRightAll
            // 
            this.btnMoveRightAll.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnMoveRightAll.Font = new System.Drawing.Font("Verdana", 10F);
            this.btnMoveRightAll.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRightAll.Image")));
            this.btnMoveRightAll.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoveRightAll.Location = new System.Drawing.Point(10, 300);
            this.btnMoveRightAll.Name = "btnMoveRightAll";
            this.btnMoveRightAll.Size = new System.Drawing.Size(50, 36);
            this.btnMoveRightAll.TabIndex = 7;
            // 
            // RadButton8
            // 
            this.RadButton8.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.RadButton8.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadButton8.Image = ((System.Drawing.Image)(resources.GetObject("RadButton8.Image")));
            this.RadButton8.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadButton8.Location = new System.Drawing.Point(10, 256);
            this.RadButton8.Margin = new System.Windows.Forms.Padding(5);
            this.RadButton8.Name = "RadButton8";
            this.RadButton8.Size = new System.Drawing.Size(50, 36);
            this.RadButton8.TabIndex = 6;
            // 
            // RadButton9
            // 
            this.RadButton9.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.RadButton9.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadButton9.Image = ((System.Drawing.Image)(resources.GetObject("RadButton9.Image")));
            this.RadButton9.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.RadButton9.Location = new System.Drawing.Point(10, 210);
            this.RadButton9.Margin = new System.Windows.Forms.Padding(5);
            this.RadButton9.Name = "RadButton9";
            this.RadButton9.Size = new System.Drawing.Size(50, 36);
            this.RadButton9.TabIndex = 5;
            this.RadButton9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // SplitPanel16
            // 
            this.SplitPanel16.Controls.Add(this.lstSelectedFilters);
            this.SplitPanel16.Location = new System.Drawing.Point(535, 0);
            this.SplitPanel16.Name = "SplitPanel16";
            this.SplitPanel16.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.SplitPanel16.Size = new System.Drawing.Size(457, 591);
            this.SplitPanel16.TabIndex = 2;
            this.SplitPanel16.TabStop = false;
            this.SplitPanel16.Text = "SplitPanel16";
            // 
            // lstSelectedFilters
            // 
            this.lstSelectedFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSelectedFilters.Font = new System.Drawing.Font("Verdana", 10F);
            this.lstSelectedFilters.FormattingEnabled = true;
            this.lstSelectedFilters.HorizontalScrollbar = true;
            this.lstSelectedFilters.ItemHeight = 20;
            this.lstSelectedFilters.Location = new System.Drawing.Point(0, 0);
            this.lstSelectedFilters.Name = "lstSelectedFilters";
            this.lstSelectedFilters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSelectedFilters.Size = new System.Drawing.Size(457, 591);
            this.lstSelectedFilters.TabIndex = 12;
            // 
            // WizardWelcomePage1
            // 
            this.WizardWelcomePage1.ContentArea = this.Panel1;
            this.WizardWelcomePage1.Icon = ((System.Drawing.Image)(resources.GetObject("WizardWelcomePage1.Icon")));
            this.WizardWelcomePage1.Name = "WizardWelcomePage1";
            this.WizardWelcomePage1.Title = "Job Manager";
            // 
            // WizardPage6
            // 
            this.WizardPage6.ContentArea = this.Panel8;
            this.WizardPage6.Header = "Select location(s) where documents are (Filesystem or SharePoint)";
            this.WizardPage6.Name = "WizardPage6";
            this.WizardPage6.Title = "Document location";
            // 
            // WizardPage7
            // 
            this.WizardPage7.ContentArea = this.Panel9;
            this.WizardPage7.Header = "Specify SharePoint logon data";
            this.WizardPage7.Name = "WizardPage7";
            this.WizardPage7.Title = "SharePoint logon";
            // 
            // WizardPage8
            // 
            this.WizardPage8.ContentArea = this.Panel10;
            this.WizardPage8.Header = "Select document location(s) on SharePoint";
            this.WizardPage8.Name = "WizardPage8";
            this.WizardPage8.Title = "SharePoint location selection";
            // 
            // WizardPage9
            // 
            this.WizardPage9.ContentArea = this.Panel11;
            this.WizardPage9.Header = "Select file system location for document processing";
            this.WizardPage9.Name = "WizardPage9";
            this.WizardPage9.Title = "File system location";
            // 
            // WizardPage10
            // 
            this.WizardPage10.ContentArea = this.Panel12;
            this.WizardPage10.Header = "Select document type for processing";
            this.WizardPage10.Name = "WizardPage10";
            this.WizardPage10.Title = "Document types";
            // 
            // WizardPage2
            // 
            this.WizardPage2.ContentArea = this.Panel4;
            this.WizardPage2.Header = "What job should do (scan documents or make replacements)?";
            this.WizardPage2.Name = "WizardPage2";
            this.WizardPage2.Title = "Job task";
            // 
            // WizardPage3
            // 
            this.WizardPage3.ContentArea = this.Panel5;
            this.WizardPage3.Header = "Scanning settings";
            this.WizardPage3.Name = "WizardPage3";
            this.WizardPage3.Title = "Scan configuration";
            // 
            // WizardPage4
            // 
            this.WizardPage4.ContentArea = this.Panel6;
            this.WizardPage4.Header = "Replacement settings";
            this.WizardPage4.Name = "WizardPage4";
            this.WizardPage4.Title = "Replacement configuration";
            // 
            // WizardPage5
            // 
            this.WizardPage5.ContentArea = this.Panel7;
            this.WizardPage5.Header = "Notification settings";
            this.WizardPage5.Name = "WizardPage5";
            this.WizardPage5.Title = "Notification configuration";
            // 
            // WizardPage1
            // 
            this.WizardPage1.ContentArea = this.Panel2;
            this.WizardPage1.Header = "Frequency of job runs";
            this.WizardPage1.Name = "WizardPage1";
            this.WizardPage1.Title = "Job scheduler";
            // 
            // spAddSharePoint
            // 
            this.spAddSharePoint.MaxSize = new System.Drawing.Size(229, 28);
            this.spAddSharePoint.MinSize = new System.Drawing.Size(229, 28);
            this.spAddSharePoint.Name = "spAddSharePoint";
            this.spAddSharePoint.Text = "Add SharePoint Site";
            this.spAddSharePoint.UseCompatibleTextRendering = false;
            // 
            // btnClearTreeView
            // 
            this.btnClearTreeView.MaxSize = new System.Drawing.Size(229, 28);
            this.btnClearTreeView.MinSize = new System.Drawing.Size(229, 28);
            this.btnClearTreeView.Name = "btnClearTreeView";
            this.btnClearTreeView.Text = "Clear Treeview";
            this.btnClearTreeView.UseCompatibleTextRendering = false;
            // 
            // chkSkipFilesWithoutLinks
            // 
            this.chkSkipFilesWithoutLinks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(207)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.chkSkipFilesWithoutLinks.Checked = false;
            this.chkSkipFilesWithoutLinks.Font = new System.Drawing.Font("Verdana", 10F);
            this.chkSkipFilesWithoutLinks.Margin = new System.Windows.Forms.Padding(2);
            this.chkSkipFilesWithoutLinks.Name = "chkSkipFilesWithoutLinks";
            this.chkSkipFilesWithoutLinks.ReadOnly = false;
            this.chkSkipFilesWithoutLinks.Text = "Skip Files without Links";
            this.chkSkipFilesWithoutLinks.UseCompatibleTextRendering = false;
            // 
            // btnChoseDate
            // 
            this.btnChoseDate.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.btnChoseDate.Font = new System.Drawing.Font("Verdana", 8F);
            this.btnChoseDate.Image = ((System.Drawing.Image)(resources.GetObject("btnChoseDate.Image")));
            this.btnChoseDate.Name = "btnChoseDate";
            this.btnChoseDate.ShowBorder = false;
            this.btnChoseDate.Text = "";
            this.btnChoseDate.UseCompatibleTextRendering = false;
            // 
            // lblModificationDate
            // 
            this.lblModificationDate.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.lblModificationDate.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.Auto;
            this.lblModificationDate.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblModificationDate.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblModificationDate.MaxSize = new System.Drawing.Size(150, 24);
            this.lblModificationDate.MinSize = new System.Drawing.Size(150, 24);
            this.lblModificationDate.Name = "lblModificationDate";
            this.lblModificationDate.SerializeChildren = false;
            this.lblModificationDate.Text = "xx.xx.xxxx";
            this.lblModificationDate.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.lblModificationDate.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.lblModificationDate.TextOrientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblModificationDate.TextWrap = true;
            this.lblModificationDate.UseCompatibleTextRendering = false;
            // 
            // ddWhatDate
            // 
            this.ddWhatDate.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddWhatDate.ArrowButtonMinWidth = 17;
            this.ddWhatDate.AutoCompleteAppend = null;
            this.ddWhatDate.AutoCompleteDataSource = null;
            this.ddWhatDate.AutoCompleteSuggest = null;
            this.ddWhatDate.DataMember = "";
            this.ddWhatDate.DataSource = null;
            this.ddWhatDate.DefaultValue = null;
            this.ddWhatDate.DisplayMember = "";
            this.ddWhatDate.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            this.ddWhatDate.DropDownAnimationEnabled = true;
            this.ddWhatDate.EditableElementText = "";
            this.ddWhatDate.EditorElement = this.ddWhatDate;
            this.ddWhatDate.EditorManager = null;
            this.ddWhatDate.Filter = null;
            this.ddWhatDate.FilterExpression = "";
            this.ddWhatDate.Focusable = true;
            this.ddWhatDate.FormatString = "";
            this.ddWhatDate.FormattingEnabled = true;
            this.ddWhatDate.ItemHeight = 18;
            radlistdataitem174.Font = new System.Drawing.Font("Verdana", 10F);
            radlistdataitem174.Text = "Do not filter on date";
            radlistdataitem175.Font = new System.Drawing.Font("Verdana", 10F);
            radlistdataitem175.Text = "Use creation date";
            radlistdataitem176.Font = new System.Drawing.Font("Verdana", 10F);
            radlistdataitem176.Text = "Use last modified date";
            radlistdataitem177.Font = new System.Drawing.Font("Verdana", 10F);
            radlistdataitem177.Text = "Use last accessed date";
            this.ddWhatDate.Items.Add(radlistdataitem174);
            this.ddWhatDate.Items.Add(radlistdataitem175);
            this.ddWhatDate.Items.Add(radlistdataitem176);
            this.ddWhatDate.Items.Add(radlistdataitem177);
            this.ddWhatDate.Margin = new System.Windows.Forms.Padding(2);
            this.ddWhatDate.MaxDropDownItems = 0;
            this.ddWhatDate.MaxLength = 32767;
            this.ddWhatDate.MaxSize = new System.Drawing.Size(220, 20);
            this.ddWhatDate.MaxValue = null;
            this.ddWhatDate.MinSize = new System.Drawing.Size(220, 0);
            this.ddWhatDate.MinValue = null;
            this.ddWhatDate.Name = "ddWhatDate";
            this.ddWhatDate.NullValue = null;
            this.ddWhatDate.OwnerOffset = 0;
            this.ddWhatDate.Shape = null;
            this.ddWhatDate.ShowImageInEditorArea = true;
            this.ddWhatDate.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            this.ddWhatDate.UseCompatibleTextRendering = false;
            this.ddWhatDate.Value = null;
            this.ddWhatDate.ValueMember = "";
            // 
            // RadCheckBox2
            // 
            this.RadCheckBox2.Location = new System.Drawing.Point(74, 282);
            this.RadCheckBox2.Name = "RadCheckBox2";
            this.RadCheckBox2.Size = new System.Drawing.Size(125, 22);
            this.RadCheckBox2.TabIndex = 0;
            this.RadCheckBox2.Text = "RadCheckBox2";
            // 
            // RadCheckBox3
            // 
            this.RadCheckBox3.Location = new System.Drawing.Point(120, 89);
            this.RadCheckBox3.Name = "RadCheckBox3";
            this.RadCheckBox3.Size = new System.Drawing.Size(267, 32);
            this.RadCheckBox3.TabIndex = 0;
            this.RadCheckBox3.Text = "RadCheckBox3";
            // 
            // RadRadioButton11
            // 
            this.RadRadioButton11.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadRadioButton11.Location = new System.Drawing.Point(211, 196);
            this.RadRadioButton11.Name = "RadRadioButton11";
            this.RadRadioButton11.Size = new System.Drawing.Size(501, 20);
            this.RadRadioButton11.TabIndex = 0;
            this.RadRadioButton11.Text = "Start now (job schedule will be ignored, execution will be immediate)";
            // 
            // RadRadioButton12
            // 
            this.RadRadioButton12.Font = new System.Drawing.Font("Verdana", 10F);
            this.RadRadioButton12.Location = new System.Drawing.Point(211, 222);
            this.RadRadioButton12.Name = "RadRadioButton12";
            this.RadRadioButton12.Size = new System.Drawing.Size(146, 20);
            this.RadRadioButton12.TabIndex = 1;
            this.RadRadioButton12.Text = "Schedule exection";
            // 
            // FrmJobWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 720);
            this.Controls.Add(this.wizJob1);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmJobWizard";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ReplaceMagic - JobWizard";
            ((System.ComponentModel.ISupportInitialize)(this.wizJob1)).EndInit();
            this.wizJob1.ResumeLayout(false);
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblWizardDescription)).EndInit();
            this.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spRecurrence)).EndInit();
            this.spRecurrence.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spJobTime)).EndInit();
            this.spJobTime.ResumeLayout(false);
            this.spJobTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDropDownList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblJobStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTimePicker1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tpJobStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spRecurrencePattern)).EndInit();
            this.spRecurrencePattern.ResumeLayout(false);
            this.spRecurrencePattern.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spRecurrenceRange)).EndInit();
            this.spRecurrenceRange.ResumeLayout(false);
            this.spRecurrenceRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDateTimePicker2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadDateTimePicker1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel10)).EndInit();
            this.Panel4.ResumeLayout(false);
            this.Panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioReplacementProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioScanProcess)).EndInit();
            this.Panel5.ResumeLayout(false);
            this.Panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddWhatDate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblModificationDate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnChoseDate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipFilesWithoutLinks2)).EndInit();
            this.Panel6.ResumeLayout(false);
            this.Panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddSavedStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveSearchReplaceStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpvLinksTypes)).EndInit();
            this.rpvLinksTypes.ResumeLayout(false);
            this.RadPageViewPage1.ResumeLayout(false);
            this.RadPageViewPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnlyHyperlinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnlyFileLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImportStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBackupOnlyChangedDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegexPatern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchWildCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRegexPatern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExportStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplaceWith)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchFor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSearchFor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHyperlinksOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseRegex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgvOptions)).EndInit();
            this.pgvOptions.ResumeLayout(false);
            this.pgOffice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgbOffice)).EndInit();
            this.rgbOffice.ResumeLayout(false);
            this.rgbOffice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOfficeFormulas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocumentTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowDocProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBookmark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocumentProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConnections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVBA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFieldCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLinkSources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFootnote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOLEObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHyperlinks)).EndInit();
            this.pgPDF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgbPDF)).EndInit();
            this.rgbPDF.ResumeLayout(false);
            this.rgbPDF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFLaunchAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowPDFDocProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFDocumentProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFBookmarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFHeaderFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFAnnotations)).EndInit();
            this.pgLNK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgbLNK)).EndInit();
            this.rgbLNK.ResumeLayout(false);
            this.rgbLNK.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKIconLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKWorkingDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKTargetPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKHotKey)).EndInit();
            this.pgCustom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgbCustom)).EndInit();
            this.rgbCustom.ResumeLayout(false);
            this.rgbCustom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReplacePreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWordOnly)).EndInit();
            this.Panel7.ResumeLayout(false);
            this.Panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMails.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMailTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMailPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPopPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMailAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSMTPPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSMTPPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMailServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMailServer)).EndInit();
            this.Panel8.ResumeLayout(false);
            this.Panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioSharePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioFileSystem)).EndInit();
            this.Panel9.ResumeLayout(false);
            this.Panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTestConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpConnectionDetails)).EndInit();
            this.grpConnectionDetails.ResumeLayout(false);
            this.grpConnectionDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drpAuthenticationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAuthenticationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddConnectionHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblConnectionHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRememberPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSharePointURL)).EndInit();
            this.Panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSharePointBrowser1)).EndInit();
            this.splitSharePointBrowser1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel1)).EndInit();
            this.SplitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rtvSharePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel2)).EndInit();
            this.SplitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveAllRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveAllLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel3)).EndInit();
            this.SplitPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer1)).EndInit();
            this.RadSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel4)).EndInit();
            this.SplitPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadSharePoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel5)).EndInit();
            this.SplitPanel5.ResumeLayout(false);
            this.SplitPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubfolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel6)).EndInit();
            this.SplitPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel7)).EndInit();
            this.SplitPanel7.ResumeLayout(false);
            this.SplitPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFilesFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel8)).EndInit();
            this.SplitPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstExcludeFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel9)).EndInit();
            this.SplitPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel10)).EndInit();
            this.SplitPanel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnClearList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddString)).EndInit();
            this.Panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer2)).EndInit();
            this.RadSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel11)).EndInit();
            this.SplitPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnExtendedNetworkFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel12)).EndInit();
            this.SplitPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeftAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel13)).EndInit();
            this.SplitPanel13.ResumeLayout(false);
            this.SplitPanel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectedFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectedFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadTextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadListView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadListView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfo1)).EndInit();
            this.Panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadSplitContainer3)).EndInit();
            this.RadSplitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel14)).EndInit();
            this.SplitPanel14.ResumeLayout(false);
            this.SplitPanel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddUserExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddUserExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel15)).EndInit();
            this.SplitPanel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadButton7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveRightAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadButton9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitPanel16)).EndInit();
            this.SplitPanel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddWhatDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadCheckBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadRadioButton12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
