/*
 * Fills the tabbed configuration form from the shared settings on MMain and keeps a few dependent
 * controls consistent while the user edits them. Load copies each stored value into a text box,
 * spinner, check box or radio button, then applies the edition rule keyed on LicenseProductID
 * "NRM", which forces several options off after they were loaded. InitialLoad is true only while
 * Load fills the controls and is cleared before the page visibility is set. Activated and the
 * Leave handlers work only on the controls; none of the code here writes back to MMain.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Management;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Microsoft.Win32.SafeHandles;
using System.Windows.Forms;
using System.Resources;



namespace Cynotia.ReplaceMagic
{
public partial class FrmConfigurationTabbed : Telerik.WinControls.UI.RadForm
{

	/// <summary>
	/// Sets the CSV radio to the opposite of the RTF radio, so one of the two log types is on after
	/// every RTF change, including when RTF is switched off.
	/// </summary>
	private void rbExtraLogTypeRTF_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
	{
		if (rbExtraLogTypeRTF.ToggleState == ToggleState.On)
		{
			rbExtraLogTypeCSV.ToggleState = ToggleState.Off;
		}
		else
		{
			rbExtraLogTypeCSV.ToggleState = ToggleState.On;
		}
	}

	/// <summary>
	/// Runs each time the form becomes active, so any unsaved text in the logs location box is
	/// replaced by the stored location. When that location is empty, the shared all-users folder is
	/// shown instead. The CompareString calls pass false, so they compare case-sensitively, and the
	/// Visual Basic comparison treats a null string as equal to "".
	/// </summary>
	private void FrmConfiguration_Activated(object sender, EventArgs e)
	{
		if (Operators.CompareString(MMain.LogsLocation, "", false) != 0)
		{
			txtLogsLocation.Text = MMain.LogsLocation;
		}
		else
		{
			txtLogsLocation.Text = MMain.ReturnLocalFolderAllUsers();
		}
	}

	private void FrmConfiguration_Load(object sender, EventArgs e)
	{
		// The client size at load becomes the lower bound for resizing, so the form cannot be
		// shrunk below its starting layout.
		MinimumSize = ClientSize;
		// A placeholder selection only; the stored language index replaces it further down, after
		// InitialLoad is set.
		ddlLanguage.SelectedIndex = 0;
		// Stays true until every control has been filled from MMain.
		InitialLoad = true;

		rpvConfiguration.SelectedPage = rpvpConfiguration;

		// The label shows the raw stored location, which can be empty, while the text box below
		// falls back to the all-users folder.
		lblLogLocation.Text = "Logs location: " + MMain.LogsLocation;
		// Built from the product name and the assembly ProductVersion, giving "Configuration -
		// <product> (Version <version>)".
		this.Text = "Configuration - " + MMain.AppProductName + " (Version " + this.ProductVersion + ")";
		txtPasswordUnprotect.Text = MMain.PasswordUnprotect;
		txtPasswordOpen.Text = MMain.PasswordOpen;
		txtAutoPauseAfter.Text = MMain.AutoPauseAfter.ToString();
		txtAutoPauseDuration.Text = MMain.AutoPauseDuration.ToString();
		txtPushExport.Text = Conversions.ToString(MMain.PushExport);
		txtImportSeparator.Text = MMain.ImportSeparator;
		txtFDImportSeparator.Text = MMain.FDImportDelimiter;
		txtNumberOfThreads.Value = MMain.NumberOfThreads;
		txtFileSizeToSkip.Text = Conversions.ToString(MMain.FileToSkipSize);
		txtRereadConfigurationDocuments.Text = Conversions.ToString(MMain.RereadConfigurationDocuments);
		// The document count box is editable only while re-reading of the configuration is on.
		if (MMain.RereadConfiguration)
		{
			chkRereadConfiguration.ToggleState = ToggleState.On;
			txtRereadConfigurationDocuments.Enabled = true;
		}
		else
		{
			chkRereadConfiguration.ToggleState = ToggleState.Off;
			txtRereadConfigurationDocuments.Enabled = false;
		}
		
		txtMaxMemory.Value = MMain.MaxMemory;

		// MMain.Language is used directly as a position in the dropdown's item list.
		ddlLanguage.SelectedIndex = MMain.Language;

		txtWaitToFinish.Text = MMain.WaitToFinish.ToString();
		txtMaxDocumentProcessingTime.Text = MMain.MaxDocumentProcessingTime.ToString();
		txtHTTPConnections.Text = Conversions.ToString(MMain.HTTPConnections);
		txtURLCheckSleep.Text = Conversions.ToString(MMain.CheckURLSleep);
		txtHTTPRequestTimeout.Text = Conversions.ToString(MMain.HTTPRequestTimeout);
		txtReadFoldersRefresh.Text = Conversions.ToString(MMain.ReadFoldersRefresh);
		txtSPThrottlingSleepTIme.Text = MMain.SPThrottleSleepTime.ToString();
		txtSPQueryRowCount.Text = MMain.SPQueryRowCount.ToString();

		//CHECKBOXES INIT
		if (MMain.CreateLogFile)
		{
			chkCreateLogFile.ToggleState = ToggleState.On;
		}
		else
		{
			chkCreateLogFile.ToggleState = ToggleState.Off;
		}


		if (MMain.ExtraLogInfo)
		{
			chkExtraLogInfo.ToggleState = ToggleState.On;
		}
		else
		{
			chkExtraLogInfo.ToggleState = ToggleState.Off;
		}


		if (MMain.InvalidXMLCharacters)
		{
			chkInvalidXMLCharacters.ToggleState = ToggleState.On;
		}
		else
		{
			chkInvalidXMLCharacters.ToggleState = ToggleState.Off;
		}

		//FORMAT RTF ?
		if (Operators.CompareString(MMain.ExtraLogType, "RTF", false) == 0)
		{
			rbExtraLogTypeRTF.ToggleState = ToggleState.On;
			rbExtraLogTypeCSV.ToggleState = ToggleState.Off;
		}
		else
		{
			rbExtraLogTypeRTF.ToggleState = ToggleState.Off;
			rbExtraLogTypeCSV.ToggleState = ToggleState.On;
		}


		if (MMain.CreateNewLogFile)
		{
			chkCreateNewLogFile.ToggleState = ToggleState.On;
		}
		else
		{
			chkCreateNewLogFile.ToggleState = ToggleState.Off;
		}
		// This value is written again at the end of Load, which falls back to the all-users folder
		// when it is empty.
		txtLogsLocation.Text = MMain.LogsLocation;


		if (MMain.ChangeReadOnlyDocuments)
		{
			chkChangeReadOnlyDocuments.ToggleState = ToggleState.On;
		}
		else
		{
			chkChangeReadOnlyDocuments.ToggleState = ToggleState.Off;
		}

		if (MMain.SkipEmptyHyperlinks)
		{
			chkSkipEmptyHyperlinks.ToggleState = ToggleState.On;
		}
		else
		{
			chkSkipEmptyHyperlinks.ToggleState = ToggleState.Off;
		}


		if (MMain.SkipOfflineDocuments)
		{
			chkSkipOfflineDocuments.ToggleState = ToggleState.On;
		}
		else
		{
			chkSkipOfflineDocuments.ToggleState = ToggleState.Off;
		}

		if (MMain.SkipPDFTextToDisplay)
		{
			chkSkipPDFTextToDisplay.ToggleState = ToggleState.On;
		}
		else
		{
			chkSkipPDFTextToDisplay.ToggleState = ToggleState.Off;
		}

		// The refresh interval box is enabled only when read-folder status updates are on.
		if (MMain.UpdateReadFoldersStatus)
		{
			chkUpdateReadFoldersStatus.ToggleState = ToggleState.On;
			txtReadFoldersRefresh.Enabled = true;
		}
		else
		{
			chkUpdateReadFoldersStatus.ToggleState = ToggleState.Off;
			txtReadFoldersRefresh.Enabled = false;
		}

		if (MMain.ContinueReplacements)
		{
			chkContinueReplacements.ToggleState = ToggleState.On;
		}
		else
		{
			chkContinueReplacements.ToggleState = ToggleState.Off;
		}

		if (MMain.SkipFileLinkChangeLonger255)
		{
			chkSkipFilelinkChangeLonger255.ToggleState = ToggleState.On;
		}
		else
		{
			chkSkipFilelinkChangeLonger255.ToggleState = ToggleState.Off;
		}

		if (MMain.CheckBrokenLinks)
		{
			chkCheckBrokenLinks.ToggleState = ToggleState.On;
		}
		else
		{
			chkCheckBrokenLinks.ToggleState = ToggleState.Off;
		}

		if (MMain.SaveVisioInNewFormat)
		{
			chkSaveVisioInNewFormat.ToggleState = ToggleState.On;
		}
		else
		{
			chkSaveVisioInNewFormat.ToggleState = ToggleState.Off;
		}

		if (MMain.LongPathOpen)
		{
			chkLongPathOpen.ToggleState = ToggleState.On;
		}
		else
		{
			chkLongPathOpen.ToggleState = ToggleState.Off;
		}

		if (MMain.FileOwnerShow)
		{
			chkOwner.ToggleState = ToggleState.On;
		}
		else
		{
			chkOwner.ToggleState = ToggleState.Off;
		}
		if (MMain.IncludeTemplateName)
		{
			chkIncludeTemplateName.ToggleState = ToggleState.On;
		}
		else
		{
			chkIncludeTemplateName.ToggleState = ToggleState.Off;
		}

		if (MMain.IncludeTemplatePath)
		{
			chkIncludeTemplatePath.ToggleState = ToggleState.On;
		}
		else
		{
			chkIncludeTemplatePath.ToggleState = ToggleState.Off;
		}

		if (MMain.HyperlinkExists)
		{
			chkHyperlinkExists.ToggleState = ToggleState.On;
		}
		else
		{
			chkHyperlinkExists.ToggleState = ToggleState.Off;
		}

		if (MMain.ShowWindowsShortcutsInHyperlinksTab)
		{
			chkShowWindowsShortcutsInHyperlinksTab.ToggleState = ToggleState.On;
		}
		else
		{
			chkShowWindowsShortcutsInHyperlinksTab.ToggleState = ToggleState.Off;
		}

		if (MMain.UltraFastScan)
		{
			chkUltraFastScan.ToggleState = ToggleState.On;
		}
		else
		{
			chkUltraFastScan.ToggleState = ToggleState.Off;
		}

		if (MMain.FrequentRefresh)
		{
			chkFrequentRefresh.ToggleState = ToggleState.On;
		}
		else
		{
			chkFrequentRefresh.ToggleState = ToggleState.Off;
		}

		if (MMain.EventLog)
		{
			chkEventLog.ToggleState = ToggleState.On;
		}
		else
		{
			chkEventLog.ToggleState = ToggleState.Off;
		}

		if (MMain.SkipTempFiles)
		{
			chkSkipTempFiles.ToggleState = ToggleState.On;
		}
		else
		{
			chkSkipTempFiles.ToggleState = ToggleState.Off;
		}

		// Listing documents depends on listing folders. When folders are off, the documents box is
		// switched off and disabled. When folders are on, its Enabled state is left unchanged.
		if (MMain.ListFoldersConsole)
		{
			chkListFoldersConsole.ToggleState = ToggleState.On;
		}
		else
		{
			chkListFoldersConsole.ToggleState = ToggleState.Off;
			chkListDocumentsConsole.Enabled = false;
			chkListDocumentsConsole.ToggleState = ToggleState.Off;
		}

		// Both operands are plain flags, so the non-short-circuit & gives the same result as &&.
		// Documents end up on only when both stored flags are true.
		if (MMain.ListDocumentsConsole & MMain.ListFoldersConsole)
		{
			chkListDocumentsConsole.ToggleState = ToggleState.On;
		}
		else
		{
			chkListDocumentsConsole.ToggleState = ToggleState.Off;
		}

		if (MMain.RemoveExcelSharing)
		{
			chkRemoveExcelSharing.ToggleState = ToggleState.On;
		}
		else
		{
			chkRemoveExcelSharing.ToggleState = ToggleState.Off;
		}

		if (MMain.AutoConvert)
		{
			chkAutoConvert.ToggleState = ToggleState.On;
		}
		else
		{
			chkAutoConvert.ToggleState = ToggleState.Off;
		}

		//FORMAT UNICODE ?
		if (Operators.CompareString(MMain.FileExportType, "ASCII", false) == 0)
		{
			rbFileTypeExportASCII.ToggleState = ToggleState.On;
			rbFileTypeExportUnicode.ToggleState = ToggleState.Off;
		}
		else
		{
			rbFileTypeExportASCII.ToggleState = ToggleState.Off;
			rbFileTypeExportUnicode.ToggleState = ToggleState.On;
		}

		//RADIO BUTTONS INIT

		if (Operators.CompareString(MMain.CheckURLType, "WinHTTPRequest", false) == 0)
		{
			rbURLTypeHTTP.ToggleState = ToggleState.On;
			rbURLTypeXML.ToggleState = ToggleState.Off;
		}
		else
		{
			rbURLTypeHTTP.ToggleState = ToggleState.Off;
			rbURLTypeXML.ToggleState = ToggleState.On;
		}

		// An unknown method, or a null string (which a C# string switch sends to default), falls
		// back to HEAD, the same as "HEAD" itself.
		switch (MMain.URLTypeMethod)
		{
			case "HEAD":
				rbHEAD.ToggleState = ToggleState.On;
				rbGET.ToggleState = ToggleState.Off;
				rbPOST.ToggleState = ToggleState.Off;
				break;
			case "GET":
				rbGET.ToggleState = ToggleState.On;
				rbHEAD.ToggleState = ToggleState.Off;
				rbPOST.ToggleState = ToggleState.Off;
				break;
			case "POST":
				rbGET.ToggleState = ToggleState.Off;
				rbPOST.ToggleState = ToggleState.On;
				rbHEAD.ToggleState = ToggleState.Off;
				break;
			default:
				rbHEAD.ToggleState = ToggleState.On;
				rbGET.ToggleState = ToggleState.Off;
				rbPOST.ToggleState = ToggleState.Off;
				break;
		}

		// 1, 2 and 3 mean left, center and right. Any other value, such as 0, shows center.
		switch (MMain.PBAlignment)
		{
			case 1:
				rbPBAlignLeft.ToggleState = ToggleState.On;
				rbPBAlignCenter.ToggleState = ToggleState.Off;
				rbPBAlignRight.ToggleState = ToggleState.Off;
				break;
			case 2:
				rbPBAlignLeft.ToggleState = ToggleState.Off;
				rbPBAlignCenter.ToggleState = ToggleState.On;
				rbPBAlignRight.ToggleState = ToggleState.Off;
				break;
			case 3:
				rbPBAlignLeft.ToggleState = ToggleState.Off;
				rbPBAlignCenter.ToggleState = ToggleState.Off;
				rbPBAlignRight.ToggleState = ToggleState.On;
				break;
			default:
				rbPBAlignLeft.ToggleState = ToggleState.Off;
				rbPBAlignCenter.ToggleState = ToggleState.On;
				rbPBAlignRight.ToggleState = ToggleState.Off;
				break;
		}
		// 1, 2 and 3 select seconds, minutes and hours. Any other value shows seconds.
		switch (MMain.DashboardTime)
		{
			case 1:
				rbDashboardTimeSeconds.ToggleState = ToggleState.On;
				rbDashboardTimeMinutes.ToggleState = ToggleState.Off;
				rbDashboardTimeHours.ToggleState = ToggleState.Off;
				break;
			case 2:
				rbDashboardTimeSeconds.ToggleState = ToggleState.Off;
				rbDashboardTimeMinutes.ToggleState = ToggleState.On;
				rbDashboardTimeHours.ToggleState = ToggleState.Off;
				break;
			case 3:
				rbDashboardTimeSeconds.ToggleState = ToggleState.Off;
				rbDashboardTimeMinutes.ToggleState = ToggleState.Off;
				rbDashboardTimeHours.ToggleState = ToggleState.On;
				break;
			default:
				rbDashboardTimeSeconds.ToggleState = ToggleState.On;
				rbDashboardTimeMinutes.ToggleState = ToggleState.Off;
				rbDashboardTimeHours.ToggleState = ToggleState.Off;
				break;
		}

		// Values 0, 1 and 2 select major, minor and keep-old version. Any other value is treated
		// like 2.
		switch (MMain.SPVersioningType)
		{

			case 0: // major version
				rbMajorVersion.ToggleState = ToggleState.On;
				rbMinorVersion.ToggleState = ToggleState.Off;
				rbKeepVersion.ToggleState = ToggleState.Off;
				break;
			case 1: // minor version
				rbMajorVersion.ToggleState = ToggleState.Off;
				rbMinorVersion.ToggleState = ToggleState.On;
				rbKeepVersion.ToggleState = ToggleState.Off;
				break;

			case 2: // keep old version
				rbMajorVersion.ToggleState = ToggleState.Off;
				rbMinorVersion.ToggleState = ToggleState.Off;
				rbKeepVersion.ToggleState = ToggleState.On;
				break;
			default:
				rbMajorVersion.ToggleState = ToggleState.Off;
				rbMinorVersion.ToggleState = ToggleState.Off;
				rbKeepVersion.ToggleState = ToggleState.On;
				break;
		}

		// There is no default branch, so a value outside 1 to 4 leaves these radios in whatever
		// state they already had.
		switch (MMain.FileSize)
		{

			case 1: // bytes
				rbFileSizeBytes.ToggleState = ToggleState.On;
				rbFileSizeKB.ToggleState = ToggleState.Off;
				rbFileSizeMB.ToggleState = ToggleState.Off;
				rbFileSizeGB.ToggleState = ToggleState.Off;
				break;
			case 2: // KB
				rbFileSizeBytes.ToggleState = ToggleState.Off;
				rbFileSizeKB.ToggleState = ToggleState.On;
				rbFileSizeMB.ToggleState = ToggleState.Off;
				rbFileSizeGB.ToggleState = ToggleState.Off;
				break;
			case 3: // MB
				rbFileSizeBytes.ToggleState = ToggleState.Off;
				rbFileSizeKB.ToggleState = ToggleState.Off;
				rbFileSizeMB.ToggleState = ToggleState.On;
				rbFileSizeGB.ToggleState = ToggleState.Off;
				break;
			case 4: // GB
				rbFileSizeBytes.ToggleState = ToggleState.Off;
				rbFileSizeKB.ToggleState = ToggleState.Off;
				rbFileSizeMB.ToggleState = ToggleState.Off;
				rbFileSizeGB.ToggleState = ToggleState.On;
				break;
		}

		if (MMain.KeepLastModificationDate)
		{
			chkLastModificationDate.ToggleState = ToggleState.On;
		}
		else
		{
			chkLastModificationDate.ToggleState = ToggleState.Off;
		}

		if (MMain.SuppressWarnings)
		{
			chkSuppressWarnings.ToggleState = ToggleState.On;
		}
		else
		{
			chkSuppressWarnings.ToggleState = ToggleState.Off;
		}
		if (MMain.SPKeepContentApproval)
		{
			chkSPKeepContentApproval.ToggleState = ToggleState.On;
		}
		else
		{
			chkSPKeepContentApproval.ToggleState = ToggleState.Off;
		}

		if (MMain.SPKeepPublishStatus)
		{
			chkSPKeepPublishStatus.ToggleState = ToggleState.On;
		}
		else
		{
			chkSPKeepPublishStatus.ToggleState = ToggleState.Off;
		}

		if (MMain.SPAddRMFields)
		{
			chkSPAddRMFields.ToggleState = ToggleState.On;
		}
		else
		{
			chkSPAddRMFields.ToggleState = ToggleState.Off;
		}

		if (MMain.SPThrottlingOff)
		{
			chkSPThrottlingOff.ToggleState = ToggleState.On;
		}
		else
		{
			chkSPThrottlingOff.ToggleState = ToggleState.Off;
		}

		if (MMain.SPDisableForceCheckOut)
		{
			chkSPDisableForceCheckOut.ToggleState = ToggleState.On;
		}
		else
		{
			chkSPDisableForceCheckOut.ToggleState = ToggleState.Off;
		}

		if (MMain.SPEnforceCheckIn)
		{
			chkSPEnforceCheckIn.ToggleState = ToggleState.On;
		}
		else
		{
			chkSPEnforceCheckIn.ToggleState = ToggleState.Off;
		}

		if (MMain.SPReplaceMagicCheckOut)
		{
			chkSPReplaceMagicCheckOut.ToggleState = ToggleState.On;
		}
		else
		{
			chkSPReplaceMagicCheckOut.ToggleState = ToggleState.Off;
		}

		if (MMain.SPAllSharePointLibraries)
		{
			chkSPAllSharePointLibraries.ToggleState = ToggleState.On;
		}
		else
		{
			chkSPAllSharePointLibraries.ToggleState = ToggleState.Off;
		}

		// This runs after the versioning switch, so when versioning is not required it overrides
		// that choice. The group is disabled and keep-version is checked through CheckState.
		if (MMain.SPRequireVersioning)
		{
			chkSPRequireVersioning.ToggleState = ToggleState.On;
		}
		else
		{
			chkSPRequireVersioning.ToggleState = ToggleState.Off;
			groupVersioning.Enabled = false;
			rbKeepVersion.CheckState = CheckState.Checked;
		}

		if (MMain.SPLastAccessedDate)
		{
			chkSPLastAccessedDate.ToggleState = ToggleState.On;
		}
		else
		{
			chkSPLastAccessedDate.ToggleState = ToggleState.Off;
		}

		if (MMain.SPLastModifiedDate)
		{
			chkSPLastModifiedDate.ToggleState = ToggleState.On;
		}
		else
		{
			chkSPLastModifiedDate.ToggleState = ToggleState.Off;
		}

		if (MMain.EnforceMemoryCleanup)
		{
			chkEnforceMemoryCleanup.ToggleState = ToggleState.On;
		}
		else
		{
			chkEnforceMemoryCleanup.ToggleState = ToggleState.Off;
		}

		// When the scanning summary is off, the age statistics box is switched off and disabled.
		if (MMain.ShowScanningSummary)
		{
			chkShowScanningSummary.ToggleState = ToggleState.On;
		}
		else
		{
			chkShowScanningSummary.ToggleState = ToggleState.Off;
			chkDocsAgeStats.ToggleState = ToggleState.Off;
			chkDocsAgeStats.Enabled = false;
		}
		if (MMain.DocsAgeStats)
		{
			chkDocsAgeStats.ToggleState = ToggleState.On;
		}
		else
		{
			chkDocsAgeStats.ToggleState = ToggleState.Off;
		}
		if (MMain.ShowReplacementSummary)
		{
			chkShowReplacementSummary.ToggleState = ToggleState.On;
		}
		else
		{
			chkShowReplacementSummary.ToggleState = ToggleState.Off;
		}

		if (MMain.EnableFiltering)
		{
			chkEnableFiltering.ToggleState = ToggleState.On;
		}
		else
		{
			chkEnableFiltering.ToggleState = ToggleState.Off;
		}

		// The stored flag counts only for license "NRM". For any other license, the box shows off
		// even if the setting is true.
		if (MMain.MultiplePasswords & Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
		{
			chkMultiplePasswords.ToggleState = ToggleState.On;
		}
		else
		{
			chkMultiplePasswords.ToggleState = ToggleState.Off;
		}

		//CHANGE TO OFF WHEN IT IS NOT PROFESSIONAL EDITION
		if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
		{
			// For every license ID other than "NRM", these options are switched off after loading,
			// and the push export value becomes "100" regardless of the stored setting. Because
			// this block runs after the options are loaded, the stored values never show for such
			// licenses.
			chkCheckBrokenLinks.ToggleState = ToggleState.Off;
			chkHyperlinkExists.ToggleState = ToggleState.Off;
			chkUltraFastScan.ToggleState = ToggleState.Off;
			chkFrequentRefresh.ToggleState = ToggleState.Off;
			chkEventLog.ToggleState = ToggleState.Off;
			chkSkipTempFiles.ToggleState = ToggleState.Off;
			txtPushExport.Text = "100";
			chkMultiplePasswords.ToggleState = ToggleState.Off;

		}

		// The path is shown in brackets, for example "[C:\pw.txt]". The label is visible only when
		// a path is set and the multiple-password box ended up on. That box state is read after
		// the edition block, so the label is never visible for a license other than "NRM".
		lblPasswordsFile.Text = "[" + MMain.PasswordsImportFile + "]";
		if (Operators.CompareString(MMain.PasswordsImportFile, "", false) != 0 & chkMultiplePasswords.ToggleState == ToggleState.On)
		{
			lblPasswordsFile.Visible = true;
		}
		else
		{
			lblPasswordsFile.Visible = false;
		}

		// Same fallback as Activated. It replaces the raw value set earlier when the stored
		// location is empty.
		if (Operators.CompareString(MMain.LogsLocation, "", false) != 0)
		{
			txtLogsLocation.Text = MMain.LogsLocation;
		}
		else
		{
			txtLogsLocation.Text = MMain.ReturnLocalFolderAllUsers();
		}

		// Cleared before the tab visibility and the processor label are set; neither depends on
		// the flag.
		InitialLoad = false;

		//INIT VISIBILITY
		rpvpSharePointConfiguration.Item.Visibility = ElementVisibility.Visible;
		// The SharePoint page is always shown. The database and notification pages appear only
		// when their test flags are set.
		if (MMain.DBWizardTest)
			rpvpDatabaseConfiguration.Item.Visibility = ElementVisibility.Visible;
		else
			rpvpDatabaseConfiguration.Item.Visibility = ElementVisibility.Hidden;
		if (MMain.NotificationWizardTest)
			rpvpNotificationSystem.Item.Visibility = ElementVisibility.Visible;
		else
			rpvpNotificationSystem.Item.Visibility = ElementVisibility.Hidden;

		// With 8 logical processors, the label reads " [# logical processors: 8]".
		lblNumberOfThreads2.Text = " [# logical processors: " + Environment.ProcessorCount + "]";
	}

	/// <summary>
	/// Only the exact text "0" triggers this; "00" or " 0" leave the duration unchanged. A zero
	/// "pause after" value sets the duration to zero as well.
	/// </summary>
	private void txtAutoPauseAfter_Leave(object sender, EventArgs e)
	{
		if (Operators.CompareString(txtAutoPauseAfter.Text, "0", false) == 0)
		{
			txtAutoPauseDuration.Text = "0";
		}
	}


	/// <summary>
	/// Applies only to licenses other than "NRM". For those, a value other than "0" shows the
	/// edition message, and the box is reset to "100" in every case, including after "0", which
	/// shows no message. For "NRM" the entered value is kept.
	/// </summary>
	private void txtPushExport_Leave(object sender, EventArgs e)
	{
		if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
		{
			if (Operators.CompareString(txtPushExport.Text, "0", false) != 0)
			{
				Interaction.MsgBox("Flash export after XXX files option is available only in Professional edition!", MsgBoxStyle.Information, "ReplaceMagic- Edition Limitation");
			}

			txtPushExport.Text = "100";
		}

	}

	/// <summary>
	/// A separator is at most one character. Longer input is cut to its first character, so ";,"
	/// becomes ";". An empty box is left as is.
	/// </summary>
	private void txtImportSeparator_Leave(object sender, EventArgs e)
	{
		if (txtImportSeparator.Text.Length > 1)
		{
			Interaction.MsgBox("Separator size is max. 1 character!", MsgBoxStyle.Information, "ReplaceMagic- Info");
			txtImportSeparator.Text = txtImportSeparator.Text.Substring(0, 1);
		}
	}

	/// <summary>
	/// Same one-character rule for the FD import delimiter.
	/// </summary>
	private void txtFDImportSeparator_Leave(object sender, EventArgs e)
	{
		if (txtFDImportSeparator.Text.Length > 1)
		{
			Interaction.MsgBox("Separator size is max. 1 character!", MsgBoxStyle.Information, "ReplaceMagic- Info");
			txtFDImportSeparator.Text = txtFDImportSeparator.Text.Substring(0, 1);
		}
	}


	/// <summary>
	/// On focus the whole password is selected, so typing replaces it. The text as it stood on
	/// entry is kept in Tag.
	/// </summary>
	private void txtPasswordOpen_Enter(object sender, EventArgs e)
	{
		RadTextBox myTxtBox = txtPasswordOpen;

		myTxtBox.SelectionStart = 0;
		myTxtBox.SelectionLength = myTxtBox.Text.Length;

		myTxtBox.Tag = myTxtBox.Text;
	}


}
}
