/*
 * Holds part of a Telerik configuration form. Designer-style control properties here re-attach
 * event handlers whenever a new control is assigned. The handlers force options off when the
 * license product ID isn't "NRM", and keep the Extra Log Info and Create Log File boxes consistent
 * with each other. Some warnings are skipped while InitialLoad is true. Save normalises the
 * auto-pause fields, calls WriteData, and can import a passwords list. Several handlers set a
 * control's ToggleState from inside its own state-change handler, so each one is written so that a
 * second pass through it ends quietly.
 */
namespace Cynotia.ReplaceMagic {
    public partial class FrmConfigurationTabbed : Telerik.WinControls.UI.RadForm {
        /// <summary>
        /// The setter moves the ToggleStateChanged subscription from the old control to the new
        /// one, so reassigning the property never leaves the handler attached twice or still
        /// attached to a control that was replaced. The Synchronized attribute makes the setter
        /// lock on the form instance while it runs.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox chkSPAllSharePointLibraries {
            get => _chkSPAllSharePointLibraries;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                // Removal with -= matches by target and method, so a delegate built here detaches
                // the handler that an earlier call to this setter attached.
                Telerik.WinControls.UI.StateChangedEventHandler obj = chkSPAllSharePointLibraries_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkSPAllSharePointLibraries;
                // When no control was held before, there is nothing to detach.
                if (temp != null) {
                    temp.ToggleStateChanged -= obj;
                }

