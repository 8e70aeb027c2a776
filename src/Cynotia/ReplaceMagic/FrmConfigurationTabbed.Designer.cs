using System;

namespace Cynotia.ReplaceMagic {
    public partial class FrmConfigurationTabbed : Telerik.WinControls.UI.RadForm {
        internal virtual Telerik.WinControls.UI.RadPageView rpvConfiguration {
            get => _rpvConfiguration;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _rpvConfiguration = value;
        }

        internal virtual Telerik.WinControls.UI.RadPageViewPage rpvpConfiguration {
            get => _rpvpConfiguration;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _rpvpConfiguration = value;
        }

        internal virtual Telerik.WinControls.UI.RadPageViewPage rpvpProcessing {
            get => _rpvpProcessing;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _rpvpProcessing = value;
        }

        internal virtual Telerik.WinControls.UI.RadPageViewPage rpvpSecurity {
            get => _rpvpSecurity;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _rpvpSecurity = value;
        }

        internal virtual Telerik.WinControls.UI.RadPageViewPage rpvpExports {
            get => _rpvpExports;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _rpvpExports = value;
        }

        internal virtual Telerik.WinControls.UI.RadPageViewPage rpvpLogs {
            get => _rpvpLogs;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _rpvpLogs = value;
        }

        internal virtual Telerik.WinControls.UI.RadButton btnSave {
            get => _btnSave;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                EventHandler value1 = new EventHandler(btnSave_Click);
                if (_btnSave != null) {
                    _btnSave.Click -= value1;
                }

                _btnSave = value;
                if (_btnSave != null) {
                    _btnSave.Click += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnCancel {
            get => _btnCancel;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                EventHandler value1 = new EventHandler(btnClose_Click);
                if (_btnCancel != null) {
                    _btnCancel.Click -= value1;
                }

                _btnCancel = value;
                if (_btnCancel != null) {
                    _btnCancel.Click += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSuppressWarnings {
            get => _chkSuppressWarnings;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkSuppressWarnings_CheckStateChanged);
                if (_chkSuppressWarnings != null) {
                    _chkSuppressWarnings.ToggleStateChanged -= value1;
                }

                _chkSuppressWarnings = value;
                if (_chkSuppressWarnings != null) {
                    _chkSuppressWarnings.ToggleStateChanged += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtImportSeparator {
            get => _txtImportSeparator;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                EventHandler value1 = new EventHandler(txtImportSeparator_Leave);
                if (_txtImportSeparator != null) {
                    _txtImportSeparator.Leave -= value1;
                }

                _txtImportSeparator = value;
                if (_txtImportSeparator != null) {
                    _txtImportSeparator.Leave += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblImportSeparator1 {
            get => _lblImportSeparator1;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblImportSeparator1 = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblURLCheckSleep2 {
            get => _lblURLCheckSleep2;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblURLCheckSleep2 = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtURLCheckSleep {
            get => _txtURLCheckSleep;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                EventHandler value1 = new EventHandler(txtCheckURLSleep_Leave);
                if (_txtURLCheckSleep != null) {
                    _txtURLCheckSleep.Leave -= value1;
                }

                _txtURLCheckSleep = value;
                if (_txtURLCheckSleep != null) {
                    _txtURLCheckSleep.Leave += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblURLCheckSleep1 {
            get => _lblURLCheckSleep1;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblURLCheckSleep1 = value;
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLastModificationDate {
            get => _chkLastModificationDate;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _chkLastModificationDate = value;
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkCheckBrokenLinks {
            get => _chkCheckBrokenLinks;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkCheckBrokenLinks_Click);
                if (_chkCheckBrokenLinks != null) {
                    _chkCheckBrokenLinks.ToggleStateChanged -= value1;
                }

                _chkCheckBrokenLinks = value;
                if (_chkCheckBrokenLinks != null) {
                    _chkCheckBrokenLinks.ToggleStateChanged += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkCheckNewLinkExist {
            get => _chkCheckNewLinkExist;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _chkCheckNewLinkExist = value;
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkAutoConvert {
            get => _chkAutoConvert;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _chkAutoConvert = value;
        }

        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox3 {
            get => _RadGroupBox3;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _RadGroupBox3 = value;
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton rbURLTypeHTTP {
            get => _rbURLTypeHTTP;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _rbURLTypeHTTP = value;
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton rbURLTypeXML {
            get => _rbURLTypeXML;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _rbURLTypeXML = value;
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkHyperlinkExists {
            get => _chkHyperlinkExists;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkHyperlinkExists_CheckStateChanged);
                if (_chkHyperlinkExists != null) {
                    _chkHyperlinkExists.ToggleStateChanged -= value1;
                }

                _chkHyperlinkExists = value;
                if (_chkHyperlinkExists != null) {
                    _chkHyperlinkExists.ToggleStateChanged += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSkipTempFiles {
            get => _chkSkipTempFiles;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkSkipTempFiles_CheckStateChanged);
                if (_chkSkipTempFiles != null) {
                    _chkSkipTempFiles.ToggleStateChanged -= value1;
                }

                _chkSkipTempFiles = value;
                if (_chkSkipTempFiles != null) {
                    _chkSkipTempFiles.ToggleStateChanged += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkChangeReadOnlyDocuments {
            get => _chkChangeReadOnlyDocuments;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _chkChangeReadOnlyDocuments = value;
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkRemoveExcelSharing {
            get => _chkRemoveExcelSharing;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkRemoveExcelSharing_CheckStateChanged);
                if (_chkRemoveExcelSharing != null) {
                    _chkRemoveExcelSharing.ToggleStateChanged -= value1;
                }

                _chkRemoveExcelSharing = value;
                if (_chkRemoveExcelSharing != null) {
                    _chkRemoveExcelSharing.ToggleStateChanged += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkMultiplePasswords {
            get => _chkMultiplePasswords;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkMultiplePasswords_CheckStateChanged);
                if (_chkMultiplePasswords != null) {
                    _chkMultiplePasswords.ToggleStateChanged -= value1;
                }

                _chkMultiplePasswords = value;
                if (_chkMultiplePasswords != null) {
                    _chkMultiplePasswords.ToggleStateChanged += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnPasswordsImport {
            get => _btnPasswordsImport;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                EventHandler value1 = new EventHandler(btnPasswordsImport_Click);
                if (_btnPasswordsImport != null) {
                    _btnPasswordsImport.Click -= value1;
                }

                _btnPasswordsImport = value;
                if (_btnPasswordsImport != null) {
                    _btnPasswordsImport.Click += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtPasswordUnprotect {
            get => _txtPasswordUnprotect;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                EventHandler value1 = new EventHandler(txtPasswordUnprotect_Enter);
                if (_txtPasswordUnprotect != null) {
                    _txtPasswordUnprotect.Enter -= value1;
                }

                _txtPasswordUnprotect = value;
                if (_txtPasswordUnprotect != null) {
                    _txtPasswordUnprotect.Enter += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtPasswordOpen {
            get => _txtPasswordOpen;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                EventHandler value1 = new EventHandler(txtPasswordOpen_Enter);
                if (_txtPasswordOpen != null) {
                    _txtPasswordOpen.Enter -= value1;
                }

                _txtPasswordOpen = value;
                if (_txtPasswordOpen != null) {
                    _txtPasswordOpen.Enter += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblPasswordsFile {
            get => _lblPasswordsFile;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblPasswordsFile = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel13 {
            get => _RadLabel13;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _RadLabel13 = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel14 {
            get => _RadLabel14;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _RadLabel14 = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtLogsLocation {
            get => _txtLogsLocation;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _txtLogsLocation = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblLogsLocation {
            get => _lblLogsLocation;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblLogsLocation = value;
        }

        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox2 {
            get => _RadGroupBox2;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _RadGroupBox2 = value;
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton rbExtraLogTypeCSV {
            get => _rbExtraLogTypeCSV;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _rbExtraLogTypeCSV = value;
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton rbExtraLogTypeRTF {
            get => _rbExtraLogTypeRTF;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(rbExtraLogTypeRTF_ToggleStateChanged);
                if (_rbExtraLogTypeRTF != null) {
                    _rbExtraLogTypeRTF.ToggleStateChanged -= value1;
                }

                _rbExtraLogTypeRTF = value;
                if (_rbExtraLogTypeRTF != null) {
                    _rbExtraLogTypeRTF.ToggleStateChanged += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkExtraLogInfo {
            get => _chkExtraLogInfo;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkExtraLogInfo_ToggleStateChanged);
                if (_chkExtraLogInfo != null) {
                    _chkExtraLogInfo.ToggleStateChanged -= value1;
                }

                _chkExtraLogInfo = value;
                if (_chkExtraLogInfo != null) {
                    _chkExtraLogInfo.ToggleStateChanged += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkCreateLogFile {
            get => _chkCreateLogFile;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkCreateLogFile_ToggleStateChanged);
                if (_chkCreateLogFile != null) {
                    _chkCreateLogFile.ToggleStateChanged -= value1;
                }

                _chkCreateLogFile = value;
                if (_chkCreateLogFile != null) {
                    _chkCreateLogFile.ToggleStateChanged += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkEventLog {
            get => _chkEventLog;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(chkEventLog_CheckStateChanged);
                if (_chkEventLog != null) {
                    _chkEventLog.ToggleStateChanged -= value1;
                }

                _chkEventLog = value;
                if (_chkEventLog != null) {
                    _chkEventLog.ToggleStateChanged += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel16 {
            get => _RadLabel16;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _RadLabel16 = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtAutoPauseDuration {
            get => _txtAutoPauseDuration;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _txtAutoPauseDuration = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel15 {
            get => _RadLabel15;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _RadLabel15 = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtAutoPauseAfter {
            get => _txtAutoPauseAfter;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                EventHandler value1 = new EventHandler(txtAutoPauseAfter_Leave);
                if (_txtAutoPauseAfter != null) {
                    _txtAutoPauseAfter.Leave -= value1;
                }

                _txtAutoPauseAfter = value;
                if (_txtAutoPauseAfter != null) {
                    _txtAutoPauseAfter.Leave += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel8 {
            get => _RadLabel8;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _RadLabel8 = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel9 {
            get => _RadLabel9;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _RadLabel9 = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtPushExport {
            get => _txtPushExport;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                EventHandler value1 = new EventHandler(txtPushExport_Leave);
                if (_txtPushExport != null) {
                    _txtPushExport.Leave -= value1;
                }

                _txtPushExport = value;
                if (_txtPushExport != null) {
                    _txtPushExport.Leave += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel10 {
            get => _RadLabel10;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _RadLabel10 = value;
        }

        internal virtual Telerik.WinControls.UI.RadGroupBox RadGroupBox1 {
            get => _RadGroupBox1;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _RadGroupBox1 = value;
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton rbFileTypeExportUnicode {
            get => _rbFileTypeExportUnicode;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(rbFileTypeExportRTF_ToggleStateChanged);
                if (_rbFileTypeExportUnicode != null) {
                    _rbFileTypeExportUnicode.ToggleStateChanged -= value1;
                }

                _rbFileTypeExportUnicode = value;
                if (_rbFileTypeExportUnicode != null) {
                    _rbFileTypeExportUnicode.ToggleStateChanged += value1;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton rbFileTypeExportASCII {
            get => _rbFileTypeExportASCII;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler value1 = new Telerik.WinControls.UI.StateChangedEventHandler(rbFileTypeExportASCII_ToggleStateChanged);
                if (_rbFileTypeExportASCII != null) {
                    _rbFileTypeExportASCII.ToggleStateChanged -= value1;
                }

                _rbFileTypeExportASCII = value;
                if (_rbFileTypeExportASCII != null) {
                    _rbFileTypeExportASCII.ToggleStateChanged += value1;
                }
            }
        }

        internal virtual global::System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1 {
            get => _FolderBrowserDialog1;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _FolderBrowserDialog1 = value;
        }
    }
}
