/*
 * Sets up the multi-pair search-and-replace dialog and exposes the options it collects. On load it
 * reads the stored configuration and, when saving of configuration is on, restores the controls
 * from the saved SC values. It then sets the backup extension, creates the import, export and
 * hyperlink-filter dialogs, and enables option pages by application ID. Import and export move
 * search/replace pairs between lstSearchMore and a text file, one pair per line split by
 * MMain.ImportSeparator. Both are gated by the license ID and by the shared MMain.ImportPairs and
 * MMain.ExportPairs flags. The get methods only read fields and shared settings for the caller,
 * and Canceled reports whether the dialog was closed through Cancel.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
	public partial class FrmSearchMore : Telerik.WinControls.UI.RadForm
	{
		/// <summary>
		/// Order matters here: LoadConfiguration runs before any SC value is read, and the
		/// saved-configuration block runs before the backup-extension step further down.
		/// </summary>
		private void FrmSearchMore_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			DBWork = new cDBWork();
			StringRest = "Password=" + Cynotia.ReplaceMagic.MMain.ProcessingStarter;
			
		frmDocProp = new FrmDocProperties();

			LoadConfiguration();

			// With hyperlinks-only off, the three link-scope radio buttons are locked and reset to
			// all links. If the saved configuration then turns hyperlinks-only on, they are
			// re-enabled below.
			if (!chkHyperlinksOnly.Checked)
			{
				//disable these
				rbAllLinks.Enabled = false;
				rbOnlyFileLinks.Enabled = false;
				rbOnlyHyperlinks.Enabled = false;
				rbAllLinks.CheckState = CheckState.Checked;
				rbOnlyFileLinks.CheckState = CheckState.Unchecked;
				rbOnlyHyperlinks.CheckState = CheckState.Unchecked;
			}
			//load default or previous configuration           
			if (SCSaveConfiguration == true)
			{
				chkOLEObjects.Checked = SCinOLEObjects;
				chkText.Checked = SCinText;
				chkFootnote.Checked = SCinFootnote;
				chkHyperlinks.Checked = SCinHyperlinks;
				chkNotes.Checked = SCinNote;
				chkLinkSources.Checked = SCinLinkSources;
				chkBookmark.Checked = SCinBookmark;
				chkConnections.Checked = SCinTables;
				chkFieldCodes.Checked = SCinFieldCodes;
				chkVBA.Checked = SCinVBA;
				chkHeader.Checked = SCinHeader;
				chkFooter.Checked = SCinFooter;
				chkComment.Checked = SCinComment;
				chkDocumentTemplate.Checked = SCinDocumentTemplate;
				chkOfficeFormulas.Checked = SCinFormulas;
				chkPDFLinks.Checked = SCinPDFLinks;
				chkPDFAnnotations.Checked = SCinPDFAnnotations;
				chkPDFDocumentProperties.Checked = SCinPDFDocumentProperties;
				chkPDFLaunchAction.Checked = SCinPDFLaunchAction;
				chkPDFText.Checked = SCinPDFText;
				chkLNKHotKey.Checked = SCinLNKHotkey;
				chkLNKDescription.Checked = SCinLNKDescription;
				chkLNKArguments.Checked = SCinLNKArguments;
				chkLNKTargetPath.Checked = SCinLNKTargetPath;
				chkLNKWorkingDirectory.Checked = SCinLNKWorkingDirectory;
				chkLNKIconLocation.Checked = SCinLNKIconLocation;
				chkCustom.Checked = SCinCustom;
				chkCreateBackup.Checked = SCcreateBackup;
				txtBackupExtension.Text = SCBackupExtension;
				chkBackupOnlyChangedDocs.Checked = SCBackupOnlyChangedDocs;
				chkHyperlinksOnly.Checked = SCHyperlinksOnly;
				chkWholeWordOnly.Checked = SCwholeWordOnly;
				chkMatchCase.Checked = SCmatchCase;
				chkMatchWildCards.Checked = SCmatchWildCards;
				chkUseRegex.Checked = Conversions.ToBoolean(SCRegex);
				txtRegexPatern.Text = SCPaternRegex;
				chkReplacePreview.Checked = SCReplacePreview;
				chkSaveConfiguration.Checked = SCSaveConfiguration;

				if (chkHyperlinksOnly.Checked)
				{
					rbAllLinks.Enabled = true;
					rbOnlyFileLinks.Enabled = true;
					rbOnlyHyperlinks.Enabled = true;
				}

				// Only flags that are true are applied; a false flag does not clear any radio
				// button here.
				if (SCAllLinks)
				{
					rbAllLinks.CheckState = CheckState.Checked;
				}
				if (SCOnlyFileLinks)
				{
					rbOnlyFileLinks.CheckState = CheckState.Checked;
				}
				if (SCOnlyHyperlinks)
				{
					rbOnlyHyperlinks.CheckState = CheckState.Checked;
				}
			}

			//load form configuration
			lblShowDocProps.Visible = false;
			lblShowPDFDocProps.Visible = false;
			this.Text = "Search&Replace - " + MMain.AppProductName + " (Version " + ProductVersion + ")";
			// ===========================================
			//check if Backup checbox is checked
			// ===========================================
			if (chkCreateBackup.Checked)
			{
				//enable key for file extension
				txtBackupExtension.Visible = true;
			}
			else
			{
				txtBackupExtension.Visible = false;
			}

			// ===========================================
			//load previous extension
			// ===========================================
			if (MMain.strBackupExtension.Length > 0)
			{
				txtBackupExtension.Text = MMain.strBackupExtension;
			}
			else
			{
				txtBackupExtension.Text = ".RMBackup";
			}
			// These dialogs are created once per load and reused by the import, export and filter
			// buttons, so each keeps its state between openings.
			m_frmImportSearchReplacePairs = new FrmImportSearchReplacePairs();
			m_frmExportSearchReplaceStrings = new FrmExportSearchReplaceStrings();
			m_frmFilterHyperlinks = new FrmFilterHyperlinks();
			txtSearchFor.Focus();

			// The application ID decides which option pages are usable. Any ID not listed here
			// falls to the default branch, which enables all four pages.
			switch (MMain.ApplicationID)
			{
				case "300651715" : case "300651717" : 
					// Advanced Edition
					pgOffice.Enabled = true;
					pgPDF.Enabled = true;
					pgLNK.Enabled = true;
					pgCustom.Enabled = true;
					break;
				case "300768431" : case "300768432" : 
					// for Custom Search&Replace Edition
					pgOffice.Enabled = false;
					pgPDF.Enabled = false;
					pgLNK.Enabled = false;
					pgCustom.Enabled = true;
					break;
				case "300696411" : case "300696412" : case "300226091" : 
					// for Office Search&Replace Edition
					pgOffice.Enabled = true;
					pgPDF.Enabled = true;
					pgLNK.Enabled = false;
					pgCustom.Enabled = false;
					break;
				case "300735516" : case "300735521" : 
					// for LNK Search&Replace Edition
					pgOffice.Enabled = true;
					pgPDF.Enabled = false;
					pgLNK.Enabled = true;
					pgCustom.Enabled = false;
					break;
				case "300143689" : case "300147369" : case "300651719" : case "300651720" : case "300147370" : case "300147371" : case "300147372" : case "300147373" : case "300147374" : case "300147375" : case "300147376" : case "300147377" : case "300147378" : case "300147379" : 
					pgOffice.Enabled = true;
					pgPDF.Enabled = false;
					pgLNK.Enabled = false;
					pgCustom.Enabled = false;
					break;
				case "300423980" : 
					pgOffice.Enabled = false;
					pgPDF.Enabled = false;
					pgLNK.Enabled = true;
					pgCustom.Enabled = false;
					break;
				case "300651721" : case "300651722" : 
					pgOffice.Enabled = false;
					pgPDF.Enabled = true;
					pgLNK.Enabled = false;
					pgCustom.Enabled = false;
					break;
				case "300651723" : case "300651724" : 
					// for Search and Replace for SharePoint Online
					pgOffice.Enabled = false;
					pgPDF.Enabled = false;
					pgLNK.Enabled = false;
					pgCustom.Enabled = false;
					break;
				default:
					// Standard Edition
					pgOffice.Enabled = true;
					pgPDF.Enabled = true;
					pgLNK.Enabled = true;
					pgCustom.Enabled = true;
					break;
			}

			//show backup message if suppress messages are enabled
			if (MMain.SuppressWarnings == false)
			{
				Interaction.MsgBox("It is strongly recommended that you backup your documents before running replacement process!" + Environment.NewLine + Environment.NewLine + "You can enable ReplaceMagic to do that by setting \"Create Backup with Extension\" option." + Environment.NewLine + Environment.NewLine + "To save space you can specify that only changed documents are backed-up. To set that select \"Backup only changed documents\"." + Environment.NewLine + Environment.NewLine + "To disable warning popups go to Configuration and select option \"Suppress Warnings\".", MsgBoxStyle.Exclamation, "ReplaceMagic - Backup recommendation!");
			}

			// txtSaveName is cleared after LoadSaveSelections, so the name box always starts
			// empty.
			LoadSaveSelections();

			txtSaveName.Text = "";
		}

		/// <summary>
		/// A non-empty extension is kept in the shared MMain.strBackupExtension, which
		/// getBackupExtension returns and the next load shows. Empty text leaves the stored value
		/// as it was. m_canceled is what Canceled reports to the caller.
		/// </summary>
		private void btnCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			//save backupextension if modified
			if (txtBackupExtension.Text.Length > 0)
			{
				MMain.strBackupExtension = txtBackupExtension.Text;
			}
	
			m_canceled = true;
			this.Close();
		}

		private void btnFilterHyperlinks_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Any LicenseProductID other than "NRM" gets the message and the filter dialog is not
			// opened.
			if (MMain.LicenseProductID != "NRM")
			{
				Interaction.MsgBox("Filter Hyperlinks option is available only in Professional edition!", MsgBoxStyle.Exclamation, "ReplaceMagic - Notification");
				return;
			}

			m_frmFilterHyperlinks.ShowDialog();
		}

		/// <summary>
		/// The file is read only when the shared MMain.ImportPairs flag is true and the path
		/// returned by the dialog exists. Pairs are appended after any items already in the list.
		/// </summary>
		private void btnImportStrings_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				if (MMain.LicenseProductID != "NRM")
				{
					Interaction.MsgBox("Import Seach&Replace strings option is available only in Professional edition!", MsgBoxStyle.Exclamation, "ReplaceMagic - Notification");
					return;
				}
				FrmImportSearchReplacePairs tmpFrm = m_frmImportSearchReplacePairs;
				tmpFrm.ShowDialog();
				ImportFile = tmpFrm.getPath();
				
				tmpFrm = null;

				if (MMain.ImportPairs && Alphaleonis.Win32.Filesystem.File.Exists(ImportFile))
				{
					using (var tmpreader = new System.IO.StreamReader(ImportFile))
					{
						while (!tmpreader.EndOfStream)
						{
							string line = tmpreader.ReadLine();
							//test for correct format
							if (Strings.InStr(line, MMain.ImportSeparator, CompareMethod.Binary) != 0)
							{
								//find separator
								int sepmatch = Strings.InStr(line, MMain.ImportSeparator, CompareMethod.Binary) - 1;
								if (sepmatch > 0)
								{
									// search for
									string firstpart = line.Substring(0, sepmatch);
									// replace with
									string secondpart = line.Substring((sepmatch + MMain.ImportSeparator.Length));
									li = new ListViewItem();
									li.Text = firstpart;
									li.SubItems.Add(secondpart);
									lstSearchMore.Items.Add(li);
								}
							}
						}
					}

					// The count covers the whole list, so this message appears only when the list
					// is still empty after the import, earlier items included.
					if (lstSearchMore.Items.Count == 0)
					{
						Interaction.MsgBox("There is nothing to import or import file is not correct." + "\r\n" + "Please check import separator in Configuration!", MsgBoxStyle.Exclamation, "ReplaceMagic - Import File errors");
					}
				}
			}
			catch (Exception ex)
			{
                ProjectData.SetProjectError(ex);
				Interaction.MsgBox("Import file is not correct or you do not have right to read from selected location!", MsgBoxStyle.Exclamation, "ReplaceMagic - Import File errors");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// The path comes from the export dialog. A directory gets a default file name appended,
		/// and an empty path falls back to the all-users folder. Writing happens only while
		/// MMain.ExportPairs is true, and an existing file is replaced only after the user confirms
		/// with OK.
		/// </summary>
		private void btnExportStrings_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
                if (MMain.LicenseProductID != "NRM")
                {
                    Interaction.MsgBox("Export Seach&Replace strings option is available only in Professional edition!", MsgBoxStyle.Information, "ReplaceMagic - Edition Limitation");
                    return;
                }
                FrmExportSearchReplaceStrings tmpFrm = m_frmExportSearchReplaceStrings;
				tmpFrm.ShowDialog();
				ExportFile = tmpFrm.getPath();
				
				//correct exporttofile value if is a directory
				if (Alphaleonis.Win32.Filesystem.Directory.Exists(ExportFile))
				{
					// The name is combined with the directory path, with or without a trailing
					// backslash: "C:\Out" gives "C:\Out\KeyPairsSearchReplace.txt".
					ExportFile = System.IO.Path.Combine(ExportFile, @"KeyPairsSearchReplace.txt");
				}

				if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(ExportFile, "", false) == 0)
				{
					// Plain concatenation, so no path separator is inserted between the folder and
					// the file name.
					ExportFile = MMain.ReturnLocalFolderAllUsers() + "KeyPairsSearchReplace.txt";
				}

				tmpFrm = null;
				if (MMain.ExportPairs)
				{
					if (Alphaleonis.Win32.Filesystem.File.Exists(ExportFile))
					{
						// Choosing Cancel leaves the file and the MMain.ExportPairs flag as they
						// were.
						if (Interaction.MsgBox("Are you sure that you want to delete existing file?", MsgBoxStyle.OkCancel, "ReplaceMagic - File overwrite") == MsgBoxResult.Ok)
						{
							ExportKeyPairs(lstSearchMore, ExportFile);
							MMain.ExportPairs = false;
						}
					}
					else
					{
						ExportKeyPairs(lstSearchMore, ExportFile);
						MMain.ExportPairs = false;
					}
				}
			}
			catch (Exception ex)
			{
                ProjectData.SetProjectError(ex);
				Interaction.MsgBox("Errors with export of search&&replace keypairs, please try again!", MsgBoxStyle.Exclamation, "ReplaceMagic - Export File errors");
				MMain.WriteToLog(ex.Message, "", "", "ExportSearchReplaceStrings=>SearchMore");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Writes one line per item as Text + ImportSeparator + SubItems[1].Text, the layout the
		/// import splits again. Every item needs a subitem at index 1, which both btnAddPair_Click
		/// and the import provide. StreamWriter replaces any existing file content. The flag is
		/// cleared after a successful write; with an empty list it stays set.
		/// </summary>
		public void ExportKeyPairs(System.Windows.Forms.ListView list, string ExportFile)
		{
			try
			{
				if (MMain.ExportPairs)
				{
					if (list.Items.Count > 0)
					{
                        using (var writer = new System.IO.StreamWriter(ExportFile))
                        {
                            // cnt is the last index, and the loop runs to it inclusively.
                            int cnt = (list.Items.Count - 1);

                            for (int i = 0; i <= cnt; i++)
                            {
                                writer.WriteLine(list.Items[i].Text + MMain.ImportSeparator + list.Items[i].SubItems[1].Text);
                            }
                            Interaction.MsgBox("Export file saved!", MsgBoxStyle.Exclamation, "ReplaceMagic - Export File saved");
                        }
						MMain.ExportPairs = false;
					}
					else
					{
						Interaction.MsgBox("Nothing to export, list is empty!", MsgBoxStyle.Exclamation, "ReplaceMagic - Nothing to export");
					}
				}
			}
			catch (Exception ex)
			{
                ProjectData.SetProjectError(ex);
				Interaction.MsgBox("Export file is not correct or you do not have right to save to the selected location!", MsgBoxStyle.Exclamation, "ReplaceMagic - Export File wrong format");
				MMain.WriteToLog(ex.Message, "", "", "ExportSearchReplaceStrings => SearchMore");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Each get method returns a stored value as it stands and reads no control, so the caller
		/// sees whatever was last assigned to these fields.
		/// </summary>
		public string getFindWhat()
		{
			return m_findWhat;
		}

		public string getReplaceWith()
		{
			return m_replaceWith;
		}

		public bool getWholeWordOnly()
		{
			return m_wholeWordOnly;
		}

		public bool getMatchCase()
		{
			return m_matchCase;
		}

		public bool getMatchWildCards()
		{
			return m_matchWildCards;
		}

		public bool getRegex()
		{
			return m_Regex;
		}
		public string getRegexPatern()
		{
			return m_RegexPatern;
		}

		public bool getLNKDescription()
		{
			return m_inLNKDescription;
		}

		public bool getLNKHotkey()
		{
			return m_inLNKHotkey;
		}

		public bool getCustom()
		{
			return m_inCustom;
		}

		public bool getLNKArguments()
		{
			return m_inLNKArguments;
		}
		public bool getLNKTargetPath()
		{
			return m_inLNKTargetPath;
		}

		public bool getLNKWorkingDirectory()
		{
			return m_inLNKWorkingDirectory;
		}

		public bool getLNKIconLocation()
		{
			return m_inLNKIconLocation;
		}

		public bool getEmailLinks()
		{
			return m_inEmailLinks;
		}

		public bool getEmailText()
		{
			return m_inEmailText;
		}

		public bool getEmailHeader()
		{
			return m_inEmailHeader;
		}

		public bool getPDFLinks()
		{
			return m_inPDFLinks;
		}

		public bool getPDFLaunchAction()
		{
			return m_inPDFLaunchAction;
		}

		public bool getPDFBookmarks()
		{
			return m_inPDFBookmarks;
		}

		public bool getPDFAnnotations()
		{
			return m_inPDFAnnotations;
		}

		public bool getPDFHeaderFooter()
		{
			return m_inPDFHeaderFooter;
		}

		public bool getPDFText()
		{
			return m_inPDFText;
		}

		public bool getPDFDocumentProperties()
		{
			return m_inPDFDocumentProperties;
		}

		public bool getAuthor()
		{
			return m_inAuthor;
		}

		public bool getTitle()
		{
			return m_inTitle;
		}

		public bool getSubject()
		{
			return m_inSubject;
		}

		public bool getKeywords()
		{
			return m_inKeywords;
		}

		public bool getLastAuthor()
		{
			return m_inLastAuthor;
		}

		public bool getDesc()
		{
			return m_inDesc;
		}

		public bool getComments()
		{
			return m_inComments;
		}

		public bool getCompany()
		{
			return m_inCompany;
		}

		public bool getManager()
		{
			return m_inManager;
		}

		public bool getLastSavedBy()
		{
			return m_inLastSavedBy;
		}

		public bool getCategory()
		{
			return m_inCategory;
		}

		public bool getCreator()
		{
			return m_inCreator;
		}

		public bool getOfficeHeader()
		{
			return m_inHeader;
		}

		public bool getOfficeFooter()
		{
			return m_inFooter;
		}

		public bool getOfficeFieldCodes()
		{
			return m_inFieldCodes;
		}

		public bool getOfficeFootnote()
		{
			return m_inFootnote;
		}

		public bool getOfficeComment()
		{
			return m_inComment;
		}

		public bool getOfficeBookmark()
		{
			return m_inBookmark;
		}

		public bool getOfficeFormulas()
		{
			return m_inFormulas;
		}

		public bool getOfficeNote()
		{
			return m_inNote;
		}

		public bool getOfficeHyperlinks()
		{
			return m_inHyperlinks;
		}

		public bool getOfficeVBA()
		{
			return m_inVBA;
		}

		public bool getOfficeDocumentTemplate()
		{
			return m_inDocumentTemplate;
		}

		public bool getOfficeText()
		{
			return m_inText;
		}

		public bool getOfficeOLEObjects()
		{
			return m_inOLEObjects;
		}

		public bool getOfficeLinkSources()
		{
			return m_inLinkSources;
		}

		public bool getOfficeTables()
		{
			return m_inTables;
		}

		public bool getOfficeDocumentProperties()
		{
			return m_inDocumentProperties;
		}

		public bool Canceled()
		{
			return m_canceled;
		}

		public bool getCreateBackup()
		{
			return m_createBackup;
		}

		public bool getBackupOnlyChangedDocs()
		{
			return m_BackupOnlyChangedDocs;
		}
		/// <summary>
		/// This returns the shared MMain.strBackupExtension, not the text box. An edited extension
		/// is seen only after it has been stored there, as btnCancel_Click does.
		/// </summary>
		public string getBackupExtension()
		{
			return MMain.strBackupExtension;
		}

		/// <summary>
		/// These getters return text through Visual Basic conversion; a Boolean field gives "True"
		/// or "False".
		/// </summary>
		public string getHyperlinksOnly()
		{
			return Conversions.ToString(m_HyperlinksOnly);
		}

		public string getSkipEmptyHyperlinks()
		{
			return Conversions.ToString(m_SkipEmptyHyperlinks);
		}

		public string getAllLinks()
		{
			return Conversions.ToString(m_AllLinks);
		}

		public string getOnlyFileLinks()
		{
			return Conversions.ToString(m_OnlyFileLinks);
		}

		public string getOnlyHyperlinks()
		{
			return Conversions.ToString(m_OnlyHyperlinks);
		}

		public string getRemovePathFromHyperlinls()
		{
			return Conversions.ToString(m_RemovePathFromHyperlinks);
		}

		private void btnClearList_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			//clear list
			lstSearchMore.Items.Clear();
		}

		/// <summary>
		/// Checking shows and enables the extension box and fills in ".bck" when it is empty.
		/// Unlike Load's ".RMBackup", this default applies only here. The information message shows
		/// on each check whatever the SuppressWarnings setting is. Unchecking also clears
		/// backup-only-changed, so that option cannot stay set without a backup.
		/// </summary>
		private void chkCreateBackup_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (chkCreateBackup.Checked)
			{
				//enable key for file extension
				txtBackupExtension.Visible = true;
				txtBackupExtension.Enabled = true;
				if (txtBackupExtension.Text.Length == 0)
				{
					txtBackupExtension.Text = ".bck";
				}
				chkBackupOnlyChangedDocs.Enabled = true;
				Interaction.MsgBox("Backup cannot be created if replacements are done natively in SharePoint. For backup there please use versioning capabilities of SharePoint platform.", MsgBoxStyle.Information, "ReplaceMagic - Backup options");
			}
			else
			{
				txtBackupExtension.Enabled = false;
				txtBackupExtension.Visible = false;
				chkBackupOnlyChangedDocs.Checked = false;
				chkBackupOnlyChangedDocs.Enabled = false;
			}
		}
		/// <summary>
		/// A pair is added only when the search text is not empty; CompareString treats Nothing the
		/// same as "". The replace text may be empty. Both boxes are then cleared and focus returns
		/// to the search box for the next pair.
		/// </summary>
		private void btnAddPair_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(txtSearchFor.Text, "", false) != 0)
			{
				li = new ListViewItem();
				li.Text = txtSearchFor.Text;
				li.SubItems.Add(txtReplaceWith.Text);
				lstSearchMore.Items.Add(li);
				txtSearchFor.Text = "";
				txtReplaceWith.Text = "";
				txtSearchFor.Focus();
			}
		}
		private void chkLinkSources_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
		}

		/// <summary>
		/// The warning appears only when the option is switched on and warnings are not suppressed.
		/// </summary>
		private void chkOLEObjects_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			if (chkOLEObjects.ToggleState == ToggleState.On)
			{
				if (MMain.SuppressWarnings == false)
				{
					Interaction.MsgBox("Only Word, Excel and Powerpoint!", MsgBoxStyle.Information, "ReplaceMagic - OLE Objects Warning");
				}
			}
		}
	}
}