                _chkSPAllSharePointLibraries = value;
                // The handler is attached to whatever the field now holds; assigning null leaves
                // the handler detached from every control.
                temp = _chkSPAllSharePointLibraries;
                if (temp != null) {
                    temp.ToggleStateChanged += obj;
                }
            }
        }

        /// <summary>
        /// Same detach-then-attach pattern, wired to chkKeepPublishedStatus_ToggleStateChanged,
        /// whose name differs from the property's name.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadCheckBox chkSPKeepPublishStatus {
            get => _chkSPKeepPublishStatus;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler obj = chkKeepPublishedStatus_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkSPKeepPublishStatus;
                if (temp != null) {
                    temp.ToggleStateChanged -= obj;
                }

                _chkSPKeepPublishStatus = value;
                temp = _chkSPKeepPublishStatus;
                if (temp != null) {
                    temp.ToggleStateChanged += obj;
                }
            }
        }

        /// <summary>
        /// Plain property: storing a label needs no event wiring.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadLabel RadLabel30 {
            get => _RadLabel30;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _RadLabel30 = value;
        }

        internal virtual Telerik.WinControls.UI.RadGroupBox rbProcessingTime {
            get => _rbProcessingTime;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _rbProcessingTime = value;
        }

        /// <summary>
        /// Each of the three time-unit radio buttons gets its own ToggleStateChanged handler
        /// through the same detach-then-attach setter.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadRadioButton rbDashboardTimeSeconds {
            get => _rbDashboardTimeSeconds;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler obj = rbDashboardTimeSeconds_ToggleStateChanged;
                var temp = _rbDashboardTimeSeconds;
                if (temp != null) {
                    temp.ToggleStateChanged -= obj;
                }

                _rbDashboardTimeSeconds = value;
                temp = _rbDashboardTimeSeconds;
                if (temp != null) {
                    temp.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton rbDashboardTimeMinutes {
            get => _rbDashboardTimeMinutes;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler obj = rbDashboardTimeMinutes_ToggleStateChanged;
                var temp = _rbDashboardTimeMinutes;
                if (temp != null) {
                    temp.ToggleStateChanged -= obj;
                }

                _rbDashboardTimeMinutes = value;
                temp = _rbDashboardTimeMinutes;
                if (temp != null) {
                    temp.ToggleStateChanged += obj;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton rbDashboardTimeHours {
            get => _rbDashboardTimeHours;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                Telerik.WinControls.UI.StateChangedEventHandler obj = rbDashboardTimeHours_ToggleStateChanged;
                var temp = _rbDashboardTimeHours;
                if (temp != null) {
                    temp.ToggleStateChanged -= obj;
                }

                _rbDashboardTimeHours = value;
                temp = _rbDashboardTimeHours;
                if (temp != null) {
                    temp.ToggleStateChanged += obj;
                }
            }
        }

        /// <summary>
        /// Plain setter with no handler; the name is kept exactly as spelled, since other code
        /// refers to it by this name.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadTextBox txtPasswword {
            get => _txtPasswword;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _txtPasswword = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtDB {
            get => _txtDB;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _txtDB = value;
        }

        /// <summary>
        /// Same pattern, but the setter wires the Click event rather than ToggleStateChanged.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadButton RadButton1 {
            get => _RadButton1;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler obj = RadButton1_Click;
                var temp = _RadButton1;
                if (temp != null) {
                    temp.Click -= obj;
                }

                _RadButton1 = value;
                temp = _RadButton1;
                if (temp != null) {
                    temp.Click += obj;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblReadFoldersRefresh2 {
            get => _lblReadFoldersRefresh2;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblReadFoldersRefresh2 = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblReadFoldersRefresh1 {
            get => _lblReadFoldersRefresh1;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblReadFoldersRefresh1 = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtReadFoldersRefresh {
            get => _txtReadFoldersRefresh;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _txtReadFoldersRefresh = value;
        }

        /// <summary>
        /// Click is wired to RadButton2_Click the same way as for RadButton1.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadButton RadButton2 {
            get => _RadButton2;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler obj = RadButton2_Click;
                var temp = _RadButton2;
                if (temp != null) {
                    temp.Click -= obj;
                }

                _RadButton2 = value;
                temp = _RadButton2;
                if (temp != null) {
                    temp.Click += obj;
                }
            }
        }

        internal virtual Telerik.WinControls.UI.RadPageViewPage rpvpNotificationSystem {
            get => _rpvpNotificationSystem;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _rpvpNotificationSystem = value;
        }

        internal virtual Telerik.WinControls.UI.RadGridView gridMails {
            get => _gridMails;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _gridMails = value;
        }

        /// <summary>
        /// Unlike RadButton1 and RadButton2, this setter and the two button setters after it attach
        /// no Click handler.
        /// </summary>
        internal virtual Telerik.WinControls.UI.RadButton btnDeleteMail {
            get => _btnDeleteMail;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _btnDeleteMail = value;
        }

        internal virtual Telerik.WinControls.UI.RadButton btnAddMail {
            get => _btnAddMail;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _btnAddMail = value;
        }

        internal virtual Telerik.WinControls.UI.RadButton btnMailTest {
            get => _btnMailTest;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _btnMailTest = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtPopPort {
            get => _txtPopPort;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _txtPopPort = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblMailPassword {
            get => _lblMailPassword;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblMailPassword = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblPopPort {
            get => _lblPopPort;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblPopPort = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtMailPassword {
            get => _txtMailPassword;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _txtMailPassword = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtMailAccount {
            get => _txtMailAccount;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _txtMailAccount = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblMailAccount {
            get => _lblMailAccount;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblMailAccount = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtSMTPPort {
            get => _txtSMTPPort;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _txtSMTPPort = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblSMTPPort {
            get => _lblSMTPPort;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblSMTPPort = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtMailServer {
            get => _txtMailServer;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _txtMailServer = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblMailServer {
            get => _lblMailServer;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblMailServer = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblMaxTimeSeconds {
            get => _lblMaxTimeSeconds;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblMaxTimeSeconds = value;
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtMaxDocumentProcessingTime {
            get => _txtMaxDocumentProcessingTime;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _txtMaxDocumentProcessingTime = value;
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblMaximumProcessingTime {
            get => _lblMaximumProcessingTime;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lblMaximumProcessingTime = value;
        }

        /// <summary>
        /// The static constructor runs once per process, before the first instance is built or any
        /// static member is used. It sets the Telerik type resolver to resolve types in the current
        /// assembly.
        /// </summary>
        static FrmConfigurationTabbed() {
            Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        /// <summary>
        /// Without the "NRM" product ID, the handler shows the edition message and returns before
        /// the import dialog opens.
        /// </summary>
        private void btnPasswordsImport_Click(object sender, System.EventArgs e) {
            if (MMain.LicenseProductID != "NRM") {
                _ = Microsoft.VisualBasic.Interaction.MsgBox("Import passwords option is available only in Professional edition!", Microsoft.VisualBasic.MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                return;
            }

            // Opens the shared default instance of the import form modally, so this form waits
            // until the dialog is closed.
            My.MyProject.Forms.FrmPasswordsImport.ShowDialog();
        }

        /// <summary>
        /// Handles Click, not a state change. The message appears only when the box reads On, but
        /// the box is forced Off in both cases. Clicking an Off box under another license therefore
        /// still leaves it Off, with no message.
        /// </summary>
        private void chkCheckBrokenLinks_Click(object sender, System.EventArgs e) {
            if (MMain.LicenseProductID != "NRM") {
                if (chkCheckBrokenLinks.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                    _ = Microsoft.VisualBasic.Interaction.MsgBox("Check documents for broken links option is available only in Professional edition!", Microsoft.VisualBasic.MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                chkCheckBrokenLinks.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// Keeps the rule that Extra Log Info needs Create Log File. Turning Create Log File Off
        /// while Extra Log Info is On shows a message and turns it back On. If that assignment
        /// raises this event again, the box is On by then, so the condition fails and nothing
        /// repeats.
        /// </summary>
        private void chkCreateLogFile_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            if (chkCreateLogFile.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off && chkExtraLogInfo.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                _ = Microsoft.VisualBasic.Interaction.MsgBox("To enable Extra Log Info option Create Log File has to be selected!", Microsoft.VisualBasic.MsgBoxStyle.Information, "ReplaceMagic- Dependency Information");
                chkCreateLogFile.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }

        /// <summary>
        /// If forcing the box Off raises this event again, the second pass sees Off and shows no
        /// message. Trace: user sets On, message shown, set Off, handler runs again, no message,
        /// box stays Off.
        /// </summary>
        private void chkEventLog_CheckStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            if (MMain.LicenseProductID != "NRM") {
                if (chkEventLog.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                    _ = Microsoft.VisualBasic.Interaction.MsgBox("Create Windows Event Log entries option is available only in Professional edition!", Microsoft.VisualBasic.MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                chkEventLog.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// Only the On state needs checking, because turning Extra Log Info Off never breaks the
        /// rule that it depends on Create Log File. Together with
        /// chkCreateLogFile_ToggleStateChanged, this keeps Extra Log Info On only while Create Log
        /// File is On.
        /// </summary>
        private void chkExtraLogInfo_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            switch (chkExtraLogInfo.ToggleState) {
                case Telerik.WinControls.Enumerations.ToggleState.On: {
                        if (chkCreateLogFile.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off) {
                            _ = Microsoft.VisualBasic.Interaction.MsgBox("To enable Extra Log Info option Create Log File has to be selected!", Microsoft.VisualBasic.MsgBoxStyle.Information, "ReplaceMagic- Dependancy Information");
                            chkExtraLogInfo.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Without "NRM", the box is forced Off and the handler returns, so the performance warning
        /// below can only appear under the "NRM" license.
        /// </summary>
        private void chkHyperlinkExists_CheckStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            if (MMain.LicenseProductID != "NRM") {
                if (chkHyperlinkExists.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                    _ = Microsoft.VisualBasic.Interaction.MsgBox("Check does hyperlink exist option is available only in Professional edition!", Microsoft.VisualBasic.MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                chkHyperlinkExists.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                return;
            } else if (!InitialLoad && chkHyperlinkExists.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                _ = Microsoft.VisualBasic.Interaction.MsgBox("\"Check does hyperlink exist\" will cause performance degradation as each URL has to be checked over Internet/Intranet!\r\n\r\nIf links are behind password protected site logon popup might appear stopping processing of ReplaceMagic!\r\n\r\nOptions are:\r\n1). Before processing documents login to the site where you expect to find links (probably SharePoint)\r\n2). In first logon popup appearing enter user credentials\r\n3). Manually close logon popup (bad idea as you might have a lot of them)\r\n4). Disable check of hyperlinks", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "ReplaceMagic- Performance impact");
            }
        }

        /// <summary>
        /// Without "NRM", MMain.MultiplePasswords is cleared as well as the checkbox. The early
        /// return skips the block below, so the password boxes and lblPasswordsFile keep whatever
        /// state they had.
        /// </summary>
        private void chkMultiplePasswords_CheckStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            if (MMain.LicenseProductID != "NRM") {
                MMain.MultiplePasswords = false;
                if (chkMultiplePasswords.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                    _ = Microsoft.VisualBasic.Interaction.MsgBox("Multiple Passwords option Is available only in Professional edition!", Microsoft.VisualBasic.MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                chkMultiplePasswords.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                return;
            }

            // With multiple passwords On, the single Open and Unprotect password boxes are
            // disabled and the passwords-file label is shown. Turning it Off reverses all three.
            if (chkMultiplePasswords.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                txtPasswordOpen.Enabled = false;
                txtPasswordUnprotect.Enabled = false;
                lblPasswordsFile.Visible = true;
            } else {
                txtPasswordOpen.Enabled = true;
                txtPasswordUnprotect.Enabled = true;
                lblPasswordsFile.Visible = false;
            }
        }

        private void chkRemoveExcelSharing_CheckStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            // The sharing warning appears only when the box turns On while InitialLoad is false.
            // Turning it Off shows nothing.
            if (!InitialLoad && chkRemoveExcelSharing.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                _ = Microsoft.VisualBasic.Interaction.MsgBox("By setting this option ReplaceMagic will open all shared documents, remove sharing, process documents And set sharing back but you will lose all document history. VBA changes are Not possible if document Is shared!", Microsoft.VisualBasic.MsgBoxStyle.Information, "ReplaceMagic- Remove Excel documents sharing?");
            }
        }

        /// <summary>
        /// Same edition pattern as the event-log box: a message only when the box reads On, then it
        /// is forced Off.
        /// </summary>
        private void chkSkipTempFiles_CheckStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            if (MMain.LicenseProductID != "NRM") {
                if (chkSkipTempFiles.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                    _ = Microsoft.VisualBasic.Interaction.MsgBox("Skip Temp Files option Is available only in Professional edition!", Microsoft.VisualBasic.MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                chkSkipTempFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// Same edition pattern: a message only on On, then forced Off; a re-raised event then
        /// passes without a message.
        /// </summary>
        private void chkSuppressWarnings_CheckStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args) {
            if (MMain.LicenseProductID != "NRM") {
                if (chkSuppressWarnings.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                    _ = Microsoft.VisualBasic.Interaction.MsgBox("Suppress warnings option Is available only in Professional edition!", Microsoft.VisualBasic.MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                chkSuppressWarnings.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// Closes without calling WriteData, so changes made since the last save are not written.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e) {
            Close();
        }

        /// <summary>
        /// Fixes the auto-pause pair before saving. Pause-after "0" forces duration "0". Otherwise
        /// a duration of "0" becomes "5". Example: after "10" with duration "0" saves as "10" and
        /// "5". The comparison is exact text, so "00" or " 0" is left unchanged.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e) {
            if (txtAutoPauseAfter.Text == "0") {
                txtAutoPauseDuration.Text = "0";
            } else if (txtAutoPauseDuration.Text == "0") {
                txtAutoPauseDuration.Text = "5";
            }

            // The flag is cleared before WriteData, so a failure left from an earlier save attempt
            // does not hide this save's confirmation.
            boolSaveFailed = false;
            WriteData();
            // The import runs only when an import file path is set and Multiple Passwords is On.
            // The non-short-circuit & evaluates both sides, which has no side effect here.
            if (!string.IsNullOrEmpty(MMain.PasswordsImportFile) & chkMultiplePasswords.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) {
                MMain.PasswordsListImport();
            }

            // The confirmation appears only while boolSaveFailed is still false after WriteData
            // and the optional import.
            if (!boolSaveFailed) {
                Microsoft.VisualBasic.Interaction.MsgBox("Configuration Saved!" + System.Environment.NewLine + "It Is recommended to restart ReplaceMagic after making configuration change!", Microsoft.VisualBasic.MsgBoxStyle.Information, "ReplaceMagic- Configuration Saved");
            }

            // The form closes whether or not the save succeeded.
            Close();
        }
    }
}
