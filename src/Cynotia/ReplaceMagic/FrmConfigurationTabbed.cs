namespace Cynotia.ReplaceMagic
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrmConfigurationTabbed : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// As an IContainer this is also IDisposable. It has no initializer and starts null, so any
        /// code that disposes it must check for null first.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Telerik.WinControls.UI.RadPageView _rpvConfiguration;

        /// <summary>
        /// Every control here uses the same pattern: a private field plus a private property whose
        /// getter and setter only read and write that field. Neither accessor validates or wires
        /// events, so the field and the property always yield the same object. Logic added to a
        /// setter would not run when the underscore field is written directly.
        /// </summary>
        private Telerik.WinControls.UI.RadPageView rpvConfiguration
        {
            get
            {
                return _rpvConfiguration;
            }

            set
            {
                _rpvConfiguration = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _rpvpConfiguration;

        private Telerik.WinControls.UI.RadPageViewPage rpvpConfiguration
        {
            get
            {
                return _rpvpConfiguration;
            }

            set
            {
                _rpvpConfiguration = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _rpvpProcessing;

        private Telerik.WinControls.UI.RadPageViewPage rpvpProcessing
        {
            get
            {
                return _rpvpProcessing;
            }

            set
            {
                _rpvpProcessing = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _rpvpSecurity;

        private Telerik.WinControls.UI.RadPageViewPage rpvpSecurity
        {
            get
            {
                return _rpvpSecurity;
            }

            set
            {
                _rpvpSecurity = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _rpvpExports;

        private Telerik.WinControls.UI.RadPageViewPage rpvpExports
        {
            get
            {
                return _rpvpExports;
            }

            set
            {
                _rpvpExports = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _rpvpLogs;

        private Telerik.WinControls.UI.RadPageViewPage rpvpLogs
        {
            get
            {
                return _rpvpLogs;
            }

            set
            {
                _rpvpLogs = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnSave;

        private Telerik.WinControls.UI.RadButton btnSave
        {
            get
            {
                return _btnSave;
            }

            set
            {
                _btnSave = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnCancel;

        private Telerik.WinControls.UI.RadButton btnCancel
        {
            get
            {
                return _btnCancel;
            }

            set
            {
                _btnCancel = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSuppressWarnings;

        private Telerik.WinControls.UI.RadCheckBox chkSuppressWarnings
        {
            get
            {
                return _chkSuppressWarnings;
            }

            set
            {
                _chkSuppressWarnings = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtImportSeparator;

        private Telerik.WinControls.UI.RadTextBox txtImportSeparator
        {
            get
            {
                return _txtImportSeparator;
            }

            set
            {
                _txtImportSeparator = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblImportSeparator1;

        private Telerik.WinControls.UI.RadLabel lblImportSeparator1
        {
            get
            {
                return _lblImportSeparator1;
            }

            set
            {
                _lblImportSeparator1 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblURLCheckSleep2;

        private Telerik.WinControls.UI.RadLabel lblURLCheckSleep2
        {
            get
            {
                return _lblURLCheckSleep2;
            }

            set
            {
                _lblURLCheckSleep2 = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtURLCheckSleep;

        /// <summary>
        /// This and the other number-like settings use RadTextBox, which holds free text. Wherever
        /// such a value is read it must be parsed, and empty, non-numeric, negative or oversized
        /// input has to be handled there.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtURLCheckSleep
        {
            get
            {
                return _txtURLCheckSleep;
            }

            set
            {
                _txtURLCheckSleep = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblURLCheckSleep1;

        private Telerik.WinControls.UI.RadLabel lblURLCheckSleep1
        {
            get
            {
                return _lblURLCheckSleep1;
            }

            set
            {
                _lblURLCheckSleep1 = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkLastModificationDate;

        private Telerik.WinControls.UI.RadCheckBox chkLastModificationDate
        {
            get
            {
                return _chkLastModificationDate;
            }

            set
            {
                _chkLastModificationDate = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkCheckBrokenLinks;

        private Telerik.WinControls.UI.RadCheckBox chkCheckBrokenLinks
        {
            get
            {
                return _chkCheckBrokenLinks;
            }

            set
            {
                _chkCheckBrokenLinks = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkCheckNewLinkExist;

        private Telerik.WinControls.UI.RadCheckBox chkCheckNewLinkExist
        {
            get
            {
                return _chkCheckNewLinkExist;
            }

            set
            {
                _chkCheckNewLinkExist = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkAutoConvert;

        private Telerik.WinControls.UI.RadCheckBox chkAutoConvert
        {
            get
            {
                return _chkAutoConvert;
            }

            set
            {
                _chkAutoConvert = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _RadGroupBox3;

        private Telerik.WinControls.UI.RadGroupBox RadGroupBox3
        {
            get
            {
                return _RadGroupBox3;
            }

            set
            {
                _RadGroupBox3 = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbURLTypeHTTP;

        /// <summary>
        /// RadRadioButtons that share a parent container are mutually exclusive, so at most one of
        /// them is checked at a time. Whether a pair such as this one forms a group depends on
        /// which container each is placed in.
        /// </summary>
        private Telerik.WinControls.UI.RadRadioButton rbURLTypeHTTP
        {
            get
            {
                return _rbURLTypeHTTP;
            }

            set
            {
                _rbURLTypeHTTP = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbURLTypeXML;

        private Telerik.WinControls.UI.RadRadioButton rbURLTypeXML
        {
            get
            {
                return _rbURLTypeXML;
            }

            set
            {
                _rbURLTypeXML = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkHyperlinkExists;

        private Telerik.WinControls.UI.RadCheckBox chkHyperlinkExists
        {
            get
            {
                return _chkHyperlinkExists;
            }

            set
            {
                _chkHyperlinkExists = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSkipTempFiles;

        private Telerik.WinControls.UI.RadCheckBox chkSkipTempFiles
        {
            get
            {
                return _chkSkipTempFiles;
            }

            set
            {
                _chkSkipTempFiles = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkChangeReadOnlyDocuments;

        private Telerik.WinControls.UI.RadCheckBox chkChangeReadOnlyDocuments
        {
            get
            {
                return _chkChangeReadOnlyDocuments;
            }

            set
            {
                _chkChangeReadOnlyDocuments = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkRemoveExcelSharing;

        private Telerik.WinControls.UI.RadCheckBox chkRemoveExcelSharing
        {
            get
            {
                return _chkRemoveExcelSharing;
            }

            set
            {
                _chkRemoveExcelSharing = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkMultiplePasswords;

        private Telerik.WinControls.UI.RadCheckBox chkMultiplePasswords
        {
            get
            {
                return _chkMultiplePasswords;
            }

            set
            {
                _chkMultiplePasswords = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnPasswordsImport;

        private Telerik.WinControls.UI.RadButton btnPasswordsImport
        {
            get
            {
                return _btnPasswordsImport;
            }

            set
            {
                _btnPasswordsImport = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtPasswordUnprotect;

        private Telerik.WinControls.UI.RadTextBox txtPasswordUnprotect
        {
            get
            {
                return _txtPasswordUnprotect;
            }

            set
            {
                _txtPasswordUnprotect = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtPasswordOpen;

        private Telerik.WinControls.UI.RadTextBox txtPasswordOpen
        {
            get
            {
                return _txtPasswordOpen;
            }

            set
            {
                _txtPasswordOpen = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblPasswordsFile;

        private Telerik.WinControls.UI.RadLabel lblPasswordsFile
        {
            get
            {
                return _lblPasswordsFile;
            }

            set
            {
                _lblPasswordsFile = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel13;

        private Telerik.WinControls.UI.RadLabel RadLabel13
        {
            get
            {
                return _RadLabel13;
            }

            set
            {
                _RadLabel13 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel14;

        private Telerik.WinControls.UI.RadLabel RadLabel14
        {
            get
            {
                return _RadLabel14;
            }

            set
            {
                _RadLabel14 = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtLogsLocation;

        private Telerik.WinControls.UI.RadTextBox txtLogsLocation
        {
            get
            {
                return _txtLogsLocation;
            }

            set
            {
                _txtLogsLocation = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblLogsLocation;

        private Telerik.WinControls.UI.RadLabel lblLogsLocation
        {
            get
            {
                return _lblLogsLocation;
            }

            set
            {
                _lblLogsLocation = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _RadGroupBox2;

        private Telerik.WinControls.UI.RadGroupBox RadGroupBox2
        {
            get
            {
                return _RadGroupBox2;
            }

            set
            {
                _RadGroupBox2 = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbExtraLogTypeCSV;

        private Telerik.WinControls.UI.RadRadioButton rbExtraLogTypeCSV
        {
            get
            {
                return _rbExtraLogTypeCSV;
            }

            set
            {
                _rbExtraLogTypeCSV = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbExtraLogTypeRTF;

        private Telerik.WinControls.UI.RadRadioButton rbExtraLogTypeRTF
        {
            get
            {
                return _rbExtraLogTypeRTF;
            }

            set
            {
                _rbExtraLogTypeRTF = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkExtraLogInfo;

        private Telerik.WinControls.UI.RadCheckBox chkExtraLogInfo
        {
            get
            {
                return _chkExtraLogInfo;
            }

            set
            {
                _chkExtraLogInfo = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkCreateLogFile;

        private Telerik.WinControls.UI.RadCheckBox chkCreateLogFile
        {
            get
            {
                return _chkCreateLogFile;
            }

            set
            {
                _chkCreateLogFile = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkEventLog;

        private Telerik.WinControls.UI.RadCheckBox chkEventLog
        {
            get
            {
                return _chkEventLog;
            }

            set
            {
                _chkEventLog = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel16;

        private Telerik.WinControls.UI.RadLabel RadLabel16
        {
            get
            {
                return _RadLabel16;
            }

            set
            {
                _RadLabel16 = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtAutoPauseDuration;

        private Telerik.WinControls.UI.RadTextBox txtAutoPauseDuration
        {
            get
            {
                return _txtAutoPauseDuration;
            }

            set
            {
                _txtAutoPauseDuration = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel15;

        private Telerik.WinControls.UI.RadLabel RadLabel15
        {
            get
            {
                return _RadLabel15;
            }

            set
            {
                _RadLabel15 = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtAutoPauseAfter;

        private Telerik.WinControls.UI.RadTextBox txtAutoPauseAfter
        {
            get
            {
                return _txtAutoPauseAfter;
            }

            set
            {
                _txtAutoPauseAfter = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel8;

        private Telerik.WinControls.UI.RadLabel RadLabel8
        {
            get
            {
                return _RadLabel8;
            }

            set
            {
                _RadLabel8 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel9;

        private Telerik.WinControls.UI.RadLabel RadLabel9
        {
            get
            {
                return _RadLabel9;
            }

            set
            {
                _RadLabel9 = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtPushExport;

        private Telerik.WinControls.UI.RadTextBox txtPushExport
        {
            get
            {
                return _txtPushExport;
            }

            set
            {
                _txtPushExport = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel10;

        private Telerik.WinControls.UI.RadLabel RadLabel10
        {
            get
            {
                return _RadLabel10;
            }

            set
            {
                _RadLabel10 = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _RadGroupBox1;

        private Telerik.WinControls.UI.RadGroupBox RadGroupBox1
        {
            get
            {
                return _RadGroupBox1;
            }

            set
            {
                _RadGroupBox1 = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbFileTypeExportUnicode;

        private Telerik.WinControls.UI.RadRadioButton rbFileTypeExportUnicode
        {
            get
            {
                return _rbFileTypeExportUnicode;
            }

            set
            {
                _rbFileTypeExportUnicode = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbFileTypeExportASCII;

        private Telerik.WinControls.UI.RadRadioButton rbFileTypeExportASCII
        {
            get
            {
                return _rbFileTypeExportASCII;
            }

            set
            {
                _rbFileTypeExportASCII = value;
            }
        }

        private System.Windows.Forms.FolderBrowserDialog _FolderBrowserDialog1;

        /// <summary>
        /// Use the folder this dialog returns only when ShowDialog reports DialogResult.OK. A
        /// cancelled dialog must not be taken as a new choice.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1
        {
            get
            {
                return _FolderBrowserDialog1;
            }

            set
            {
                _FolderBrowserDialog1 = value;
            }
        }

        private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;

        /// <summary>
        /// As with the folder dialog, use the chosen file only after ShowDialog returns
        /// DialogResult.OK.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog OpenFileDialog1
        {
            get
            {
                return _OpenFileDialog1;
            }

            set
            {
                _OpenFileDialog1 = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkCreateNewLogFile;

        private Telerik.WinControls.UI.RadCheckBox chkCreateNewLogFile
        {
            get
            {
                return _chkCreateNewLogFile;
            }

            set
            {
                _chkCreateNewLogFile = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkFrequentRefresh;

        private Telerik.WinControls.UI.RadCheckBox chkFrequentRefresh
        {
            get
            {
                return _chkFrequentRefresh;
            }

            set
            {
                _chkFrequentRefresh = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblNumberOfThreads2;

        private Telerik.WinControls.UI.RadLabel lblNumberOfThreads2
        {
            get
            {
                return _lblNumberOfThreads2;
            }

            set
            {
                _lblNumberOfThreads2 = value;
            }
        }

        private Telerik.WinControls.UI.RadSpinEditor _txtNumberOfThreads;

        /// <summary>
        /// txtNumberOfThreads is a RadSpinEditor, not a text box, despite the txt prefix. Read its
        /// numeric Value rather than parsing Text. The editor's own minimum and maximum bound what
        /// Value can hold.
        /// </summary>
        private Telerik.WinControls.UI.RadSpinEditor txtNumberOfThreads
        {
            get
            {
                return _txtNumberOfThreads;
            }

            set
            {
                _txtNumberOfThreads = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkListDocumentsConsole;

        private Telerik.WinControls.UI.RadCheckBox chkListDocumentsConsole
        {
            get
            {
                return _chkListDocumentsConsole;
            }

            set
            {
                _chkListDocumentsConsole = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkListFoldersConsole;

        private Telerik.WinControls.UI.RadCheckBox chkListFoldersConsole
        {
            get
            {
                return _chkListFoldersConsole;
            }

            set
            {
                _chkListFoldersConsole = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblHTTPConnections2;

        private Telerik.WinControls.UI.RadLabel lblHTTPConnections2
        {
            get
            {
                return _lblHTTPConnections2;
            }

            set
            {
                _lblHTTPConnections2 = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtHTTPConnections;

        /// <summary>
        /// txtHTTPConnections holds text. A connection count parsed from it should be at least one
        /// to be usable as a limit.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtHTTPConnections
        {
            get
            {
                return _txtHTTPConnections;
            }

            set
            {
                _txtHTTPConnections = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblHTTPConnections1;

        private Telerik.WinControls.UI.RadLabel lblHTTPConnections1
        {
            get
            {
                return _lblHTTPConnections1;
            }

            set
            {
                _lblHTTPConnections1 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblHTTPRequestTimeout2;

        private Telerik.WinControls.UI.RadLabel lblHTTPRequestTimeout2
        {
            get
            {
                return _lblHTTPRequestTimeout2;
            }

            set
            {
                _lblHTTPRequestTimeout2 = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtHTTPRequestTimeout;

        /// <summary>
        /// txtHTTPRequestTimeout holds text. A timeout parsed from it should be checked for zero
        /// and negative values before it reaches a request.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtHTTPRequestTimeout
        {
            get
            {
                return _txtHTTPRequestTimeout;
            }

            set
            {
                _txtHTTPRequestTimeout = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblHTTPRequestTimeout1;

        private Telerik.WinControls.UI.RadLabel lblHTTPRequestTimeout1
        {
            get
            {
                return _lblHTTPRequestTimeout1;
            }

            set
            {
                _lblHTTPRequestTimeout1 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblNumberOfThreads1;

        private Telerik.WinControls.UI.RadLabel lblNumberOfThreads1
        {
            get
            {
                return _lblNumberOfThreads1;
            }

            set
            {
                _lblNumberOfThreads1 = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSaveVisioInNewFormat;

        private Telerik.WinControls.UI.RadCheckBox chkSaveVisioInNewFormat
        {
            get
            {
                return _chkSaveVisioInNewFormat;
            }

            set
            {
                _chkSaveVisioInNewFormat = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkLongPathOpen;

        private Telerik.WinControls.UI.RadCheckBox chkLongPathOpen
        {
            get
            {
                return _chkLongPathOpen;
            }

            set
            {
                _chkLongPathOpen = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtFDImportSeparator;

        private Telerik.WinControls.UI.RadTextBox txtFDImportSeparator
        {
            get
            {
                return _txtFDImportSeparator;
            }

            set
            {
                _txtFDImportSeparator = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblFDImportSeparator;

        private Telerik.WinControls.UI.RadLabel lblFDImportSeparator
        {
            get
            {
                return _lblFDImportSeparator;
            }

            set
            {
                _lblFDImportSeparator = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnOpenLogsLocation;

        private Telerik.WinControls.UI.RadButton btnOpenLogsLocation
        {
            get
            {
                return _btnOpenLogsLocation;
            }

            set
            {
                _btnOpenLogsLocation = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblLogLocation;

        private Telerik.WinControls.UI.RadLabel lblLogLocation
        {
            get
            {
                return _lblLogLocation;
            }

            set
            {
                _lblLogLocation = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbFileSizeMB;

        /// <summary>
        /// The file size unit buttons are exclusive only while they share one parent container.
        /// Reading more than one of them as checked means they have been split across containers.
        /// </summary>
        private Telerik.WinControls.UI.RadRadioButton rbFileSizeMB
        {
            get
            {
                return _rbFileSizeMB;
            }

            set
            {
                _rbFileSizeMB = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbFileSizeGB;

        private Telerik.WinControls.UI.RadRadioButton rbFileSizeGB
        {
            get
            {
                return _rbFileSizeGB;
            }

            set
            {
                _rbFileSizeGB = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbFileSizeKB;

        private Telerik.WinControls.UI.RadRadioButton rbFileSizeKB
        {
            get
            {
                return _rbFileSizeKB;
            }

            set
            {
                _rbFileSizeKB = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbFileSizeBytes;

        private Telerik.WinControls.UI.RadRadioButton rbFileSizeBytes
        {
            get
            {
                return _rbFileSizeBytes;
            }

            set
            {
                _rbFileSizeBytes = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _rpvpDocumentProperties;

        private Telerik.WinControls.UI.RadPageViewPage rpvpDocumentProperties
        {
            get
            {
                return _rpvpDocumentProperties;
            }

            set
            {
                _rpvpDocumentProperties = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkIncludeTemplatePath;

        private Telerik.WinControls.UI.RadCheckBox chkIncludeTemplatePath
        {
            get
            {
                return _chkIncludeTemplatePath;
            }

            set
            {
                _chkIncludeTemplatePath = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkIncludeTemplateName;

        private Telerik.WinControls.UI.RadCheckBox chkIncludeTemplateName
        {
            get
            {
                return _chkIncludeTemplateName;
            }

            set
            {
                _chkIncludeTemplateName = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkOwner;

        private Telerik.WinControls.UI.RadCheckBox chkOwner
        {
            get
            {
                return _chkOwner;
            }

            set
            {
                _chkOwner = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkEnforceMemoryCleanup;

        private Telerik.WinControls.UI.RadCheckBox chkEnforceMemoryCleanup
        {
            get
            {
                return _chkEnforceMemoryCleanup;
            }

            set
            {
                _chkEnforceMemoryCleanup = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkEnableFiltering;

        private Telerik.WinControls.UI.RadCheckBox chkEnableFiltering
        {
            get
            {
                return _chkEnableFiltering;
            }

            set
            {
                _chkEnableFiltering = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblMaxWaitTimeSeconds;

        private Telerik.WinControls.UI.RadLabel lblMaxWaitTimeSeconds
        {
            get
            {
                return _lblMaxWaitTimeSeconds;
            }

            set
            {
                _lblMaxWaitTimeSeconds = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtWaitToFinish;

        private Telerik.WinControls.UI.RadTextBox txtWaitToFinish
        {
            get
            {
                return _txtWaitToFinish;
            }

            set
            {
                _txtWaitToFinish = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblMaxWaitTime;

        private Telerik.WinControls.UI.RadLabel lblMaxWaitTime
        {
            get
            {
                return _lblMaxWaitTime;
            }

            set
            {
                _lblMaxWaitTime = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblImportSeparator2;

        private Telerik.WinControls.UI.RadLabel lblImportSeparator2
        {
            get
            {
                return _lblImportSeparator2;
            }

            set
            {
                _lblImportSeparator2 = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkInvalidXMLCharacters;

        private Telerik.WinControls.UI.RadCheckBox chkInvalidXMLCharacters
        {
            get
            {
                return _chkInvalidXMLCharacters;
            }

            set
            {
                _chkInvalidXMLCharacters = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbPBAlignRight;

        private Telerik.WinControls.UI.RadRadioButton rbPBAlignRight
        {
            get
            {
                return _rbPBAlignRight;
            }

            set
            {
                _rbPBAlignRight = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbPBAlignCenter;

        private Telerik.WinControls.UI.RadRadioButton rbPBAlignCenter
        {
            get
            {
                return _rbPBAlignCenter;
            }

            set
            {
                _rbPBAlignCenter = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbPBAlignLeft;

        private Telerik.WinControls.UI.RadRadioButton rbPBAlignLeft
        {
            get
            {
                return _rbPBAlignLeft;
            }

            set
            {
                _rbPBAlignLeft = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _rbFileSize;

        /// <summary>
        /// Despite the rb prefix, rbFileSize is a RadGroupBox, not a radio button. It has no
        /// checked state, so code looking for a selected unit must test the radio buttons, not this
        /// box.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox rbFileSize
        {
            get
            {
                return _rbFileSize;
            }

            set
            {
                _rbFileSize = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _rbPBAlign;

        /// <summary>
        /// rbPBAlign is a RadGroupBox, not a radio button, despite its prefix. The alignment choice
        /// is held by rbPBAlignLeft, rbPBAlignCenter and rbPBAlignRight.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox rbPBAlign
        {
            get
            {
                return _rbPBAlign;
            }

            set
            {
                _rbPBAlign = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblLanguage;

        private Telerik.WinControls.UI.RadLabel lblLanguage
        {
            get
            {
                return _lblLanguage;
            }

            set
            {
                _lblLanguage = value;
            }
        }

        private Telerik.WinControls.UI.RadDropDownList _ddlLanguage;

        /// <summary>
        /// When no entry is chosen, a RadDropDownList has SelectedIndex of -1 and SelectedItem of
        /// null. Code reading the language must allow for that state.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList ddlLanguage
        {
            get
            {
                return _ddlLanguage;
            }

            set
            {
                _ddlLanguage = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkShowScanningSummary;

        private Telerik.WinControls.UI.RadCheckBox chkShowScanningSummary
        {
            get
            {
                return _chkShowScanningSummary;
            }

            set
            {
                _chkShowScanningSummary = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkShowReplacementSummary;

        private Telerik.WinControls.UI.RadCheckBox chkShowReplacementSummary
        {
            get
            {
                return _chkShowReplacementSummary;
            }

            set
            {
                _chkShowReplacementSummary = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSkipEmptyHyperlinks;

        private Telerik.WinControls.UI.RadCheckBox chkSkipEmptyHyperlinks
        {
            get
            {
                return _chkSkipEmptyHyperlinks;
            }

            set
            {
                _chkSkipEmptyHyperlinks = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSkipPDFTextToDisplay;

        private Telerik.WinControls.UI.RadCheckBox chkSkipPDFTextToDisplay
        {
            get
            {
                return _chkSkipPDFTextToDisplay;
            }

            set
            {
                _chkSkipPDFTextToDisplay = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblMaxMemory;

        private Telerik.WinControls.UI.RadLabel lblMaxMemory
        {
            get
            {
                return _lblMaxMemory;
            }

            set
            {
                _lblMaxMemory = value;
            }
        }

        private Telerik.WinControls.UI.RadSpinEditor _txtMaxMemory;

        /// <summary>
        /// txtMaxMemory is a RadSpinEditor like txtNumberOfThreads. Its Value is numeric, so no
        /// text parsing is needed, unlike the RadTextBox settings.
        /// </summary>
        private Telerik.WinControls.UI.RadSpinEditor txtMaxMemory
        {
            get
            {
                return _txtMaxMemory;
            }

            set
            {
                _txtMaxMemory = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkUpdateReadFoldersStatus;

        private Telerik.WinControls.UI.RadCheckBox chkUpdateReadFoldersStatus
        {
            get
            {
                return _chkUpdateReadFoldersStatus;
            }

            set
            {
                _chkUpdateReadFoldersStatus = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox1;

        private Telerik.WinControls.UI.RadCheckBox RadCheckBox1
        {
            get
            {
                return _RadCheckBox1;
            }

            set
            {
                _RadCheckBox1 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel6;

        private Telerik.WinControls.UI.RadLabel RadLabel6
        {
            get
            {
                return _RadLabel6;
            }

            set
            {
                _RadLabel6 = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _RadCheckBox2;

        private Telerik.WinControls.UI.RadCheckBox RadCheckBox2
        {
            get
            {
                return _RadCheckBox2;
            }

            set
            {
                _RadCheckBox2 = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSkipOfflineDocuments;

        private Telerik.WinControls.UI.RadCheckBox chkSkipOfflineDocuments
        {
            get
            {
                return _chkSkipOfflineDocuments;
            }

            set
            {
                _chkSkipOfflineDocuments = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkContinueReplacements;

        private Telerik.WinControls.UI.RadCheckBox chkContinueReplacements
        {
            get
            {
                return _chkContinueReplacements;
            }

            set
            {
                _chkContinueReplacements = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkUltraFastScan;

        private Telerik.WinControls.UI.RadCheckBox chkUltraFastScan
        {
            get
            {
                return _chkUltraFastScan;
            }

            set
            {
                _chkUltraFastScan = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblFileSizeToSkip1;

        private Telerik.WinControls.UI.RadLabel lblFileSizeToSkip1
        {
            get
            {
                return _lblFileSizeToSkip1;
            }

            set
            {
                _lblFileSizeToSkip1 = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtFileSizeToSkip;

        /// <summary>
        /// txtFileSizeToSkip is free text like the other RadTextBox settings. An empty value parses
        /// to no number, so the reading code decides what a blank box means.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtFileSizeToSkip
        {
            get
            {
                return _txtFileSizeToSkip;
            }

            set
            {
                _txtFileSizeToSkip = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblFileSizeToSkip2;

        private Telerik.WinControls.UI.RadLabel lblFileSizeToSkip2
        {
            get
            {
                return _lblFileSizeToSkip2;
            }

            set
            {
                _lblFileSizeToSkip2 = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _rpvpDatabaseConfiguration;

        private Telerik.WinControls.UI.RadPageViewPage rpvpDatabaseConfiguration
        {
            get
            {
                return _rpvpDatabaseConfiguration;
            }

            set
            {
                _rpvpDatabaseConfiguration = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnDBWizard;

        private Telerik.WinControls.UI.RadButton btnDBWizard
        {
            get
            {
                return _btnDBWizard;
            }

            set
            {
                _btnDBWizard = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblDatabaseStatus;

        private Telerik.WinControls.UI.RadLabel lblDatabaseStatus
        {
            get
            {
                return _lblDatabaseStatus;
            }

            set
            {
                _lblDatabaseStatus = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _rpvpSharePointConfiguration;

        private Telerik.WinControls.UI.RadPageViewPage rpvpSharePointConfiguration
        {
            get
            {
                return _rpvpSharePointConfiguration;
            }

            set
            {
                _rpvpSharePointConfiguration = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtLongRunningProcessingTimeout;

        /// <summary>
        /// txtLongRunningProcessingTimeout holds text. Its value must be parsed before it can serve
        /// as a timeout, with blank input handled by the reading code.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtLongRunningProcessingTimeout
        {
            get
            {
                return _txtLongRunningProcessingTimeout;
            }

            set
            {
                _txtLongRunningProcessingTimeout = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkStopLongRunningProcessing;

        private Telerik.WinControls.UI.RadCheckBox chkStopLongRunningProcessing
        {
            get
            {
                return _chkStopLongRunningProcessing;
            }

            set
            {
                _chkStopLongRunningProcessing = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblProcessingTimeout;

        private Telerik.WinControls.UI.RadLabel lblProcessingTimeout
        {
            get
            {
                return _lblProcessingTimeout;
            }

            set
            {
                _lblProcessingTimeout = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSkipFilelinkChangeLonger255;

        private Telerik.WinControls.UI.RadCheckBox chkSkipFilelinkChangeLonger255
        {
            get
            {
                return _chkSkipFilelinkChangeLonger255;
            }

            set
            {
                _chkSkipFilelinkChangeLonger255 = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSPKeepContentApproval;

        private Telerik.WinControls.UI.RadCheckBox chkSPKeepContentApproval
        {
            get
            {
                return _chkSPKeepContentApproval;
            }

            set
            {
                _chkSPKeepContentApproval = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSPDisableForceCheckOut;

        private Telerik.WinControls.UI.RadCheckBox chkSPDisableForceCheckOut
        {
            get
            {
                return _chkSPDisableForceCheckOut;
            }

            set
            {
                _chkSPDisableForceCheckOut = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSPDisableMinorVersions;

        private Telerik.WinControls.UI.RadCheckBox chkSPDisableMinorVersions
        {
            get
            {
                return _chkSPDisableMinorVersions;
            }

            set
            {
                _chkSPDisableMinorVersions = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSPRequireVersioning;

        private Telerik.WinControls.UI.RadCheckBox chkSPRequireVersioning
        {
            get
            {
                return _chkSPRequireVersioning;
            }

            set
            {
                _chkSPRequireVersioning = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbPOST;

        /// <summary>
        /// rbPOST, rbGET and rbHEAD name HTTP request methods. HEAD returns headers without a body,
        /// so it moves the least data. GET returns the full body.
        /// </summary>
        private Telerik.WinControls.UI.RadRadioButton rbPOST
        {
            get
            {
                return _rbPOST;
            }

            set
            {
                _rbPOST = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbGET;

        private Telerik.WinControls.UI.RadRadioButton rbGET
        {
            get
            {
                return _rbGET;
            }

            set
            {
                _rbGET = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbHEAD;

        private Telerik.WinControls.UI.RadRadioButton rbHEAD
        {
            get
            {
                return _rbHEAD;
            }

            set
            {
                _rbHEAD = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _RadGroupBox6;

        private Telerik.WinControls.UI.RadGroupBox RadGroupBox6
        {
            get
            {
                return _RadGroupBox6;
            }

            set
            {
                _RadGroupBox6 = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSPLastAccessedDate;

        private Telerik.WinControls.UI.RadCheckBox chkSPLastAccessedDate
        {
            get
            {
                return _chkSPLastAccessedDate;
            }

            set
            {
                _chkSPLastAccessedDate = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSPLastModifiedDate;

        private Telerik.WinControls.UI.RadCheckBox chkSPLastModifiedDate
        {
            get
            {
                return _chkSPLastModifiedDate;
            }

            set
            {
                _chkSPLastModifiedDate = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkDocsAgeStats;

        private Telerik.WinControls.UI.RadCheckBox chkDocsAgeStats
        {
            get
            {
                return _chkDocsAgeStats;
            }

            set
            {
                _chkDocsAgeStats = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSPThrottlingOff;

        private Telerik.WinControls.UI.RadCheckBox chkSPThrottlingOff
        {
            get
            {
                return _chkSPThrottlingOff;
            }

            set
            {
                _chkSPThrottlingOff = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtSPThrottlingSleepTIme;

        private Telerik.WinControls.UI.RadTextBox txtSPThrottlingSleepTIme
        {
            get
            {
                return _txtSPThrottlingSleepTIme;
            }

            set
            {
                _txtSPThrottlingSleepTIme = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblThrottle2;

        private Telerik.WinControls.UI.RadLabel lblThrottle2
        {
            get
            {
                return _lblThrottle2;
            }

            set
            {
                _lblThrottle2 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblThrottle1;

        private Telerik.WinControls.UI.RadLabel lblThrottle1
        {
            get
            {
                return _lblThrottle1;
            }

            set
            {
                _lblThrottle1 = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSPAddRMFields;

        private Telerik.WinControls.UI.RadCheckBox chkSPAddRMFields
        {
            get
            {
                return _chkSPAddRMFields;
            }

            set
            {
                _chkSPAddRMFields = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSharePointNotification2;

        private Telerik.WinControls.UI.RadLabel lblSharePointNotification2
        {
            get
            {
                return _lblSharePointNotification2;
            }

            set
            {
                _lblSharePointNotification2 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSharePointNotification1;

        private Telerik.WinControls.UI.RadLabel lblSharePointNotification1
        {
            get
            {
                return _lblSharePointNotification1;
            }

            set
            {
                _lblSharePointNotification1 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel23;

        private Telerik.WinControls.UI.RadLabel RadLabel23
        {
            get
            {
                return _RadLabel23;
            }

            set
            {
                _RadLabel23 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel25;

        private Telerik.WinControls.UI.RadLabel RadLabel25
        {
            get
            {
                return _RadLabel25;
            }

            set
            {
                _RadLabel25 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel24;

        private Telerik.WinControls.UI.RadLabel RadLabel24
        {
            get
            {
                return _RadLabel24;
            }

            set
            {
                _RadLabel24 = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSPReplaceMagicCheckOut;

        private Telerik.WinControls.UI.RadCheckBox chkSPReplaceMagicCheckOut
        {
            get
            {
                return _chkSPReplaceMagicCheckOut;
            }

            set
            {
                _chkSPReplaceMagicCheckOut = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSPEnforceCheckIn;

        private Telerik.WinControls.UI.RadCheckBox chkSPEnforceCheckIn
        {
            get
            {
                return _chkSPEnforceCheckIn;
            }

            set
            {
                _chkSPEnforceCheckIn = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSPQueryRowCountDescription;

        private Telerik.WinControls.UI.RadLabel lblSPQueryRowCountDescription
        {
            get
            {
                return _lblSPQueryRowCountDescription;
            }

            set
            {
                _lblSPQueryRowCountDescription = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtSPQueryRowCount;

        /// <summary>
        /// txtSPQueryRowCount holds text, so a row count read from it must be parsed and checked
        /// for zero or negative values before use.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtSPQueryRowCount
        {
            get
            {
                return _txtSPQueryRowCount;
            }

            set
            {
                _txtSPQueryRowCount = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblQueryRowCount;

        private Telerik.WinControls.UI.RadLabel lblQueryRowCount
        {
            get
            {
                return _lblQueryRowCount;
            }

            set
            {
                _lblQueryRowCount = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel27;

        private Telerik.WinControls.UI.RadLabel RadLabel27
        {
            get
            {
                return _RadLabel27;
            }

            set
            {
                _RadLabel27 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel26;

        private Telerik.WinControls.UI.RadLabel RadLabel26
        {
            get
            {
                return _RadLabel26;
            }

            set
            {
                _RadLabel26 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel29;

        private Telerik.WinControls.UI.RadLabel RadLabel29
        {
            get
            {
                return _RadLabel29;
            }

            set
            {
                _RadLabel29 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel28;

        private Telerik.WinControls.UI.RadLabel RadLabel28
        {
            get
            {
                return _RadLabel28;
            }

            set
            {
                _RadLabel28 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblRereadConfiguration;

        private Telerik.WinControls.UI.RadLabel lblRereadConfiguration
        {
            get
            {
                return _lblRereadConfiguration;
            }

            set
            {
                _lblRereadConfiguration = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtRereadConfigurationDocuments;

        /// <summary>
        /// txtRereadConfigurationDocuments holds text. A count read from it needs the same parsing
        /// and range checks as the other numeric text boxes.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtRereadConfigurationDocuments
        {
            get
            {
                return _txtRereadConfigurationDocuments;
            }

            set
            {
                _txtRereadConfigurationDocuments = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkRereadConfiguration;

        private Telerik.WinControls.UI.RadCheckBox chkRereadConfiguration
        {
            get
            {
                return _chkRereadConfiguration;
            }

            set
            {
                _chkRereadConfiguration = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkShowWindowsShortcutsInHyperlinksTab;

        private Telerik.WinControls.UI.RadCheckBox chkShowWindowsShortcutsInHyperlinksTab
        {
            get
            {
                return _chkShowWindowsShortcutsInHyperlinksTab;
            }

            set
            {
                _chkShowWindowsShortcutsInHyperlinksTab = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _groupVersioning;

        private Telerik.WinControls.UI.RadGroupBox groupVersioning
        {
            get
            {
                return _groupVersioning;
            }

            set
            {
                _groupVersioning = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbMajorVersion;

        /// <summary>
        /// rbMajorVersion, rbMinorVersion and rbKeepVersion are meant to be read as one choice.
        /// Exclusivity holds only if all three share the same parent, such as groupVersioning.
        /// </summary>
        private Telerik.WinControls.UI.RadRadioButton rbMajorVersion
        {
            get
            {
                return _rbMajorVersion;
            }

            set
            {
                _rbMajorVersion = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbMinorVersion;

        private Telerik.WinControls.UI.RadRadioButton rbMinorVersion
        {
            get
            {
                return _rbMinorVersion;
            }

            set
            {
                _rbMinorVersion = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbKeepVersion;

        private Telerik.WinControls.UI.RadRadioButton rbKeepVersion
        {
            get
            {
                return _rbKeepVersion;
            }

            set
            {
                _rbKeepVersion = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSPAllSharePointLibraries;

        private Telerik.WinControls.UI.RadCheckBox chkSPAllSharePointLibraries
        {
            get
            {
                return _chkSPAllSharePointLibraries;
            }

            set
            {
                _chkSPAllSharePointLibraries = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSPKeepPublishStatus;

        private Telerik.WinControls.UI.RadCheckBox chkSPKeepPublishStatus
        {
            get
            {
                return _chkSPKeepPublishStatus;
            }

            set
            {
                _chkSPKeepPublishStatus = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel30;

        private Telerik.WinControls.UI.RadLabel RadLabel30
        {
            get
            {
                return _RadLabel30;
            }

            set
            {
                _RadLabel30 = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _rbProcessingTime;

        /// <summary>
        /// rbProcessingTime is a RadGroupBox, not a radio button, despite its prefix. The chosen
        /// unit is held by the three rbDashboardTime radio buttons.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox rbProcessingTime
        {
            get
            {
                return _rbProcessingTime;
            }

            set
            {
                _rbProcessingTime = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbDashboardTimeSeconds;

        private Telerik.WinControls.UI.RadRadioButton rbDashboardTimeSeconds
        {
            get
            {
                return _rbDashboardTimeSeconds;
            }

            set
            {
                _rbDashboardTimeSeconds = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbDashboardTimeMinutes;

        private Telerik.WinControls.UI.RadRadioButton rbDashboardTimeMinutes
        {
            get
            {
                return _rbDashboardTimeMinutes;
            }

            set
            {
                _rbDashboardTimeMinutes = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbDashboardTimeHours;

        private Telerik.WinControls.UI.RadRadioButton rbDashboardTimeHours
        {
            get
            {
                return _rbDashboardTimeHours;
            }

            set
            {
                _rbDashboardTimeHours = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtPasswword;

        private Telerik.WinControls.UI.RadTextBox txtPasswword
        {
            get
            {
                return _txtPasswword;
            }

            set
            {
                _txtPasswword = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtDB;

        private Telerik.WinControls.UI.RadTextBox txtDB
        {
            get
            {
                return _txtDB;
            }

            set
            {
                _txtDB = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _RadButton1;

        private Telerik.WinControls.UI.RadButton RadButton1
        {
            get
            {
                return _RadButton1;
            }

            set
            {
                _RadButton1 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblReadFoldersRefresh2;

        private Telerik.WinControls.UI.RadLabel lblReadFoldersRefresh2
        {
            get
            {
                return _lblReadFoldersRefresh2;
            }

            set
            {
                _lblReadFoldersRefresh2 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblReadFoldersRefresh1;

        private Telerik.WinControls.UI.RadLabel lblReadFoldersRefresh1
        {
            get
            {
                return _lblReadFoldersRefresh1;
            }

            set
            {
                _lblReadFoldersRefresh1 = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtReadFoldersRefresh;

        /// <summary>
        /// txtReadFoldersRefresh is free text, so a refresh interval read from it must be parsed. A
        /// zero or negative result has to be handled where it is used.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtReadFoldersRefresh
        {
            get
            {
                return _txtReadFoldersRefresh;
            }

            set
            {
                _txtReadFoldersRefresh = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _RadButton2;

        private Telerik.WinControls.UI.RadButton RadButton2
        {
            get
            {
                return _RadButton2;
            }

            set
            {
                _RadButton2 = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _rpvpNotificationSystem;

        private Telerik.WinControls.UI.RadPageViewPage rpvpNotificationSystem
        {
            get
            {
                return _rpvpNotificationSystem;
            }

            set
            {
                _rpvpNotificationSystem = value;
            }
        }

        private Telerik.WinControls.UI.RadGridView _gridMails;

        /// <summary>
        /// This grid is a RadGridView, so its rows may include new or empty entries added through
        /// the grid. Code walking the rows should skip rows whose cells are empty or null.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView gridMails
        {
            get
            {
                return _gridMails;
            }

            set
            {
                _gridMails = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnDeleteMail;

        private Telerik.WinControls.UI.RadButton btnDeleteMail
        {
            get
            {
                return _btnDeleteMail;
            }

            set
            {
                _btnDeleteMail = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnAddMail;

        private Telerik.WinControls.UI.RadButton btnAddMail
        {
            get
            {
                return _btnAddMail;
            }

            set
            {
                _btnAddMail = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnMailTest;

        private Telerik.WinControls.UI.RadButton btnMailTest
        {
            get
            {
                return _btnMailTest;
            }

            set
            {
                _btnMailTest = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtPopPort;

        /// <summary>
        /// The same 0 to 65535 range applies to this port. Being a RadTextBox, it can hold text
        /// outside that range.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtPopPort
        {
            get
            {
                return _txtPopPort;
            }

            set
            {
                _txtPopPort = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblMailPassword;

        private Telerik.WinControls.UI.RadLabel lblMailPassword
        {
            get
            {
                return _lblMailPassword;
            }

            set
            {
                _lblMailPassword = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblPopPort;

        private Telerik.WinControls.UI.RadLabel lblPopPort
        {
            get
            {
                return _lblPopPort;
            }

            set
            {
                _lblPopPort = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtMailPassword;

        private Telerik.WinControls.UI.RadTextBox txtMailPassword
        {
            get
            {
                return _txtMailPassword;
            }

            set
            {
                _txtMailPassword = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtMailAccount;

        private Telerik.WinControls.UI.RadTextBox txtMailAccount
        {
            get
            {
                return _txtMailAccount;
            }

            set
            {
                _txtMailAccount = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblMailAccount;

        private Telerik.WinControls.UI.RadLabel lblMailAccount
        {
            get
            {
                return _lblMailAccount;
            }

            set
            {
                _lblMailAccount = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtSMTPPort;

        /// <summary>
        /// A port typed here must parse to a whole number from 0 to 65535 to name a TCP port. For
        /// example, "25" is valid, while "70000" or "" is not.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtSMTPPort
        {
            get
            {
                return _txtSMTPPort;
            }

            set
            {
                _txtSMTPPort = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSMTPPort;

        private Telerik.WinControls.UI.RadLabel lblSMTPPort
        {
            get
            {
                return _lblSMTPPort;
            }

            set
            {
                _lblSMTPPort = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtMailServer;

        private Telerik.WinControls.UI.RadTextBox txtMailServer
        {
            get
            {
                return _txtMailServer;
            }

            set
            {
                _txtMailServer = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblMailServer;

        private Telerik.WinControls.UI.RadLabel lblMailServer
        {
            get
            {
                return _lblMailServer;
            }

            set
            {
                _lblMailServer = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblMaxTimeSeconds;

        private Telerik.WinControls.UI.RadLabel lblMaxTimeSeconds
        {
            get
            {
                return _lblMaxTimeSeconds;
            }

            set
            {
                _lblMaxTimeSeconds = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtMaxDocumentProcessingTime;

        /// <summary>
        /// txtMaxDocumentProcessingTime is free text, so a time limit read from it must be parsed.
        /// Blank or non-numeric input has to be handled where it is read.
        /// </summary>
        private Telerik.WinControls.UI.RadTextBox txtMaxDocumentProcessingTime
        {
            get
            {
                return _txtMaxDocumentProcessingTime;
            }

            set
            {
                _txtMaxDocumentProcessingTime = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblMaximumProcessingTime;

        private Telerik.WinControls.UI.RadLabel lblMaximumProcessingTime
        {
            get
            {
                return _lblMaximumProcessingTime;
            }

            set
            {
                _lblMaximumProcessingTime = value;
            }
        }

        /// <summary>
        /// These fields have no initializer. ImportFile starts null, and InitialLoad,
        /// boolPrerequisite and boolSaveFailed start false until something sets them.
        /// </summary>
        private string ImportFile;
        private bool InitialLoad;

        /// <summary>
        /// Neither form reference has an initializer, so both start null. Check them before calling
        /// into either form.
        /// </summary>
        private frmDBWizard m_frmDBWizard;
        private FrmSharePointBrowser m_frmSharepoint;
        private bool boolPrerequisite;
        private bool boolSaveFailed;
    }
}
