/*
 * Saves the configuration form to a key=value text file and copies the same values into the static
 * MMain session settings. WriteData first repairs numeric text boxes that are non-numeric or
 * negative, writing the repaired text back into the controls. It then deletes and recreates the
 * file and writes one line per setting, mostly through WriteSetting, which writes a Boolean line
 * and returns the value so the session field is set in the same statement. After writing, a second
 * pass reads the controls again and reassigns the session fields, applying licence limits and
 * defaults. Any exception anywhere sets boolSaveFailed and shows a message naming the file path.
 */
using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.Enumerations;
using Directory = Alphaleonis.Win32.Filesystem.Directory;
using File = Alphaleonis.Win32.Filesystem.File;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmConfigurationTabbed : Telerik.WinControls.UI.RadForm
    {
        // Writes "Key=True" or "Key=False" and hands the value back for the session setting.
        private static bool WriteSetting(StreamWriter writer, string key, bool value)
        {
            // Key "EventLog" with true gives the line "EventLog=True" with no spaces. The key is
            // written exactly as passed, so a spelling such as "SkipFilelinkChangeLonger255"
            // reaches the file even where the session field is spelled differently.
            writer.WriteLine(key + (value ? "=True" : "=False"));
            // Returning the value lets callers write "MMain.X = WriteSetting(...)", so the file
            // line and the session field come from one evaluation of the control state.
            return value;
        }

        /// <summary>
        /// Runs in three phases that must stay in this order: sanitize the text boxes, write the
        /// file, then re-apply settings from the controls. The re-apply phase converts several text
        /// boxes without IsNumeric guards, so it depends on the first phase having already replaced
        /// non-numeric or negative text in those boxes.
        /// </summary>
        private void WriteData()
        {
            // The file name is joined by plain string concatenation, so the returned folder must
            // already end with a path separator for the file to land inside it.
            string configFile = MMain.ReturnLocalFolderAllUsers() + "ReplaceMagicConfiguration.dat";
            // The try spans sanitizing, writing and re-applying, so a conversion error anywhere is
            // handled the same way as a file access failure.
            try
            {
                // Bring numeric fields back into range before saving
                if (!Versioned.IsNumeric(txtAutoPauseAfter.Text))
                {
                    // A non-numeric pause interval turns auto-pause off entirely by zeroing both
                    // the interval and its duration; for example "abc" and "30" both become "0".
                    txtAutoPauseAfter.Text = "0";
                    txtAutoPauseDuration.Text = "0";
                }
                if (Conversions.ToDouble(txtAutoPauseAfter.Text) <= 0d)
                {
                    txtAutoPauseAfter.Text = "0";
                    txtAutoPauseDuration.Text = "0";
                }
                // Only a negative duration is reset and a valid interval is left alone, so "10"
                // with "-2" becomes "10" with "0".
                if (Conversions.ToDouble(txtAutoPauseDuration.Text) < 0d)
                    txtAutoPauseDuration.Text = "0";
                if (!Versioned.IsNumeric(txtWaitToFinish.Text))
                    txtWaitToFinish.Text = "3";
                if (Conversions.ToInteger(txtWaitToFinish.Text) < 0)
                    txtWaitToFinish.Text = "3";
                // Non-numeric or negative processing time falls back to 180, the same value used
                // by the write fallback further down.
                if (!Versioned.IsNumeric(txtMaxDocumentProcessingTime.Text))
                    txtMaxDocumentProcessingTime.Text = "180";
                if (Conversions.ToInteger(txtMaxDocumentProcessingTime.Text) < 0)
                    txtMaxDocumentProcessingTime.Text = "180";
                if (!Versioned.IsNumeric(txtFileSizeToSkip.Text))
                    txtFileSizeToSkip.Text = "0";
                // The thread count and memory limit are numeric spin controls holding decimals, so
                // they need only a range check; a negative count becomes 5.
                if (txtNumberOfThreads.Value < 0m)
                    txtNumberOfThreads.Value = 5m;
                if (Conversions.ToDouble(txtFileSizeToSkip.Text) < 0d)
                    txtFileSizeToSkip.Text = "0";
                // A negative memory limit becomes 100, the same value forced later for non-NRM
                // licences.
                if (txtMaxMemory.Value < 0m)
                    txtMaxMemory.Value = 100m;
                if (!Versioned.IsNumeric(txtHTTPConnections.Text))
                    txtHTTPConnections.Text = "2";
                if (Conversions.ToDouble(txtHTTPConnections.Text) < 0d)
                    txtHTTPConnections.Text = "2";
                if (!Versioned.IsNumeric(txtURLCheckSleep.Text))
                    txtURLCheckSleep.Text = "0";
                if (Conversions.ToDouble(txtURLCheckSleep.Text) < 0d)
                    txtURLCheckSleep.Text = "0";
                // Throttle sleep falls back to 1000 for non-numeric or negative text, matching the
                // write fallback below.
                if (!Versioned.IsNumeric(txtSPThrottlingSleepTIme.Text))
                    txtSPThrottlingSleepTIme.Text = "1000";
                if (Conversions.ToDouble(txtSPThrottlingSleepTIme.Text) < 0d)
                    txtSPThrottlingSleepTIme.Text = "1000";
                // The row count is only checked here for being numeric and non-negative; values
                // too large for a short are handled when it is converted further down.
                if (!Versioned.IsNumeric(txtSPQueryRowCount.Text))
                    txtSPQueryRowCount.Text = "5000";
                if (Conversions.ToDouble(txtSPQueryRowCount.Text) < 0d)
                    txtSPQueryRowCount.Text = "5000";

                // The old file is removed before the new one is created. If anything below throws,
                // the previous configuration is already gone and the new file holds only the lines
                // written up to that point.
                if (File.Exists(configFile))
                    File.Delete(configFile);

                // The using block disposes the writer on every exit path, which flushes the
                // buffered lines to disk, including when an exception leaves the block early.
                using (StreamWriter writer = File.CreateText(configFile))
                {
                    // Equals signs are stripped from the password before it is protected, and only
                    // the protected form reaches the file. The session gets the unstripped
                    // plaintext later, in the re-apply phase.
                    writer.WriteLine("PasswordUnprotect=" + MMain.ProtectText(txtPasswordUnprotect.Text.Replace("=", "")));
                    // Each WriteSetting call writes one line in call order and sets the session
                    // field from the same Boolean. A toggle in any state other than On, including
                    // Indeterminate, is saved as False.
                    MMain.ChangeReadOnlyDocuments = WriteSetting(writer, "ChangeReadOnlyDocuments", chkChangeReadOnlyDocuments.ToggleState == ToggleState.On);
                    MMain.SkipEmptyHyperlinks = WriteSetting(writer, "SkipEmptyHyperlinks", chkSkipEmptyHyperlinks.ToggleState == ToggleState.On);
                    MMain.SkipOfflineDocuments = WriteSetting(writer, "SkipOfflineDocuments", chkSkipOfflineDocuments.ToggleState == ToggleState.On);
                    MMain.SkipPDFTextToDisplay = WriteSetting(writer, "SkipPDFTextToDisplay", chkSkipPDFTextToDisplay.ToggleState == ToggleState.On);
                    MMain.UpdateReadFoldersStatus = WriteSetting(writer, "UpdateReadFoldersStatus", chkUpdateReadFoldersStatus.ToggleState == ToggleState.On);
                    MMain.ContinueReplacements = WriteSetting(writer, "ContinueReplacements", chkContinueReplacements.ToggleState == ToggleState.On);
                    MMain.SkipFileLinkChangeLonger255 = WriteSetting(writer, "SkipFilelinkChangeLonger255", chkSkipFilelinkChangeLonger255.ToggleState == ToggleState.On);
                    MMain.CheckBrokenLinks = WriteSetting(writer, "CheckBrokenLinks", chkCheckBrokenLinks.ToggleState == ToggleState.On);
                    MMain.SaveVisioInNewFormat = WriteSetting(writer, "SaveVisioInNewFormat", chkSaveVisioInNewFormat.ToggleState == ToggleState.On);
                    MMain.LongPathOpen = WriteSetting(writer, "LongPathOpen", chkLongPathOpen.ToggleState == ToggleState.On);
                    MMain.FileOwnerShow = WriteSetting(writer, "FileOwnerShow", chkOwner.ToggleState == ToggleState.On);
                    MMain.IncludeTemplateName = WriteSetting(writer, "IncludeTemplateName", chkIncludeTemplateName.ToggleState == ToggleState.On);
                    MMain.IncludeTemplatePath = WriteSetting(writer, "IncludeTemplatePath", chkIncludeTemplatePath.ToggleState == ToggleState.On);
                    MMain.HyperlinkExists = WriteSetting(writer, "HyperlinkExists", chkHyperlinkExists.ToggleState == ToggleState.On);
                    MMain.ShowWindowsShortcutsInHyperlinksTab = WriteSetting(writer, "ShowWindowsShortcutsInHyperlinksTab", chkShowWindowsShortcutsInHyperlinksTab.ToggleState == ToggleState.On);
                    MMain.UltraFastScan = WriteSetting(writer, "UltraFastScan", chkUltraFastScan.ToggleState == ToggleState.On);
                    MMain.FrequentRefresh = WriteSetting(writer, "FrequentRefresh", chkFrequentRefresh.ToggleState == ToggleState.On);
                    MMain.EventLog = WriteSetting(writer, "EventLog", chkEventLog.ToggleState == ToggleState.On);
                    MMain.SkipTempFiles = WriteSetting(writer, "SkipTempFiles", chkSkipTempFiles.ToggleState == ToggleState.On);
                    MMain.ListFoldersConsole = WriteSetting(writer, "ListFoldersConsole", chkListFoldersConsole.ToggleState == ToggleState.On);
                    MMain.ListDocumentsConsole = WriteSetting(writer, "ListDocumentsConsole", chkListDocumentsConsole.ToggleState == ToggleState.On);
                    MMain.RemoveExcelSharing = WriteSetting(writer, "RemoveExcelSharing", chkRemoveExcelSharing.ToggleState == ToggleState.On);
                    MMain.AutoConvert = WriteSetting(writer, "AutoConvert", chkAutoConvert.ToggleState == ToggleState.On);

                    // Any state of the ASCII option other than On saves Unicode, so with neither
                    // option selected the file records Unicode.
                    MMain.FileExportType = rbFileTypeExportASCII.ToggleState == ToggleState.On ? "ASCII" : "Unicode";
                    writer.WriteLine("FileExportType=" + MMain.FileExportType);

                    // Only the WinHTTP option decides here; every other state saves MSXML.
                    MMain.CheckURLType = rbURLTypeHTTP.ToggleState == ToggleState.On ? "WinHTTPRequest" : "MSXML";
                    writer.WriteLine("CheckURLType=" + MMain.CheckURLType);

                    // The three method checks are separate ifs, not an else-if chain. With none of
                    // the options on, no URLTypeMethod line is written and the session value is
                    // left to the re-apply phase, which falls back to HEAD.
                    if (rbHEAD.ToggleState == ToggleState.On)
                    {
                        writer.WriteLine("URLTypeMethod=HEAD");
                        MMain.URLTypeMethod = "HEAD";
                    }
                    if (rbPOST.ToggleState == ToggleState.On)
                    {
                        writer.WriteLine("URLTypeMethod=POST");
                        MMain.URLTypeMethod = "POST";
                    }
                    if (rbGET.ToggleState == ToggleState.On)
                    {
                        writer.WriteLine("URLTypeMethod=GET");
                        MMain.URLTypeMethod = "GET";
                    }

                    // Units are stored as codes 1 to 4 for bytes, KB, MB and GB. If no unit is
                    // selected the code falls back to 1.
                    if (rbFileSizeBytes.ToggleState == ToggleState.On)
                        MMain.FileSize = 1;
                    else if (rbFileSizeKB.ToggleState == ToggleState.On)
                        MMain.FileSize = 2;
                    else if (rbFileSizeMB.ToggleState == ToggleState.On)
                        MMain.FileSize = 3;
                    else if (rbFileSizeGB.ToggleState == ToggleState.On)
                        MMain.FileSize = 4;
                    else
                        MMain.FileSize = 1;
                    // The numeric code is written rather than the unit name, for example
                    // "FileSize=3" for megabytes.
                    writer.WriteLine("FileSize=" + MMain.FileSize);

                    // Alignment codes are 1 left, 2 centre and 3 right, with centre as the
                    // fallback when nothing is selected.
                    if (rbPBAlignLeft.ToggleState == ToggleState.On)
                        MMain.PBAlignment = 1;
                    else if (rbPBAlignCenter.ToggleState == ToggleState.On)
                        MMain.PBAlignment = 2;
                    else if (rbPBAlignRight.ToggleState == ToggleState.On)
                        MMain.PBAlignment = 3;
                    else
                        MMain.PBAlignment = 2;
                    writer.WriteLine("PBAlignment=" + MMain.PBAlignment);

                    // Dashboard codes are 1 seconds, 2 minutes and 3 hours, falling back to
                    // seconds.
                    if (rbDashboardTimeSeconds.ToggleState == ToggleState.On)
                        MMain.DashboardTime = 1;
                    else if (rbDashboardTimeMinutes.ToggleState == ToggleState.On)
                        MMain.DashboardTime = 2;
                    else if (rbDashboardTimeHours.ToggleState == ToggleState.On)
                        MMain.DashboardTime = 3;
                    else
                        MMain.DashboardTime = 1;
                    writer.WriteLine("DashboardTime=" + MMain.DashboardTime);

                    // Versioning codes start at 0: major is 0, minor is 1, and every other state,
                    // including no option selected, gives 2.
                    if (rbMajorVersion.ToggleState == ToggleState.On)
                        MMain.SPVersioningType = 0;
                    else if (rbMinorVersion.ToggleState == ToggleState.On)
                        MMain.SPVersioningType = 1;
                    else
                        MMain.SPVersioningType = 2;
                    writer.WriteLine("SPVersioningType=" + MMain.SPVersioningType);

                    // Handled like the unprotect password: equals signs are removed, then the text
                    // is protected before writing.
                    writer.WriteLine("PasswordOpen=" + MMain.ProtectText(txtPasswordOpen.Text.Replace("=", "")));
                    MMain.CreateLogFile = WriteSetting(writer, "CreateLogFile", chkCreateLogFile.ToggleState == ToggleState.On);
                    MMain.ExtraLogInfo = WriteSetting(writer, "ExtraLogInfo", chkExtraLogInfo.Checked);
                    // The update check is written from the current session value; no control on
                    // this form is read and the session field is not changed.
                    WriteSetting(writer, "CheckForUpdates", MMain.CheckForUpdates);
                    MMain.InvalidXMLCharacters = WriteSetting(writer, "InvalidXMLCharacters", chkInvalidXMLCharacters.ToggleState == ToggleState.On);
                    MMain.CreateNewLogFile = WriteSetting(writer, "CreateNewLogFile", chkCreateNewLogFile.Checked);

                    // Only the CSV option being On saves CSV; every other state saves RTF.
                    MMain.ExtraLogType = rbExtraLogTypeCSV.ToggleState == ToggleState.On ? "CSV" : "RTF";
                    writer.WriteLine("ExtraLogType=" + MMain.ExtraLogType);

                    // A logs folder that does not exist is replaced with the all-users folder, and
                    // the text box is updated so the form shows the path that was actually saved.
                    if (!Directory.Exists(txtLogsLocation.Text))
                        txtLogsLocation.Text = MMain.ReturnLocalFolderAllUsers();
                    writer.WriteLine("LogsLocation=" + txtLogsLocation.Text);

                    // Numeric text is written exactly as typed while the session receives its
                    // integer conversion, so file and session can differ in form. For example
                    // "007" is saved as "007" and applied as 7.
                    if (Versioned.IsNumeric(txtAutoPauseAfter.Text))
                    {
                        writer.WriteLine("AutoPauseAfter=" + txtAutoPauseAfter.Text);
                        MMain.AutoPauseAfter = Conversions.ToInteger(txtAutoPauseAfter.Text);
                    }
                    else
                    {
                        writer.WriteLine("AutoPauseAfter=0");
                        MMain.AutoPauseAfter = 0;
                    }
                    if (Versioned.IsNumeric(txtAutoPauseDuration.Text))
                    {
                        writer.WriteLine("AutoPauseDuration=" + txtAutoPauseDuration.Text);
                        MMain.AutoPauseDuration = Conversions.ToInteger(txtAutoPauseDuration.Text);
                    }
                    else
                    {
                        writer.WriteLine("AutoPauseDuration=0");
                        MMain.AutoPauseDuration = 0;
                    }

                    // Only the NRM licence may run more than one thread
                    if (MMain.LicenseProductID != "NRM")
                    {
                        // The spin control's value is ignored here and left unchanged on the form.
                        writer.WriteLine("NumberOfThreads=1");
                        MMain.NumberOfThreads = 1;
                    }
                    else
                    {
                        // Under the NRM licence the spin control's decimal value is written and
                        // converted to an int for the session.
                        writer.WriteLine("NumberOfThreads=" + txtNumberOfThreads.Value.ToString());
                        MMain.NumberOfThreads = Convert.ToInt32(txtNumberOfThreads.Value);
                    }
                    // maxThreads is kept equal to NumberOfThreads, so both fields must be updated
                    // together whenever the thread count changes.
                    MMain.maxThreads = MMain.NumberOfThreads;

                    if (Versioned.IsNumeric(txtFileSizeToSkip.Text))
                    {
                        writer.WriteLine("FileToSkipSize=" + txtFileSizeToSkip.Text);
                        // The skip size is converted with ToLong, so sizes beyond the int range
                        // survive into the session.
                        MMain.FileToSkipSize = Conversions.ToLong(txtFileSizeToSkip.Text);
                    }
                    else
                    {
                        writer.WriteLine("FileToSkipSize=0");
                        MMain.FileToSkipSize = 0L;
                    }
                    // This box is not part of the sanitizing phase, so its fallback of 1000 is
                    // decided here. The re-apply phase overwrites the session value only when the
                    // text is numeric and otherwise leaves this 1000 in place.
                    if (Versioned.IsNumeric(txtRereadConfigurationDocuments.Text))
                    {
                        writer.WriteLine("RereadConfigurationDocuments=" + txtRereadConfigurationDocuments.Text);
                        MMain.RereadConfigurationDocuments = Conversions.ToInteger(txtRereadConfigurationDocuments.Text);
                    }
                    else
                    {
                        writer.WriteLine("RereadConfigurationDocuments=1000");
                        MMain.RereadConfigurationDocuments = 1000;
                    }
                    MMain.RereadConfiguration = WriteSetting(writer, "RereadConfiguration", chkRereadConfiguration.Checked);

                    // The memory limit follows the same licence rule as threads: 100 is forced
                    // outside NRM, and the spin value is used otherwise.
                    if (MMain.LicenseProductID != "NRM")
                    {
                        writer.WriteLine("MaxMemory=100");
                        MMain.MaxMemory = 100;
                    }
                    else
                    {
                        writer.WriteLine("MaxMemory=" + txtMaxMemory.Value.ToString());
                        MMain.MaxMemory = Convert.ToInt32(txtMaxMemory.Value);
                    }

                    // The language is stored as a position in the drop-down list, not as a name,
                    // so reordering the list items changes which language a saved index selects.
                    writer.WriteLine("Language=" + ddlLanguage.SelectedIndex.ToString());
                    MMain.Language = ddlLanguage.SelectedIndex;

                    // The fallback of 3 mirrors the sanitizing default for this box.
                    if (Versioned.IsNumeric(txtWaitToFinish.Text))
                    {
                        writer.WriteLine("WaitToFinish=" + txtWaitToFinish.Text);
                        MMain.WaitToFinish = Conversions.ToInteger(txtWaitToFinish.Text);
                    }
                    else
                    {
                        writer.WriteLine("WaitToFinish=3");
                        MMain.WaitToFinish = 3;
                    }
                    if (Versioned.IsNumeric(txtMaxDocumentProcessingTime.Text))
                    {
                        writer.WriteLine("MaxDocumentProcessingTime=" + txtMaxDocumentProcessingTime.Text);
                        MMain.MaxDocumentProcessingTime = Conversions.ToInteger(txtMaxDocumentProcessingTime.Text);
                    }
                    else
                    {
                        writer.WriteLine("MaxDocumentProcessingTime=180");
                        MMain.MaxDocumentProcessingTime = 180;
                    }
                    // Non-numeric connection counts fall back to 2, the same default the
                    // sanitizing phase uses.
                    if (Versioned.IsNumeric(txtHTTPConnections.Text))
                    {
                        writer.WriteLine("HTTPConnections=" + txtHTTPConnections.Text);
                        MMain.HTTPConnections = Conversions.ToInteger(txtHTTPConnections.Text);
                    }
                    else
                    {
                        writer.WriteLine("HTTPConnections=2");
                        MMain.HTTPConnections = 2;
                    }
                    if (Versioned.IsNumeric(txtURLCheckSleep.Text))
                    {
                        writer.WriteLine("CheckURLSleep=" + txtURLCheckSleep.Text);
                        // The URL check sleep is held as a long in the session, while the file
                        // keeps the typed text.
                        MMain.CheckURLSleep = Conversions.ToLong(txtURLCheckSleep.Text);
                    }
                    else
                    {
                        writer.WriteLine("CheckURLSleep=0");
                        MMain.CheckURLSleep = 0L;
                    }
                    if (Versioned.IsNumeric(txtSPThrottlingSleepTIme.Text))
                    {
                        writer.WriteLine("SPThrottleSleepTime=" + txtSPThrottlingSleepTIme.Text);
                        MMain.SPThrottleSleepTime = Convert.ToInt32(txtSPThrottlingSleepTIme.Text);
                    }
                    else
                    {
                        writer.WriteLine("SPThrottleSleepTime=1000");
                        MMain.SPThrottleSleepTime = 1000;
                    }
                    // The row count goes through Convert.ToInt16 before it is written, so the file
                    // receives the converted number rather than the typed text. Text beyond the
                    // short range, such as "40000", throws OverflowException, and both file and
                    // session get 5000.
                    if (Versioned.IsNumeric(txtSPQueryRowCount.Text))
                    {
                        try
                        {
                            MMain.SPQueryRowCount = Convert.ToInt16(txtSPQueryRowCount.Text);
                        }
                        catch (Exception)
                        {
                            MMain.SPQueryRowCount = 5000;
                        }
                        writer.WriteLine("SPQueryRowCount=" + MMain.SPQueryRowCount.ToString());
                    }
                    else
                    {
                        writer.WriteLine("SPQueryRowCount=5000");
                        MMain.SPQueryRowCount = 5000;
                    }
                    // The timeout is not sanitized earlier, so non-numeric text saves and applies
                    // 0.
                    if (Versioned.IsNumeric(txtHTTPRequestTimeout.Text))
                    {
                        writer.WriteLine("HTTPRequestTimeout=" + txtHTTPRequestTimeout.Text);
                        MMain.HTTPRequestTimeout = Conversions.ToLong(txtHTTPRequestTimeout.Text);
                    }
                    else
                    {
                        writer.WriteLine("HTTPRequestTimeout=0");
                        MMain.HTTPRequestTimeout = 0L;
                    }
                    // Conversion is attempted inside its own try, so an integer overflow on very
                    // large numeric text such as "99999999999" falls back to 1000 instead of
                    // reaching the outer handler.
                    if (Versioned.IsNumeric(txtReadFoldersRefresh.Text))
                    {
                        try
                        {
                            writer.WriteLine("ReadFoldersRefresh=" + txtReadFoldersRefresh.Text);
                            MMain.ReadFoldersRefresh = Conversions.ToInteger(txtReadFoldersRefresh.Text);
                        }
                        catch (Exception)
                        {
                            writer.WriteLine("ReadFoldersRefresh=1000");
                            MMain.ReadFoldersRefresh = 1000;
                        }
                    }
                    else
                    {
                        writer.WriteLine("ReadFoldersRefresh=1000");
                        MMain.ReadFoldersRefresh = 1000;
                    }
                    // A PushExport value below 1, such as "0" or "-4", is replaced with "100" in
                    // the text box before writing, so the file, session and form all show 100.
                    if (Versioned.IsNumeric(txtPushExport.Text))
                    {
                        if (Conversions.ToInteger(txtPushExport.Text) < 1)
                            txtPushExport.Text = "100";
                        writer.WriteLine("PushExport=" + txtPushExport.Text);
                        MMain.PushExport = Conversions.ToInteger(txtPushExport.Text);
                    }
                    else
                    {
                        writer.WriteLine("PushExport=100");
                        MMain.PushExport = 100;
                    }

                    MMain.KeepLastModificationDate = WriteSetting(writer, "KeepLastModificationDate", chkLastModificationDate.ToggleState == ToggleState.On);
                    // Written as True on every save; no control on the form affects it.
                    MMain.RestartOfficeApplicationsAfterProcessing = WriteSetting(writer, "RestartOfficeApplicationsAfterProcessing", true);
                    MMain.SuppressWarnings = WriteSetting(writer, "SuppressWarnings", chkSuppressWarnings.ToggleState == ToggleState.On);
                    MMain.SPKeepContentApproval = WriteSetting(writer, "SPKeepContentApproval", chkSPKeepContentApproval.ToggleState == ToggleState.On);
                    MMain.SPKeepPublishStatus = WriteSetting(writer, "SPKeepPublishStatus", chkSPKeepPublishStatus.ToggleState == ToggleState.On);
                    MMain.SPAddRMFields = WriteSetting(writer, "SPAddRMFields", chkSPAddRMFields.ToggleState == ToggleState.On);
                    MMain.SPThrottlingOff = WriteSetting(writer, "SPThrottlingOff", chkSPThrottlingOff.ToggleState == ToggleState.On);
                    MMain.SPLastAccessedDate = WriteSetting(writer, "SPLastAccessedDate", chkSPLastAccessedDate.ToggleState == ToggleState.On);
                    MMain.SPLastModifiedDate = WriteSetting(writer, "SPLastModifiedDate", chkSPLastModifiedDate.ToggleState == ToggleState.On);
                    MMain.SPRequireVersioning = WriteSetting(writer, "SPRequireVersioning", chkSPRequireVersioning.ToggleState == ToggleState.On);
                    MMain.SPDisableForceCheckOut = WriteSetting(writer, "SPDisableForceCheckOut", chkSPDisableForceCheckOut.ToggleState == ToggleState.On);
                    MMain.SPEnforceCheckIn = WriteSetting(writer, "SPEnforceCheckIn", chkSPEnforceCheckIn.ToggleState == ToggleState.On);
                    MMain.SPReplaceMagicCheckOut = WriteSetting(writer, "SPReplaceMagicCheckOut", chkSPReplaceMagicCheckOut.ToggleState == ToggleState.On);
                    MMain.SPAllSharePointLibraries = WriteSetting(writer, "SPAllSharePointLibraries", chkSPAllSharePointLibraries.ToggleState == ToggleState.On);
                    MMain.EnforceMemoryCleanup = WriteSetting(writer, "EnforceMemoryCleanup", chkEnforceMemoryCleanup.ToggleState == ToggleState.On);
                    MMain.ShowScanningSummary = WriteSetting(writer, "ShowScanningSummary", chkShowScanningSummary.ToggleState == ToggleState.On);
                    if (!MMain.ShowScanningSummary)
                        MMain.DocsAgeStats = WriteSetting(writer, "DocsAgeStats", false);
                    MMain.DocsAgeStats = WriteSetting(writer, "DocsAgeStats", chkDocsAgeStats.ToggleState == ToggleState.On);
                    MMain.ShowReplacementSummary = WriteSetting(writer, "ShowReplacementSummary", chkShowReplacementSummary.ToggleState == ToggleState.On);
                    MMain.EnableFiltering = WriteSetting(writer, "EnableFiltering", chkEnableFiltering.ToggleState == ToggleState.On);
                    MMain.MultiplePasswords = WriteSetting(writer, "MultiplePasswords", chkMultiplePasswords.ToggleState == ToggleState.On);

                    // The passwords import path comes from the session, not from a control on this
                    // form, with equals signs removed before writing.
                    writer.WriteLine("PasswordsImportFile=" + MMain.PasswordsImportFile.Replace("=", ""));
                    // Equals signs are stripped from the separators in the file only. The session
                    // fields assigned below keep the text exactly as typed, so a separator
                    // containing "=" differs between file and session.
                    writer.WriteLine("ImportSeparator=" + txtImportSeparator.Text.Replace("=", ""));
                    writer.WriteLine("FDImportDelimiter=" + txtFDImportSeparator.Text.Replace("=", ""));

                    // Apply the saved settings to the running session
                    MMain.PasswordUnprotect = txtPasswordUnprotect.Text;
                    // The session keeps both passwords as plaintext, while the file holds only
                    // their protected forms.
                    MMain.PasswordOpen = txtPasswordOpen.Text;
                    MMain.ImportSeparator = txtImportSeparator.Text;
                    MMain.FDImportDelimiter = txtFDImportSeparator.Text;
                    // These three use a not-Off test instead of an equals-On test, so an
                    // Indeterminate checkbox counts as enabled for the session.
                    MMain.CreateLogFile = chkCreateLogFile.ToggleState != ToggleState.Off;
                    MMain.ExtraLogInfo = chkExtraLogInfo.ToggleState != ToggleState.Off;
                    MMain.InvalidXMLCharacters = chkInvalidXMLCharacters.ToggleState != ToggleState.Off;

                    // Here only the RTF option being On gives RTF; any other state gives CSV.
                    MMain.ExtraLogType = rbExtraLogTypeRTF.ToggleState == ToggleState.On ? "RTF" : "CSV";
                    // The existence check is repeated right before the path reaches the session,
                    // falling back to the all-users folder again if the folder is missing.
                    if (!Directory.Exists(txtLogsLocation.Text))
                        txtLogsLocation.Text = MMain.ReturnLocalFolderAllUsers();
                    MMain.LogsLocation = txtLogsLocation.Text;

                    // This block recomputes the session flags directly from the controls with the
                    // same equals-On tests used when writing, so these session values match the
                    // lines written above.
                    MMain.ChangeReadOnlyDocuments = chkChangeReadOnlyDocuments.ToggleState == ToggleState.On;
                    MMain.SkipEmptyHyperlinks = chkSkipEmptyHyperlinks.ToggleState == ToggleState.On;
                    MMain.SkipOfflineDocuments = chkSkipOfflineDocuments.ToggleState == ToggleState.On;
                    MMain.SkipPDFTextToDisplay = chkSkipPDFTextToDisplay.ToggleState == ToggleState.On;
                    MMain.UpdateReadFoldersStatus = chkUpdateReadFoldersStatus.ToggleState == ToggleState.On;
                    MMain.ContinueReplacements = chkContinueReplacements.ToggleState == ToggleState.On;
                    MMain.SkipFileLinkChangeLonger255 = chkSkipFilelinkChangeLonger255.ToggleState == ToggleState.On;
                    MMain.CheckBrokenLinks = chkCheckBrokenLinks.ToggleState == ToggleState.On;
                    MMain.SaveVisioInNewFormat = chkSaveVisioInNewFormat.ToggleState == ToggleState.On;
                    MMain.LongPathOpen = chkLongPathOpen.ToggleState == ToggleState.On;
                    MMain.FileOwnerShow = chkOwner.ToggleState == ToggleState.On;
                    MMain.IncludeTemplateName = chkIncludeTemplateName.ToggleState == ToggleState.On;
                    MMain.IncludeTemplatePath = chkIncludeTemplatePath.ToggleState == ToggleState.On;
                    MMain.HyperlinkExists = chkHyperlinkExists.ToggleState == ToggleState.On;
                    MMain.ShowWindowsShortcutsInHyperlinksTab = chkShowWindowsShortcutsInHyperlinksTab.ToggleState == ToggleState.On;
                    MMain.UltraFastScan = chkUltraFastScan.ToggleState == ToggleState.On;
                    MMain.FrequentRefresh = chkFrequentRefresh.ToggleState == ToggleState.On;
                    MMain.EventLog = chkEventLog.ToggleState == ToggleState.On;
                    MMain.SkipTempFiles = chkSkipTempFiles.ToggleState == ToggleState.On;
                    MMain.ListFoldersConsole = chkListFoldersConsole.ToggleState == ToggleState.On;
                    MMain.ListDocumentsConsole = chkListDocumentsConsole.ToggleState == ToggleState.On;
                    MMain.RemoveExcelSharing = chkRemoveExcelSharing.ToggleState == ToggleState.On;
                    MMain.AutoConvert = chkAutoConvert.ToggleState == ToggleState.On;
                    MMain.FileExportType = rbFileTypeExportASCII.ToggleState == ToggleState.On ? "ASCII" : "Unicode";
                    MMain.CheckURLType = rbURLTypeHTTP.ToggleState == ToggleState.On ? "WinHTTPRequest" : "MSXML";

                    // This is an else-if chain with HEAD as the fallback, so when no method option
                    // is on the session gets HEAD even though no URLTypeMethod line was written.
                    if (rbPOST.ToggleState == ToggleState.On)
                        MMain.URLTypeMethod = "POST";
                    else if (rbGET.ToggleState == ToggleState.On)
                        MMain.URLTypeMethod = "GET";
                    else
                        MMain.URLTypeMethod = "HEAD";

                    // Uses the same unit codes and fallback as when writing, so session and file
                    // agree.
                    if (rbFileSizeBytes.ToggleState == ToggleState.On)
                        MMain.FileSize = 1;
                    else if (rbFileSizeKB.ToggleState == ToggleState.On)
                        MMain.FileSize = 2;
                    else if (rbFileSizeMB.ToggleState == ToggleState.On)
                        MMain.FileSize = 3;
                    else if (rbFileSizeGB.ToggleState == ToggleState.On)
                        MMain.FileSize = 4;
                    else
                        MMain.FileSize = 1;

                    // Same alignment codes and centre fallback as the written value.
                    if (rbPBAlignLeft.ToggleState == ToggleState.On)
                        MMain.PBAlignment = 1;
                    else if (rbPBAlignCenter.ToggleState == ToggleState.On)
                        MMain.PBAlignment = 2;
                    else if (rbPBAlignRight.ToggleState == ToggleState.On)
                        MMain.PBAlignment = 3;
                    else
                        MMain.PBAlignment = 2;

                    if (rbDashboardTimeSeconds.ToggleState == ToggleState.On)
                        MMain.DashboardTime = 1;
                    else if (rbDashboardTimeMinutes.ToggleState == ToggleState.On)
                        MMain.DashboardTime = 2;
                    else if (rbDashboardTimeHours.ToggleState == ToggleState.On)
                        MMain.DashboardTime = 3;
                    else
                        MMain.DashboardTime = 1;

                    // Same 0, 1, 2 versioning codes as written above.
                    if (rbMajorVersion.ToggleState == ToggleState.On)
                        MMain.SPVersioningType = 0;
                    else if (rbMinorVersion.ToggleState == ToggleState.On)
                        MMain.SPVersioningType = 1;
                    else
                        MMain.SPVersioningType = 2;

                    MMain.KeepLastModificationDate = chkLastModificationDate.ToggleState == ToggleState.On;
                    // Forced on in the session regardless of any control, matching the True
                    // written to the file.
                    MMain.RestartOfficeApplicationsAfterProcessing = true;
                    MMain.SuppressWarnings = chkSuppressWarnings.ToggleState == ToggleState.On;
                    MMain.SPKeepContentApproval = chkSPKeepContentApproval.ToggleState == ToggleState.On;
                    MMain.SPKeepPublishStatus = chkSPKeepPublishStatus.ToggleState == ToggleState.On;
                    MMain.SPAddRMFields = chkSPAddRMFields.ToggleState == ToggleState.On;
                    MMain.SPThrottlingOff = chkSPThrottlingOff.ToggleState == ToggleState.On;
                    MMain.SPDisableForceCheckOut = chkSPDisableForceCheckOut.ToggleState == ToggleState.On;
                    MMain.SPEnforceCheckIn = chkSPEnforceCheckIn.ToggleState == ToggleState.On;
                    MMain.SPReplaceMagicCheckOut = chkSPReplaceMagicCheckOut.ToggleState == ToggleState.On;
                    MMain.SPAllSharePointLibraries = chkSPAllSharePointLibraries.ToggleState == ToggleState.On;
                    MMain.SPRequireVersioning = chkSPRequireVersioning.ToggleState == ToggleState.On;
                    MMain.SPLastAccessedDate = chkSPLastAccessedDate.ToggleState == ToggleState.On;
                    MMain.SPLastModifiedDate = chkSPLastModifiedDate.ToggleState == ToggleState.On;
                    MMain.EnforceMemoryCleanup = chkEnforceMemoryCleanup.ToggleState == ToggleState.On;
                    MMain.ShowScanningSummary = chkShowScanningSummary.ToggleState == ToggleState.On;
                    MMain.DocsAgeStats = chkDocsAgeStats.ToggleState == ToggleState.On;
                    MMain.ShowReplacementSummary = chkShowReplacementSummary.ToggleState == ToggleState.On;
                    MMain.EnableFiltering = chkEnableFiltering.ToggleState == ToggleState.On;

                    // Outside the NRM licence multiple passwords are switched off in the session
                    // and the checkbox is cleared on the form. The file line was already written
                    // from the checkbox before it was cleared.
                    if (MMain.LicenseProductID != "NRM")
                    {
                        MMain.MultiplePasswords = false;
                        chkMultiplePasswords.ToggleState = ToggleState.Off;
                    }
                    else
                    {
                        MMain.MultiplePasswords = chkMultiplePasswords.ToggleState == ToggleState.On;
                    }

                    // These conversions run without IsNumeric guards and rely on the sanitizing
                    // phase. The pause, wait, time limit, HTTP, sleep and throttle boxes were all
                    // made numeric and non-negative there.
                    MMain.AutoPauseAfter = Conversions.ToInteger(txtAutoPauseAfter.Text);
                    MMain.AutoPauseDuration = Conversions.ToInteger(txtAutoPauseDuration.Text);
                    MMain.NumberOfThreads = Convert.ToInt32(txtNumberOfThreads.Value);
                    MMain.maxThreads = MMain.NumberOfThreads;
                    MMain.FileToSkipSize = Conversions.ToLong(txtFileSizeToSkip.Text);
                    // This box was not sanitized, so the conversion is guarded. For non-numeric
                    // text the session keeps the 1000 fallback assigned while writing.
                    if (Versioned.IsNumeric(txtRereadConfigurationDocuments.Text))
                        MMain.RereadConfigurationDocuments = Conversions.ToInteger(txtRereadConfigurationDocuments.Text);
                    MMain.RereadConfiguration = chkRereadConfiguration.ToggleState == ToggleState.On;
                    MMain.MaxMemory = Convert.ToInt32(txtMaxMemory.Value);
                    MMain.Language = ddlLanguage.SelectedIndex;
                    MMain.WaitToFinish = Conversions.ToInteger(txtWaitToFinish.Text);
                    MMain.MaxDocumentProcessingTime = Conversions.ToInteger(txtMaxDocumentProcessingTime.Text);
                    MMain.HTTPConnections = Conversions.ToInteger(txtHTTPConnections.Text);
                    MMain.CheckURLSleep = Conversions.ToLong(txtURLCheckSleep.Text);
                    // Timeout and refresh boxes are also unsanitized, so each is guarded and keeps
                    // the value set while writing when its text is not numeric.
                    if (Versioned.IsNumeric(txtHTTPRequestTimeout.Text))
                        MMain.HTTPRequestTimeout = Conversions.ToLong(txtHTTPRequestTimeout.Text);
                    if (Versioned.IsNumeric(txtReadFoldersRefresh.Text))
                        MMain.ReadFoldersRefresh = Conversions.ToInteger(txtReadFoldersRefresh.Text);
                    MMain.SPThrottleSleepTime = Conversions.ToInteger(txtSPThrottlingSleepTIme.Text);
                    // Conversions.ToShort throws outside the short range, for example on "40000",
                    // and the catch restores 5000, matching what was written.
                    try
                    {
                        MMain.SPQueryRowCount = Conversions.ToShort(txtSPQueryRowCount.Text);
                    }
                    catch (Exception)
                    {
                        MMain.SPQueryRowCount = 5000;
                    }
                    // Repeats the PushExport rule for the session: numeric values below 1 become
                    // 100 on the form and in the session.
                    if (Versioned.IsNumeric(txtPushExport.Text))
                    {
                        if (Conversions.ToInteger(txtPushExport.Text) < 1)
                            txtPushExport.Text = "100";
                        MMain.PushExport = Conversions.ToInteger(txtPushExport.Text);
                    }
                    else
                    {
                        MMain.PushExport = 100;
                    }
                }
            }
            catch (Exception)
            {
                // Every exception in the try, whether from file access or from converting a value,
                // reaches this handler. It sets boolSaveFailed and shows the same message with the
                // configuration file path, and nothing is rethrown.
                boolSaveFailed = true;
                Interaction.MsgBox("You do not have rights to save file locally on hard disk, please contact your system administrator!\r\n\r\nLocation/File: " + configFile, MsgBoxStyle.Information, "ReplaceMagic- Security Limitation");
            }
        }
    }
}
