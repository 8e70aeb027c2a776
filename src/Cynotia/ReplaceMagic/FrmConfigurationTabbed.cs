/*
 * Declares the controls and state fields for a Telerik RadForm that presents settings on a tabbed
 * RadPageView. The pages cover configuration, processing, security, exports, logs, database,
 * SharePoint and notification settings, and each page is matched by the checkboxes, text boxes,
 * radio buttons, labels and buttons declared after it. The attribute from Microsoft.VisualBasic
 * marks the class as designer generated. No field has an initializer, so every field keeps its
 * type's default until other code assigns it: null for references, false for the booleans.
 */
namespace Cynotia.ReplaceMagic
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrmConfigurationTabbed : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Typed as the standard IContainer interface, whose Dispose disposes each component added
        /// to it; it stays null until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// RadPageView is Telerik's tabbed container, and the RadPageViewPage fields are the page
        /// type it hosts as tabs.
        /// </summary>
        private Telerik.WinControls.UI.RadPageView _rpvConfiguration;

        private Telerik.WinControls.UI.RadPageViewPage _rpvpConfiguration;

        private Telerik.WinControls.UI.RadPageViewPage _rpvpProcessing;

        private Telerik.WinControls.UI.RadPageViewPage _rpvpSecurity;

        private Telerik.WinControls.UI.RadPageViewPage _rpvpExports;

        private Telerik.WinControls.UI.RadPageViewPage _rpvpLogs;

        /// <summary>
        /// The two RadButton fields are typed for clicks; no handler is attached in these
        /// declarations.
        /// </summary>
        private Telerik.WinControls.UI.RadButton _btnSave;

        private Telerik.WinControls.UI.RadButton _btnCancel;

        private Telerik.WinControls.UI.RadCheckBox _chkSuppressWarnings;

        /// <summary>
        /// Every RadTextBox holds only a string, so separators, sleep times, counts and timeouts
        /// entered in these boxes are text until whatever reads them converts them.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox _txtImportSeparator;

        private Telerik.WinControls.UI.RadLabel _lblImportSeparator1;

        private Telerik.WinControls.UI.RadLabel _lblURLCheckSleep2;

        private Telerik.WinControls.UI.RadTextBox _txtURLCheckSleep;

        private Telerik.WinControls.UI.RadLabel _lblURLCheckSleep1;

        private Telerik.WinControls.UI.RadCheckBox _chkLastModificationDate;

        private Telerik.WinControls.UI.RadCheckBox _chkCheckBrokenLinks;

        private Telerik.WinControls.UI.RadCheckBox _chkCheckNewLinkExist;

        private Telerik.WinControls.UI.RadCheckBox _chkAutoConvert;

        /// <summary>
        /// This group box shares the Processing-related area of declarations with the HTTP/XML
        /// radio buttons that follow it; the group box names carry only a number, so their role is
        /// set by whatever controls they contain.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox _RadGroupBox3;

        /// <summary>
        /// The RadRadioButton pairs and triples in this class, such as HTTP/XML, ASCII/Unicode,
        /// CSV/RTF and GET/HEAD/POST, are declared as separate fields, so reading a choice means
        /// checking each button's state.
        /// </summary>
        private Telerik.WinControls.UI.RadRadioButton _rbURLTypeHTTP;

        private Telerik.WinControls.UI.RadRadioButton _rbURLTypeXML;

        private Telerik.WinControls.UI.RadCheckBox _chkHyperlinkExists;

        private Telerik.WinControls.UI.RadCheckBox _chkSkipTempFiles;

        private Telerik.WinControls.UI.RadCheckBox _chkChangeReadOnlyDocuments;

        private Telerik.WinControls.UI.RadCheckBox _chkRemoveExcelSharing;

        private Telerik.WinControls.UI.RadCheckBox _chkMultiplePasswords;

        private Telerik.WinControls.UI.RadButton _btnPasswordsImport;

        /// <summary>
        /// The open and unprotect passwords are held in plain RadTextBox fields like every other
        /// text setting here.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox _txtPasswordUnprotect;

        private Telerik.WinControls.UI.RadTextBox _txtPasswordOpen;

        private Telerik.WinControls.UI.RadLabel _lblPasswordsFile;

        private Telerik.WinControls.UI.RadLabel _RadLabel13;

        private Telerik.WinControls.UI.RadLabel _RadLabel14;

        private Telerik.WinControls.UI.RadTextBox _txtLogsLocation;

        private Telerik.WinControls.UI.RadLabel _lblLogsLocation;

        private Telerik.WinControls.UI.RadGroupBox _RadGroupBox2;

        /// <summary>
        /// The CSV and RTF radio buttons sit next to the extra-log-info checkbox and group box
        /// among the logging controls.
        /// </summary>
        private Telerik.WinControls.UI.RadRadioButton _rbExtraLogTypeCSV;

        private Telerik.WinControls.UI.RadRadioButton _rbExtraLogTypeRTF;

        private Telerik.WinControls.UI.RadCheckBox _chkExtraLogInfo;

        private Telerik.WinControls.UI.RadCheckBox _chkCreateLogFile;

        private Telerik.WinControls.UI.RadCheckBox _chkEventLog;

        private Telerik.WinControls.UI.RadLabel _RadLabel16;

        private Telerik.WinControls.UI.RadTextBox _txtAutoPauseDuration;

        private Telerik.WinControls.UI.RadLabel _RadLabel15;

        private Telerik.WinControls.UI.RadTextBox _txtAutoPauseAfter;

        private Telerik.WinControls.UI.RadLabel _RadLabel8;

        private Telerik.WinControls.UI.RadLabel _RadLabel9;

        private Telerik.WinControls.UI.RadTextBox _txtPushExport;

        private Telerik.WinControls.UI.RadLabel _RadLabel10;

        private Telerik.WinControls.UI.RadGroupBox _RadGroupBox1;

        private Telerik.WinControls.UI.RadRadioButton _rbFileTypeExportUnicode;

        private Telerik.WinControls.UI.RadRadioButton _rbFileTypeExportASCII;

        /// <summary>
        /// FolderBrowserDialog is the standard WinForms folder picker; ShowDialog returns a
        /// DialogResult, and SelectedPath holds the chosen folder after an OK result.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog _FolderBrowserDialog1;

        private Telerik.WinControls.UI.RadCheckBox _chkSkipOfflineDocuments;

        private Telerik.WinControls.UI.RadCheckBox _chkContinueReplacements;

        private Telerik.WinControls.UI.RadCheckBox _chkUltraFastScan;

        private Telerik.WinControls.UI.RadLabel _lblFileSizeToSkip1;

        private Telerik.WinControls.UI.RadTextBox _txtFileSizeToSkip;

        private Telerik.WinControls.UI.RadLabel _lblFileSizeToSkip2;

        /// <summary>
        /// The database and SharePoint pages are declared after the first five pages and then
        /// followed by their own controls.
        /// </summary>
        private Telerik.WinControls.UI.RadPageViewPage _rpvpDatabaseConfiguration;

        private Telerik.WinControls.UI.RadButton _btnDBWizard;

        private Telerik.WinControls.UI.RadLabel _lblDatabaseStatus;

        private Telerik.WinControls.UI.RadPageViewPage _rpvpSharePointConfiguration;

        /// <summary>
        /// The long-running-processing timeout box is declared next to the checkbox and label that
        /// share its name, as other checkbox-plus-value settings in this class are.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox _txtLongRunningProcessingTimeout;

        private Telerik.WinControls.UI.RadCheckBox _chkStopLongRunningProcessing;

        private Telerik.WinControls.UI.RadLabel _lblProcessingTimeout;

        private Telerik.WinControls.UI.RadCheckBox _chkSkipFilelinkChangeLonger255;

        private Telerik.WinControls.UI.RadCheckBox _chkSPKeepContentApproval;

        private Telerik.WinControls.UI.RadCheckBox _chkSPDisableForceCheckOut;

        private Telerik.WinControls.UI.RadCheckBox _chkSPDisableMinorVersions;

        private Telerik.WinControls.UI.RadCheckBox _chkSPRequireVersioning;

        /// <summary>
        /// The GET, HEAD and POST radio buttons are declared before the group box field
        /// _RadGroupBox6 that follows them.
        /// </summary>
        private Telerik.WinControls.UI.RadRadioButton _rbPOST;

        private Telerik.WinControls.UI.RadRadioButton _rbGET;

        private Telerik.WinControls.UI.RadRadioButton _rbHEAD;

        private Telerik.WinControls.UI.RadGroupBox _RadGroupBox6;

        private Telerik.WinControls.UI.RadCheckBox _chkSPLastAccessedDate;

        private Telerik.WinControls.UI.RadCheckBox _chkSPLastModifiedDate;

        private Telerik.WinControls.UI.RadCheckBox _chkDocsAgeStats;

        private Telerik.WinControls.UI.RadCheckBox _chkSPThrottlingOff;

        private Telerik.WinControls.UI.RadTextBox _txtSPThrottlingSleepTIme;

        private Telerik.WinControls.UI.RadLabel _lblThrottle2;

        private Telerik.WinControls.UI.RadLabel _lblThrottle1;

        private Telerik.WinControls.UI.RadCheckBox _chkSPAddRMFields;

        private Telerik.WinControls.UI.RadLabel _lblSharePointNotification2;

        private Telerik.WinControls.UI.RadLabel _lblSharePointNotification1;

        private Telerik.WinControls.UI.RadLabel _RadLabel23;

        private Telerik.WinControls.UI.RadLabel _RadLabel25;

        private Telerik.WinControls.UI.RadLabel _RadLabel24;

        private Telerik.WinControls.UI.RadCheckBox _chkSPReplaceMagicCheckOut;

        private Telerik.WinControls.UI.RadCheckBox _chkSPEnforceCheckIn;

        private Telerik.WinControls.UI.RadLabel _lblSPQueryRowCountDescription;

        private Telerik.WinControls.UI.RadTextBox _txtSPQueryRowCount;

        private Telerik.WinControls.UI.RadLabel _lblQueryRowCount;

        private Telerik.WinControls.UI.RadLabel _RadLabel27;

        private Telerik.WinControls.UI.RadLabel _RadLabel26;

        private Telerik.WinControls.UI.RadLabel _RadLabel29;

        private Telerik.WinControls.UI.RadLabel _RadLabel28;

        private Telerik.WinControls.UI.RadLabel _lblRereadConfiguration;

        private Telerik.WinControls.UI.RadTextBox _txtRereadConfigurationDocuments;

        private Telerik.WinControls.UI.RadCheckBox _chkRereadConfiguration;

        private Telerik.WinControls.UI.RadCheckBox _chkShowWindowsShortcutsInHyperlinksTab;

        /// <summary>
        /// The version radio buttons (major, minor, keep) follow the _groupVersioning group box
        /// field.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox _groupVersioning;

        private Telerik.WinControls.UI.RadRadioButton _rbMajorVersion;

        private Telerik.WinControls.UI.RadRadioButton _rbMinorVersion;

        private Telerik.WinControls.UI.RadRadioButton _rbKeepVersion;

        private Telerik.WinControls.UI.RadCheckBox _chkSPAllSharePointLibraries;

        private Telerik.WinControls.UI.RadCheckBox _chkSPKeepPublishStatus;

        private Telerik.WinControls.UI.RadLabel _RadLabel30;

        /// <summary>
        /// Despite its rb prefix this field is a RadGroupBox; the actual radio buttons for seconds,
        /// minutes and hours are the three fields after it.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox _rbProcessingTime;

        private Telerik.WinControls.UI.RadRadioButton _rbDashboardTimeSeconds;

        private Telerik.WinControls.UI.RadRadioButton _rbDashboardTimeMinutes;

        private Telerik.WinControls.UI.RadRadioButton _rbDashboardTimeHours;

        /// <summary>
        /// _txtPasswword and _txtDB are plain RadTextBox fields declared beside the unnamed-purpose
        /// buttons _RadButton1 and _RadButton2.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox _txtPasswword;

        private Telerik.WinControls.UI.RadTextBox _txtDB;

        private Telerik.WinControls.UI.RadButton _RadButton1;

        private Telerik.WinControls.UI.RadLabel _lblReadFoldersRefresh2;

        private Telerik.WinControls.UI.RadLabel _lblReadFoldersRefresh1;

        private Telerik.WinControls.UI.RadTextBox _txtReadFoldersRefresh;

        private Telerik.WinControls.UI.RadButton _RadButton2;

        /// <summary>
        /// The notification page groups a RadGridView, add, delete and test buttons, and mail
        /// server, port, account and password fields.
        /// </summary>
        private Telerik.WinControls.UI.RadPageViewPage _rpvpNotificationSystem;

        /// <summary>
        /// RadGridView is Telerik's data grid; this field only declares it, with no columns or data
        /// source set here.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView _gridMails;

        private Telerik.WinControls.UI.RadButton _btnDeleteMail;

        private Telerik.WinControls.UI.RadButton _btnAddMail;

        private Telerik.WinControls.UI.RadButton _btnMailTest;

        /// <summary>
        /// Both port fields are RadTextBox, so a port is stored as a string and any numeric range
        /// has to be enforced by the code that reads it.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox _txtPopPort;

        private Telerik.WinControls.UI.RadLabel _lblMailPassword;

        private Telerik.WinControls.UI.RadLabel _lblPopPort;

        private Telerik.WinControls.UI.RadTextBox _txtMailPassword;

        private Telerik.WinControls.UI.RadTextBox _txtMailAccount;

        private Telerik.WinControls.UI.RadLabel _lblMailAccount;

        private Telerik.WinControls.UI.RadTextBox _txtSMTPPort;

        private Telerik.WinControls.UI.RadLabel _lblSMTPPort;

        private Telerik.WinControls.UI.RadTextBox _txtMailServer;

        private Telerik.WinControls.UI.RadLabel _lblMailServer;

        private Telerik.WinControls.UI.RadLabel _lblMaxTimeSeconds;

        /// <summary>
        /// The maximum document processing time is text in a RadTextBox, labelled with a separate
        /// seconds label field.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox _txtMaxDocumentProcessingTime;

        private Telerik.WinControls.UI.RadLabel _lblMaximumProcessingTime;

        /// <summary>
        /// A string with no initializer, so it is null until assigned.
        /// </summary>
        private string ImportFile;
        /// <summary>
        /// Defaults to false.
        /// </summary>
        private bool InitialLoad;

        /// <summary>
        /// Field of the frmDBWizard form type; it is null until a reference is stored in it, so any
        /// use must expect null.
        /// </summary>
        private frmDBWizard m_frmDBWizard;
        /// <summary>
        /// Same as m_frmDBWizard but of the FrmSharePointBrowser type, and null until assigned.
        /// </summary>
        private FrmSharePointBrowser m_frmSharepoint;
        /// <summary>
        /// Both booleans default to false, so each starts cleared for every new instance of this
        /// form.
        /// </summary>
        private bool boolPrerequisite;
        private bool boolSaveFailed;
    }
}
