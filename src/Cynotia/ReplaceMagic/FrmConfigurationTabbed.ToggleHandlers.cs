/*
 * Handles events of the tabbed configuration form. Checkbox, radio button, text box and button
 * events copy control states into static settings on MMain, enforce edition limits and chain
 * dependent options together. Many handlers compare MMain.LicenseProductID with "NRM"; for any
 * other ID they show a limitation message and force the control back to a fixed value. Handlers
 * guarded by InitialLoad stay silent and skip their cascades while that flag is true, so filling
 * controls during form load does not raise warnings. The SharePoint check-out, versioning, content
 * approval and publish options set each other's toggle states, and boolPrerequisite marks those
 * programmatic changes so the check-out warning is skipped for them.
 */
#pragma warning disable
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmConfigurationTabbed : Telerik.WinControls.UI.RadForm
    {
        private void txtPasswordUnprotect_Enter(object sender, System.EventArgs e)
        {
            var t = txtPasswordUnprotect;
            // Selecting from 0 for Text.Length highlights the whole password, so the first
            // keystroke overwrites it instead of appending.
            t.SelectionStart = 0;
            t.SelectionLength = t.Text.Length;
            //remember old value
            t.Tag = t.Text;
        }

        /// <summary>
        /// Keeps the ASCII and Unicode export buttons in opposite states. ASCII turning On sets
        /// Unicode Off, and ASCII turning Off sets Unicode On, so after this runs one of the pair
        /// is On and the other Off.
        /// </summary>
        private void rbFileTypeExportASCII_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (rbFileTypeExportASCII.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rbFileTypeExportUnicode.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
            else
            {
                rbFileTypeExportUnicode.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }

        /// <summary>
        /// Sets the ASCII button to the opposite of the Unicode button's current state, mirroring
        /// rbFileTypeExportASCII_ToggleStateChanged. For example, with Unicode On, ASCII becomes
        /// Off.
        /// </summary>
        private void rbFileTypeExportRTF_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (rbFileTypeExportUnicode.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                rbFileTypeExportASCII.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
            else
            {
                rbFileTypeExportASCII.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }

        /// <summary>
        /// Runs when focus leaves the thread count box. For any license product ID other than
        /// "NRM", a value other than 1 shows the limitation message, and the box is then set to 5
        /// whatever was entered. Under "NRM" the entry is kept as typed.
        /// </summary>
        private void txtNumberOfThreads_Leave(object sender, System.EventArgs e)
        {
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                if (txtNumberOfThreads.Value != 1)
                {
                    Interaction.MsgBox("Number of Threads option is available only in Professional edition!", MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                txtNumberOfThreads.Value = 5;
            }
        }

        private void txtCheckURLSleep_Leave(object sender, System.EventArgs e)
        {
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                if (Conversions.ToDouble(txtURLCheckSleep.Text) != 0.0)
                {
                    Interaction.MsgBox("Option Check URL Sleep is available only in Professional edition!", MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                txtURLCheckSleep.Text = Conversions.ToString(0);
            }
        }

        /// <summary>
        /// Same pattern for the HTTP connections box, with 2 as the allowed value. Under a
        /// non-"NRM" license, any entry that parses to something other than 2.0 shows the message,
        /// and then the text is set to "2".
        /// </summary>
        private void txtHTTPConnections_Leave(object sender, System.EventArgs e)
        {
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                if (Conversions.ToDouble(txtHTTPConnections.Text) != 2.0)
                {
                    Interaction.MsgBox("Number of HTTP connections option is available only in Professional edition!", MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                txtHTTPConnections.Text = Conversions.ToString(2);
            }
        }

        /// <summary>
        /// Under a non-"NRM" license the option cannot stay on: turning it On shows the limitation
        /// message and the box is forced Off. Under "NRM" the choice is kept, and an informational
        /// note appears only when it is turned On after loading has finished (InitialLoad false).
        /// </summary>
        private void chkFrequentRefresh_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                if (chkFrequentRefresh.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("Frequent RM tabs refresh option is available only in Professional edition!", MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                // If forcing Off raises this handler again, that pass sees Off and shows no
                // message, so the reset does not repeat the warning.
                chkFrequentRefresh.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
            else
            {
                if (InitialLoad == false)
                {
                    if (chkFrequentRefresh.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                        Interaction.MsgBox("By setting this option ReplaceMagic will more often refresh tabs with processing information. This might have slight performance impact on processing. Please test before using this feature!", MsgBoxStyle.Information, "Frequent RM refresh");
                    }
                }
            }
        }

        /// <summary>
        /// Makes the documents-in-console option depend on the folders-in-console option. Turning
        /// folders Off shows an explanation, clears the documents box and disables it. Turning
        /// folders On only re-enables the documents box and leaves it Off, so the user must select
        /// it again. There is no InitialLoad check, so the message appears for any change to Off
        /// that raises the event.
        /// </summary>
        private void chkListFoldersConsole_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkListFoldersConsole.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                Interaction.MsgBox("List processed documents in console view can be selected only if List processed folders option is selected", MsgBoxStyle.Information, "Information");
                chkListDocumentsConsole.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkListDocumentsConsole.Enabled = false;
            }
            else
            {
                chkListDocumentsConsole.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the checkbox into MMain.FirstLog: On stores true, and every other state stores
        /// false.
        /// </summary>
        private void chkCreateNewLogFile_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkCreateNewLogFile.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.FirstLog = true;
            }
            else
            {
                MMain.FirstLog = false;
            }
        }

        /// <summary>
        /// Under a non-"NRM" license the box is forced Off, with a message only when the user tried
        /// to turn it On. Under "NRM" this handler does nothing and the chosen state stays.
        /// </summary>
        private void chkSaveVisioInNewFormat_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                if (chkSaveVisioInNewFormat.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("Visio documents with VSD, VSS, VST and VSW will be save in new Visio formats VSDX, VSDM, VSSX, VSSM, VSTX or VSTM!", MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                chkSaveVisioInNewFormat.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// Opens Windows Explorer on the folder typed in txtLogsLocation when that directory
        /// exists. An empty or nonexistent path falls back to the folder returned by
        /// MMain.ReturnLocalFolderAllUsers().
        /// </summary>
        private void btnOpenLogsLocation_Click(object sender, System.EventArgs e)
        {
            if (Alphaleonis.Win32.Filesystem.Directory.Exists(txtLogsLocation.Text))
            {
                System.Diagnostics.Process.Start("explorer.exe", txtLogsLocation.Text);
            }
            else
            {
                System.Diagnostics.Process.Start("explorer.exe", MMain.ReturnLocalFolderAllUsers());
            }
        }

        /// <summary>
        /// Under a non-"NRM" license, both the checkbox and MMain.EnforceMemoryCleanup are forced
        /// off. Under "NRM" this handler leaves both unchanged.
        /// </summary>
        private void chkEnforceMemoryCleanup_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                if (chkEnforceMemoryCleanup.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("Enforce memory cleanup is enabled only in Professional edition!", MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                chkEnforceMemoryCleanup.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                MMain.EnforceMemoryCleanup = false;
            }
        }

        /// <summary>
        /// Same forcing as the memory cleanup handler, applied to chkEnableFiltering and
        /// MMain.EnableFiltering.
        /// </summary>
        private void chkEnableFiltering_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                if (chkEnableFiltering.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("Enforce memory cleanup is enabled only in Professional edition!", MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                chkEnableFiltering.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                MMain.EnableFiltering = false;
            }
        }

        /// <summary>
        /// The three versioning radio handlers write MMain.SPVersioningType: rbMajorVersion writes
        /// 0, rbMinorVersion 1 and rbKeepVersion 2. Each one writes only when its own button turns
        /// On, so the Off event raised by the button being cleared never overwrites the value just
        /// set by the newly selected one.
        /// </summary>
        private void rbMajorVersion_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (rbMajorVersion.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.SPVersioningType = 0;
            }
        }

        private void rbMinorVersion_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (rbMinorVersion.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.SPVersioningType = 1;
            }
        }

        private void rbKeepVersion_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (rbKeepVersion.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.SPVersioningType = 2;
            }
        }

        /// <summary>
        /// The alignment buttons map rbPBAlignLeft, rbPBAlignCenter and rbPBAlignRight to
        /// MMain.PBAlignment 1, 2 and 3. Like the versioning buttons, each acts only on its own On
        /// transition.
        /// </summary>
        private void rbPBAlignLeft_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (rbPBAlignLeft.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.PBAlignment = 1;
            }
        }

        private void rbPBAlignCenter_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (rbPBAlignCenter.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.PBAlignment = 2;
            }
        }

        private void rbPBAlignRight_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (rbPBAlignRight.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.PBAlignment = 3;
            }
        }

        /// <summary>
        /// Builds a ResourceManager over the form's embedded resources and sets the page view's
        /// Text to the frmConfiguration_ConfigurationTab string for the current UI culture. If that
        /// culture has no entry, the lookup falls back through parent cultures to the neutral
        /// resources.
        /// </summary>
        private void ChangeLanguage()
        {
            var resources = new System.Resources.ResourceManager("Cynotia.ReplaceMagic.frmConfigurationTabbed", System.Reflection.Assembly.GetExecutingAssembly());
            rpvConfiguration.Text = resources.GetString("frmConfiguration_ConfigurationTab");
        }

        /// <summary>
        /// Copies the checkbox into MMain.SkipEmptyHyperlinks, true for On and false otherwise. The
        /// next two handlers do the same for their own MMain flags.
        /// </summary>
        private void chkSkipEmptyHyperlinks_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkSkipEmptyHyperlinks.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.SkipEmptyHyperlinks = true;
            }
            else
            {
                MMain.SkipEmptyHyperlinks = false;
            }
        }

        private void chkSkipOfflineDocuments_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkSkipOfflineDocuments.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.SkipOfflineDocuments = true;
            }
            else
            {
                MMain.SkipOfflineDocuments = false;
            }
        }

        private void chkSkipPDFTextToDisplay_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkSkipPDFTextToDisplay.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.SkipPDFTextToDisplay = true;
            }
            else
            {
                MMain.SkipPDFTextToDisplay = false;
            }
        }

        /// <summary>
        /// Besides copying the state into MMain.UpdateReadFoldersStatus, this enables the refresh
        /// interval box only while the option is On, so the interval cannot be edited while status
        /// updates are off.
        /// </summary>
        private void chkUpdateReadFoldersStatus_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkUpdateReadFoldersStatus.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.UpdateReadFoldersStatus = true;
                txtReadFoldersRefresh.Enabled = true;
            }
            else
            {
                MMain.UpdateReadFoldersStatus = false;
                txtReadFoldersRefresh.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the checkbox into MMain.ContinueReplacements. Any state other than On, including
        /// Indeterminate, stores false.
        /// </summary>
        private void chkContinueReplacements_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkContinueReplacements.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.ContinueReplacements = true;
            }
            else
            {
                MMain.ContinueReplacements = false;
            }
        }

        /// <summary>
        /// Copies the checkbox into MMain.SkipFileLinkChangeLonger255 in the same way.
        /// </summary>
        private void chkSkipFilelinkChangeLonger255_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkSkipFilelinkChangeLonger255.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.SkipFileLinkChangeLonger255 = true;
            }
            else
            {
                MMain.SkipFileLinkChangeLonger255 = false;
            }
        }

        /// <summary>
        /// Fires on every value change, not only when focus leaves. Under a non-"NRM" license, a
        /// value other than 100 shows the message and the value is reset to 100. If the reset
        /// raises ValueChanged again, that pass finds 100 and sets the same value without a second
        /// message.
        /// </summary>
        private void txtMaxMemory_ValueChanged(object sender, System.EventArgs e)
        {
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                if (txtMaxMemory.Value != 100)
                {
                    Interaction.MsgBox("Max Memory option is available only in Professional edition!", MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                txtMaxMemory.Value = 100;
            }
        }

        /// <summary>
        /// Works like the frequent refresh handler. Under a non-"NRM" license the box is forced
        /// Off, with a message if it was turned On. Under "NRM", turning it On after loading shows
        /// an exclamation saying the scan only lists documents.
        /// </summary>
        private void chkUltraFastScan_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                if (chkUltraFastScan.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("Ultra fast documents scan option is available only in Professional edition!", MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
                }

                chkUltraFastScan.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
            else
            {
                if (InitialLoad == false)
                {
                    if (chkUltraFastScan.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                    {
                        Interaction.MsgBox("\"Ultra fast documents scan\" will only list documents without link checks", MsgBoxStyle.Exclamation, "ReplaceMagic- Additional Info");
                    }
                }
            }
        }

        /// <summary>
        /// Each click creates a new frmDBWizard, stores it in m_frmDBWizard and shows it modally,
        /// so this handler returns only after the wizard closes.
        /// </summary>
        private void btnDBWizard_Click(object sender, System.EventArgs e)
        {
            m_frmDBWizard = new frmDBWizard();
            m_frmDBWizard.ShowDialog();
        }

        /// <summary>
        /// Same as the database wizard: a new FrmSharePointBrowser is kept in m_frmSharepoint and
        /// shown modally.
        /// </summary>
        private void btnSharePointWizard_Click(object sender, System.EventArgs e)
        {
            m_frmSharepoint = new FrmSharePointBrowser();
            m_frmSharepoint.ShowDialog();
        }

        /// <summary>
        /// Ties the documents age statistics box to the scanning summary box. Off clears and
        /// disables it. On both re-enables and checks it, so turning the summary back On also
        /// re-selects age statistics.
        /// </summary>
        private void chkShowScanningSummary_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkShowScanningSummary.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
            {
                chkDocsAgeStats.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkDocsAgeStats.Enabled = false;
            }
            else
            {
                chkDocsAgeStats.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                chkDocsAgeStats.Enabled = true;
            }
        }

        /// <summary>
        /// Shows a throttling warning only when the box is turned On after loading. No other
        /// control or setting changes here, including the parallel processing count the text refers
        /// to.
        /// </summary>
        private void chkSPThrottlingOff_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (InitialLoad == false)
            {
                if (chkSPThrottlingOff.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("SharePoint.Online throttling-off is not recommended.Please ensure that parameter under Configuration => Parallel document processing is set to very low number to avoid that Microsoft blocks processing of documents! Our recommendation is no parallelization by setting parameter to 1.", MsgBoxStyle.Exclamation, "ReplaceMagic- Additional Info");
                }
            }
        }

        /// <summary>
        /// Shows only an information message when turned On after loading; no control or MMain
        /// setting changes in this handler.
        /// </summary>
        private void chkSPLastModifiedDate_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (InitialLoad == false)
            {
                if (chkSPLastModifiedDate.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("By setting this option \"Keep content approval status?\" and \"Keep publish state\" will be disabled due to SharePoint API functionality.\r\n\r\n" + "Please ensure that SharePoint user used in ReplaceMagic belongs to the Site Collection Administrators otherwise we cannot keep Last Modification Date and name of last person checking the document!", MsgBoxStyle.Information, "ReplaceMagic - SharePoint Configuration");
                }
            }
        }

        /// <summary>
        /// Turning versioning On after loading shows its requirements, forces the check-out option
        /// On and enables the versioning radio group. Turning it Off disables the group and selects
        /// the keep-version button.
        /// </summary>
        private void chkSPRequireVersioning_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (InitialLoad == false)
            {
                if (chkSPRequireVersioning.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("Please ensure that SharePoint user used in ReplaceMagic belongs to the Site Collection Administrators otherwise we cannot set versions!\r\n\r\n" + "In case that document library is set to create major and minor version for documents in major version we cannot keep modified date and user who made change (SharePoint limitation).\r\n\r\n" + "For minor document we can keep modified date and last editor name but version will increase.\r\n\r\n" + "Option \"Should ReplaceMagic check-out/check-in documents?\" is prerequisite for Content Approval setting.", MsgBoxStyle.Information, "ReplaceMagic - SharePoint Configuration");
                    // boolPrerequisite is raised only around the programmatic check-out change, so
                    // chkSPReplaceMagicCheckOut_ToggleStateChanged, if raised by that change,
                    // skips its performance warning. It is cleared right after, so a later click
                    // by the user still shows the warning.
                    boolPrerequisite = true;
                    chkSPReplaceMagicCheckOut.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    boolPrerequisite = false;
                    // MMain.SPReplaceMagicCheckOut is set directly here because the check-out
                    // handler's On branch writes no MMain value.
                    MMain.SPReplaceMagicCheckOut = true;
                    groupVersioning.Enabled = true;
                }
                else
                {
                    groupVersioning.Enabled = false;
                    // Checking rbKeepVersion lets rbKeepVersion_ToggleStateChanged, when raised,
                    // set MMain.SPVersioningType to 2.
                    rbKeepVersion.CheckState = System.Windows.Forms.CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// Shows a permissions reminder only when forced check-out disabling is turned On after
        /// loading.
        /// </summary>
        private void chkSPDisableForceCheckOut_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (InitialLoad == false)
            {
                if (chkSPDisableForceCheckOut.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("Please ensure that SharePoint user used in ReplaceMagic belongs to the Site Collection Administrators otherwise we cannot disable forced check-out!", MsgBoxStyle.Information, "ReplaceMagic - SharePoint Configuration");
                }
            }
        }

        /// <summary>
        /// Warns after loading when forced check-in is turned On; nothing else changes here.
        /// </summary>
        private void chkSPEnforceCheckIn_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (InitialLoad == false)
            {
                if (chkSPEnforceCheckIn.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("Please ensure that SharePoint user used in ReplaceMagic belongs to the Site Collection Administrators otherwise we cannot force check-in! All checked-out documents will be forcefully check-in; checked-out changes will be lost!", MsgBoxStyle.Information, "ReplaceMagic - SharePoint Configuration");
                }
            }
        }

        /// <summary>
        /// Check-out is the base of the dependent SharePoint options. Turning it On after loading
        /// shows a performance note, except while boolPrerequisite is true. Turning it Off clears
        /// versioning, content approval and publish status, both their checkboxes and their MMain
        /// flags.
        /// </summary>
        private void chkSPReplaceMagicCheckOut_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (InitialLoad == false)
            {
                if (chkSPReplaceMagicCheckOut.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    if (boolPrerequisite == false)
                    {
                        Interaction.MsgBox("Check-out/Check-in by ReplaceMagic will have performance impact on document replacements. Select it only if needed!", MsgBoxStyle.Information, "ReplaceMagic - SharePoint Configuration");
                    }
                }
                else
                {
                    // Clearing chkSPRequireVersioning can run that box's handler in turn, which
                    // disables groupVersioning and selects rbKeepVersion.
                    chkSPRequireVersioning.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    MMain.SPRequireVersioning = false;
                    chkSPKeepContentApproval.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    MMain.SPKeepContentApproval = false;
                    chkSPKeepPublishStatus.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                    MMain.SPKeepPublishStatus = false;
                }
            }
        }

        /// <summary>
        /// Turning content approval On after loading forces check-out and versioning On, both the
        /// controls and the MMain flags. Turning it Off changes nothing else. Setting versioning On
        /// can also run its own handler, so its message may follow this one.
        /// </summary>
        private void chkSPKeepContentApproval_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (InitialLoad == false)
            {
                if (chkSPKeepContentApproval.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("If you enable this option ReplaceMagic will keep Moderation Status but due to SharePoint API limitations we cannot keep \"Approved by\" neither \"Last Modfied Date\" and \"Editor\" for Document Libraries where content approval is required.\r\n\r\n" + "Option \"Should ReplaceMagic check-out/check-in documents?\" is prerequisite for Content Approval setting.\r\n\r\n" + "If option is not selected all changed documents (if Document Library setting is to have Content Approval) will go into \"Pending\" status and have to be approved again.\r\n\r\n" + "Also please ensure that SharePoint user used in ReplaceMagic belongs to the Site Collection Administrators otherwise we cannot disable content approval!", MsgBoxStyle.Information, "ReplaceMagic - SharePoint Configuration");
                    // The flag wraps the check-out change for the same reason as in the versioning
                    // handler.
                    boolPrerequisite = true;
                    chkSPReplaceMagicCheckOut.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    boolPrerequisite = false;
                    MMain.SPReplaceMagicCheckOut = true;
                    chkSPRequireVersioning.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    MMain.SPRequireVersioning = true;
                }
            }
        }

        /// <summary>
        /// Shows a permissions reminder only when the custom fields option is turned On after
        /// loading.
        /// </summary>
        private void chkSPAddRMFields_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (InitialLoad == false)
            {
                if (chkSPAddRMFields.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("Please ensure that SharePoint user used in ReplaceMagic belongs to the Site Collection Administrators otherwise we cannot ReplaceMagic custom fields!", MsgBoxStyle.Information, "ReplaceMagic - SharePoint configuration");
                }
            }
        }

        /// <summary>
        /// Uses Checked instead of ToggleState and has no InitialLoad check, so it runs whenever
        /// the event fires, including during loading. On enables the count box and reads its text
        /// with Conversions.ToInteger, which uses Visual Basic rounding: for example, "2.5" becomes
        /// 2. Off disables the box and resets the count to 1000.
        /// </summary>
        private void chkRereadConfiguration_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkRereadConfiguration.Checked == true)
            {
                txtRereadConfigurationDocuments.Enabled = true;
                MMain.RereadConfiguration = true;
                // The count is captured only when the box is toggled. Later edits to the text box
                // are not written to MMain.RereadConfigurationDocuments by this handler.
                MMain.RereadConfigurationDocuments = Conversions.ToInteger(txtRereadConfigurationDocuments.Text);
            }
            else
            {
                txtRereadConfigurationDocuments.Enabled = false;
                MMain.RereadConfiguration = false;
                MMain.RereadConfigurationDocuments = 1000;
            }
        }

        /// <summary>
        /// Shows a critical warning only when the all-libraries option is turned On after loading;
        /// the option itself is not changed here.
        /// </summary>
        private void chkSPAllSharePointLibraries_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (InitialLoad == false)
            {
                if (chkSPAllSharePointLibraries.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("By selecting this option ReplaceMagic will scan all SharePoint libraries. There is risk that changes done are also making change of SharePoint core files impacting complete platform. This might be very risky option and only is recommended for experts!!!\r\n\r\n" + "\r\nPlease ensure that SharePoint user used in ReplaceMagic belongs to the Site Collection Administrators otherwise we cannot ReplaceMagic custom fields!", MsgBoxStyle.Critical, "ReplaceMagic - SharePoint critical change");
                }
            }
        }

        /// <summary>
        /// Reads chkSPKeepPublishStatus. Turning that box On after loading forces check-out and
        /// versioning On, the same way as the content approval handler.
        /// </summary>
        private void chkKeepPublishedStatus_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (InitialLoad == false)
            {
                if (chkSPKeepPublishStatus.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
                {
                    Interaction.MsgBox("If you enable this option ReplaceMagic will keep publish status but due to SharePoint API limitations we cannot keep \"Approved by\", \"Last Modfied Date\" and \"Editor\" for Document Libraries. Versioning settings will be also changed (published = major version increase).\r\n\r\n" + "This option make sense in case that you set SharePoint for \"Create major and minor (draft) versions\"\r\n\r\n" + "Option \"Should ReplaceMagic check-out/check-in documents?\" is prerequisite for Keep Published Status setting.\r\n\r\n" + "", MsgBoxStyle.Information, "ReplaceMagic - SharePoint Configuration");
                    boolPrerequisite = true;
                    chkSPReplaceMagicCheckOut.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    boolPrerequisite = false;
                    MMain.SPReplaceMagicCheckOut = true;
                    chkSPRequireVersioning.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    MMain.SPRequireVersioning = true;
                }
            }
        }

        /// <summary>
        /// The dashboard time unit buttons map rbDashboardTimeSeconds, rbDashboardTimeMinutes and
        /// rbDashboardTimeHours to MMain.DashboardTime 1, 2 and 3, each acting only on its own On
        /// transition.
        /// </summary>
        private void rbDashboardTimeSeconds_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (rbDashboardTimeSeconds.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.DashboardTime = 1;
            }
        }

        private void rbDashboardTimeMinutes_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (rbDashboardTimeMinutes.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.DashboardTime = 2;
            }
        }

        private void rbDashboardTimeHours_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (rbDashboardTimeHours.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.DashboardTime = 3;
            }
        }

        /// <summary>
        /// Creates a cDBWork and passes txtDB.Text and txtPasswword.Text to SetDBPassword exactly
        /// as typed.
        /// </summary>
        private void RadButton1_Click(object sender, System.EventArgs e)
        {
            var J = new cDBWork();
            J.SetDBPassword(txtDB.Text, txtPasswword.Text);
        }

        /// <summary>
        /// Lets the user pick the logs folder. The dialog result is not compared: only a non-empty
        /// SelectedPath replaces txtLogsLocation, and an empty path leaves the current location
        /// unchanged.
        /// </summary>
        private void RadButton2_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog1.ShowDialog();
            if (FolderBrowserDialog1.SelectedPath.Length > 0)
            {
                txtLogsLocation.Text = FolderBrowserDialog1.SelectedPath;
            }
        }
    }
}
