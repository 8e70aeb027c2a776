namespace Cynotia.ReplaceMagic
{
    using Alphaleonis.Win32.Filesystem;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.Enumerations;
    using Telerik.WinControls.UI;

    public partial class FrmSearchMore : RadForm
    {
        /// <summary>
        /// For licenses other than "NRM" the box is always forced off, with a message only when it
        /// was turned on. Turning it off then skips the clear prompt and leaves
        /// MMain.bolRemovePathFromHyperlink unchanged.
        /// </summary>
        private void chkRemovePathFromHyperlink_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                if (chkRemovePathFromHyperlink.ToggleState == ToggleState.On)
                {
                    Interaction.MsgBox("Remove Path From Hyperlink option is available only in Professional edition!", MsgBoxStyle.Exclamation, "ReplaceMagic - Edition Limitation");
                }
                // If this change raises the handler again, it finds the box off, shows no message
                // and only repeats this assignment.
                chkRemovePathFromHyperlink.ToggleState = ToggleState.Off;
            }
            else if (chkRemovePathFromHyperlink.ToggleState == ToggleState.On)
            {
                Interaction.MsgBox("This feature will remove all path information from hyperlinks!" + Environment.NewLine + "After replace process your hyperlinks will consist of only file name." + Environment.NewLine + "Please be aware that number of changes will not be correct " + Environment.NewLine + "(ReplaceMagic will most likely report smaller number then actual changes)" + Environment.NewLine + "Of course, all changes will be done properly!", MsgBoxStyle.Information, "ReplaceMagic - Information");
                MMain.bolRemovePathFromHyperlink = true;
                // The hyperlinks area is turned on together with the flag, and the else branch
                // below turns both off again.
                chkHyperlinks.ToggleState = ToggleState.On;
                // This marker pair, with identical search and replace text, keeps the list
                // non-empty so btnOK_Click accepts it. Every turn-on adds another copy.
                li = new ListViewItem();
                li.Text = "DO NOT DELETE THIS IN CASE OF Remove Path From Hyperlinks SELECTION";
                li.SubItems.Add("DO NOT DELETE THIS IN CASE OF Remove Path From Hyperlinks SELECTION");
                lstSearchMore.Items.Add(li);
            }
            else
            {
                // Cancel is the default button. OK clears every pair, including ones the user
                // typed; Cancel keeps all of them, the marker pair too.
                if (RadMessageBox.Show("By unselecting this feature all search&replace strings in list will be deleted.\r\nClick on CANCEL to leave Search&Replace strings in list", "Exit ReplaceMagic", MessageBoxButtons.OKCancel, RadMessageIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Cancel)
                {
                    lstSearchMore.Items.Clear();
                }
                MMain.bolRemovePathFromHyperlink = false;
                chkHyperlinks.ToggleState = ToggleState.Off;
            }
        }

        private void chkVBA_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if ((chkVBA.ToggleState == ToggleState.On) && !MMain.SuppressWarnings)
            {
                Interaction.MsgBox("VBA changes are supported for:\r\n\r\nExcel, Powerpoint and Visio documents\r\n\r\n Rest will follow\r\n", MsgBoxStyle.Information, "ReplaceMagic - VBA Support");
            }
        }

        /// <summary>
        /// Enter adds the pair exactly as btnAddPair_Click, btnAddStrings_Click and
        /// RadButton1_Click do, so a change to the add rule must be made in all four.
        /// </summary>
        private void txtReplaceWith_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '\r') && (Operators.CompareString(txtSearchFor.Text, "", false) != 0))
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

        /// <summary>
        /// Copies the control states into the m_ fields and builds MMain.C. The form is hidden only
        /// when an area is checked, the list has pairs and the confirmation is not cancelled;
        /// otherwise it stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int pairKey = 0;
            MMain.C = new Collection();
            m_wholeWordOnly = chkWholeWordOnly.Checked;
            m_matchCase = chkMatchCase.Checked;
            m_matchWildCards = chkMatchWildCards.Checked;
            m_Regex = chkUseRegex.Checked;
            m_RegexPatern = txtRegexPatern.Text;
            m_createBackup = chkCreateBackup.Checked;
            m_BackupOnlyChangedDocs = chkBackupOnlyChangedDocs.Checked;
            m_HyperlinksOnly = chkHyperlinksOnly.Checked;
            m_AllLinks = rbAllLinks.CheckState != CheckState.Unchecked;
            m_OnlyFileLinks = rbOnlyFileLinks.CheckState != CheckState.Unchecked;
            m_OnlyHyperlinks = rbOnlyHyperlinks.CheckState != CheckState.Unchecked;
            MMain.strBackupExtension = txtBackupExtension.Text;
            // An extension with no ASCII letter or digit, including an empty one, becomes
            // ".RMBackup". For example, "." or ".__" is replaced and ".b1" is kept.
            if (Regex.Matches(MMain.strBackupExtension, "[a-zA-Z0-9]").Count == 0)
            {
                MMain.strBackupExtension = ".RMBackup";
                txtBackupExtension.Text = MMain.strBackupExtension;
            }
            else if (MMain.strBackupExtension.Length == 0)
            {
                MMain.strBackupExtension = ".RMBackup";
                txtBackupExtension.Text = MMain.strBackupExtension;
            }
            MMain.ReplacePreview = chkReplacePreview.Checked;
            m_inHyperlinks = chkHyperlinks.Checked;
            m_inOLEObjects = chkOLEObjects.Checked;
            m_inLinkSources = chkLinkSources.Checked;
            m_inTables = chkConnections.Checked;
            m_inText = chkText.Checked;
            m_inVBA = chkVBA.Checked;
            m_inHeader = chkHeader.Checked;
            m_inFooter = chkFooter.Checked;
            m_inComment = chkComment.Checked;
            m_inFieldCodes = chkFieldCodes.Checked;
            m_inFootnote = chkFootnote.Checked;
            m_inDocumentProperties = chkDocumentProperties.Checked;
            m_inBookmark = chkBookmark.Checked;
            m_inFormulas = chkOfficeFormulas.Checked;
            m_inNote = chkNotes.Checked;
            m_inDocumentTemplate = chkDocumentTemplate.Checked;
            m_inPDFAnnotations = chkPDFAnnotations.Checked;
            m_inPDFBookmarks = chkPDFBookmarks.Checked;
            m_inPDFHeaderFooter = chkPDFHeaderFooter.Checked;
            m_inPDFLinks = chkPDFLinks.Checked;
            m_inPDFLaunchAction = chkPDFLaunchAction.Checked;
            m_inPDFText = chkPDFText.Checked;
            m_inPDFDocumentProperties = chkPDFDocumentProperties.Checked;
            m_inLNKArguments = chkLNKArguments.Checked;
            m_inLNKDescription = chkLNKDescription.Checked;
            m_inLNKHotkey = chkLNKHotKey.Checked;
            m_inLNKTargetPath = chkLNKTargetPath.Checked;
            m_inLNKWorkingDirectory = chkLNKWorkingDirectory.Checked;
            m_inLNKIconLocation = chkLNKIconLocation.Checked;
            m_inCustom = chkCustom.Checked;
            MMain.C.Clear();
            if (m_inHyperlinks | m_inOLEObjects | m_inLinkSources | m_inTables | m_inText | m_inVBA | m_inHeader | m_inFooter | m_inComment | m_inFieldCodes | m_inFootnote | m_inDocumentProperties | m_inBookmark | m_inFormulas | m_inNote | m_inDocumentTemplate | m_inPDFAnnotations | m_inPDFBookmarks | m_inPDFHeaderFooter | m_inPDFLinks | m_inPDFLaunchAction | m_inPDFText | m_inPDFDocumentProperties | m_inLNKArguments | m_inLNKDescription | m_inLNKHotkey | m_inLNKTargetPath | m_inLNKWorkingDirectory | m_inLNKIconLocation)
            {
                // With an empty list and remove-path checked, no message is shown and the form
                // stays open.
                if (lstSearchMore.Items.Count <= 0)
                {
                    if (!chkRemovePathFromHyperlink.Checked)
                    {
                        MMain.C = new Collection();
                        Interaction.MsgBox("Search/replace list is empty!", MsgBoxStyle.Exclamation, "ReplaceMagic - Notification");
                        chkRemovePathFromHyperlink.Checked = false;
                        MMain.bolRemovePathFromHyperlink = false;
                        txtSearchFor.Focus();
                    }
                }
                else
                {
                    int lastIndex = lstSearchMore.Items.Count - 1;
                    for (int i = 0; i <= lastIndex; i++)
                    {
                        // Keys start at 1 and each pair takes two: the search text under the odd
                        // key and the replacement under the next even one. Three pairs give keys
                        // "1" to "6".
                        if (i == 0)
                        {
                            pairKey = 1;
                        }
                        // The collection was cleared above, so these string keys cannot collide.
                        MMain.C.Add(lstSearchMore.Items[i].Text, Conversions.ToString(pairKey), null, null);
                        MMain.C.Add(lstSearchMore.Items[i].SubItems[1].Text, Conversions.ToString(pairKey + 1), null, null);
                        pairKey += 2;
                    }
                    // This is set before the confirmation. Cancelling it returns with m_canceled
                    // false, the form still open and no configuration saved.
                    m_canceled = false;
                    if (!MMain.SuppressWarnings && !MMain.ReplacePreview)
                    {
                        string[] warningParts = new string[] { "Are you sure that you want to start replacements process?" + Environment.NewLine, Environment.NewLine, "To disable warning popups go to Configuration and select option \"Suppress Warnings\"." };
                        if (Interaction.MsgBox(string.Concat(warningParts), MsgBoxStyle.Critical | MsgBoxStyle.Question | MsgBoxStyle.OkCancel, "ReplaceMagic - check before starting replacements") == MsgBoxResult.Cancel)
                        {
                            return;
                        }
                    }
                    // Hide, not Close, keeps the form and its fields alive for the caller's getter
                    // calls.
                    base.Hide();
                }
            }
            else
            {
                Interaction.MsgBox("Please select document area(s) where replacement should run!", MsgBoxStyle.Exclamation, "ReplaceMagic - select area for replacements");
            }
            // This also runs when the checks above failed and the form stayed open, so the
            // settings file follows the checkbox on every OK that gets this far.
            if (chkSaveConfiguration.Checked)
            {
                this.SaveConfiguration();
            }
            else
            {
                string file = MMain.ReturnLocalFolderAllUsers() + "ReplaceMagicSearchReplaceConfiguration.dat";
                if (File.Exists(file))
                {
                    // With saving unchecked the file is removed, so no saved settings file
                    // remains.
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Wildcards and regex exclude each other. The pattern box stays enabled while either is
        /// on, so turning wildcards on enables it as well.
        /// </summary>
        private void chkMatchWildCards_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (chkMatchWildCards.ToggleState == ToggleState.On)
            {
                chkUseRegex.ToggleState = ToggleState.Off;
                txtRegexPatern.Enabled = true;
            }
            else if (chkUseRegex.ToggleState == ToggleState.Off)
            {
                txtRegexPatern.Enabled = false;
            }
        }

        /// <summary>
        /// This mirrors the wildcards handler; together they keep at most one of the two on.
        /// </summary>
        private void chkUseRegex_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (chkUseRegex.ToggleState == ToggleState.On)
            {
                chkMatchWildCards.ToggleState = ToggleState.Off;
                txtRegexPatern.Enabled = true;
            }
            else if (chkMatchWildCards.ToggleState == ToggleState.Off)
            {
                txtRegexPatern.Enabled = false;
            }
        }

        private void txtSearchFor_Enter(object sender, EventArgs e)
        {
            txtSearchFor.SelectAll();
        }

        private void txtReplaceWith_Enter(object sender, EventArgs e)
        {
            txtReplaceWith.SelectAll();
        }

        /// <summary>
        /// The text on entry is kept in Tag so that Validating can restore it.
        /// </summary>
        private void txtBackupExtension_Enter(object sender, EventArgs e)
        {
            RadTextBox box = txtBackupExtension;
            box.SelectAll();
            box.Tag = box.Text;
        }

        private void txtBackupExtension_Validating(object sender, CancelEventArgs e)
        {
            RadTextBox tag = txtBackupExtension;
            // Trim makes a blank or whitespace-only box count as empty. e.Cancel is not set, so
            // focus still moves on after the restore.
            if (tag.Text.Trim().Length == 0)
            {
                Interaction.MsgBox("Backup extension field cannot be empty! At least one letter is needed!", MsgBoxStyle.Information, "ReplaceMagic - Notification");
                tag.Text = Conversions.ToString(tag.Tag);
                tag.SelectAll();
            }
        }

        /// <summary>
        /// Moves the selected pairs back into the edit boxes and removes them. Walking indices from
        /// the end keeps the lower ones valid as items are removed, and with several selected the
        /// boxes end with the first selected pair.
        /// </summary>
        private void lstSearchMore_DoubleClick(object sender, EventArgs e)
        {
            for (int i = lstSearchMore.SelectedIndices.Count - 1; i >= 0; i += -1)
            {
                try
                {
                    txtSearchFor.Text = lstSearchMore.SelectedItems[i].Text;
                    // An item without a replacement subitem throws here. The error is swallowed,
                    // the search box keeps the text and the item is still removed.
                    txtReplaceWith.Text = lstSearchMore.SelectedItems[i].SubItems[1].Text;
                }
                catch (Exception exception1)
                {
                    ProjectData.SetProjectError(exception1);
                    ProjectData.ClearProjectError();
                }
                lstSearchMore.Items.RemoveAt(lstSearchMore.SelectedIndices[i]);
            }
        }

        private void chkPDFText_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (chkPDFText.ToggleState == ToggleState.On)
            {
                Interaction.MsgBox("Please keep in mind that PDF.Text changes are only for testing, some known bugs are not yet fixed!", MsgBoxStyle.Information, "ReplaceMagic - Notification");
            }
        }

        /// <summary>
        /// The Office and PDF property boxes open the same dialog instance, so both share its
        /// state.
        /// </summary>
        private void chkDocumentProperties_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (chkDocumentProperties.ToggleState == ToggleState.On)
            {
                lblShowDocProps.Visible = true;
                frmDocProp.ShowDialog();
            }
            else
            {
                lblShowDocProps.Visible = false;
            }
        }

        private void chkPDFDocumentProperties_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (chkPDFDocumentProperties.ToggleState == ToggleState.On)
            {
                lblShowPDFDocProps.Visible = true;
                frmDocProp.ShowDialog();
            }
            else
            {
                lblShowPDFDocProps.Visible = false;
            }
        }

        private void lblShowPDFDocProps_Click(object sender, EventArgs e)
        {
            frmDocProp.ShowDialog();
        }

        private void lblDocProps_Click(object sender, EventArgs e)
        {
            frmDocProp.ShowDialog();
        }

        /// <summary>
        /// The hyperlinks-only option is enabled only for the "NRM" license. Other licenses get a
        /// message, but chkHyperlinks stays checked. Turning it off always clears hyperlinks-only
        /// and its global flag.
        /// </summary>
        private void chkHyperlinks_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (chkHyperlinks.Checked)
            {
                if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
                {
                    Interaction.MsgBox("Change Hyperlink Address Only option is available only in Professional edition!", MsgBoxStyle.Exclamation, "ReplaceMagic - Notification");
                }
                else
                {
                    chkHyperlinksOnly.Enabled = true;
                }
            }
            else
            {
                chkHyperlinksOnly.Enabled = false;
                chkHyperlinksOnly.ToggleState = ToggleState.Off;
                MMain.bolHyperlinksOnly = false;
            }
        }

        /// <summary>
        /// Keeps MMain.bolHyperlinksOnly and m_HyperlinksOnly in step with the box. Only the link
        /// buttons' Enabled state changes here, not their checked state.
        /// </summary>
        private void chkHyperlinksOnly_ToggleStateChanged_1(object sender, StateChangedEventArgs args)
        {
            if (chkHyperlinksOnly.ToggleState == ToggleState.On)
            {
                MMain.bolHyperlinksOnly = true;
                m_HyperlinksOnly = true;
                rbAllLinks.Enabled = true;
                rbOnlyFileLinks.Enabled = true;
                rbOnlyHyperlinks.Enabled = true;
            }
            else
            {
                MMain.bolHyperlinksOnly = false;
                m_HyperlinksOnly = false;
                rbAllLinks.Enabled = false;
                rbOnlyFileLinks.Enabled = false;
                rbOnlyHyperlinks.Enabled = false;
            }
        }

        private void btnAddStrings_Click(object sender, EventArgs e)
        {
            if (Operators.CompareString(txtSearchFor.Text, "", false) != 0)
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

        private void btnRemoveStrings_Click(object sender, EventArgs e)
        {
            // Items are removed from the last selected index down, so each removal leaves the
            // remaining selected indices valid.
            for (int i = lstSearchMore.SelectedIndices.Count - 1; i >= 0; i += -1)
            {
                lstSearchMore.Items.RemoveAt(lstSearchMore.SelectedIndices[i]);
            }
            txtSearchFor.Text = "";
            txtReplaceWith.Text = "";
        }

        /// <summary>
        /// The three buttons act as one group by unchecking the others. MMain.intLinkType changes
        /// only when a button becomes checked: 1 for all links, 2 for file links, 3 for hyperlinks.
        /// </summary>
        private void rbAllLinks_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (rbAllLinks.CheckState == CheckState.Checked)
            {
                rbOnlyFileLinks.CheckState = CheckState.Unchecked;
                rbOnlyHyperlinks.CheckState = CheckState.Unchecked;
                MMain.intLinkType = 1;
            }
        }

        private void rbOnlyFileLinks_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (rbOnlyFileLinks.CheckState == CheckState.Checked)
            {
                rbAllLinks.CheckState = CheckState.Unchecked;
                rbOnlyHyperlinks.CheckState = CheckState.Unchecked;
                MMain.intLinkType = 2;
            }
        }

        private void rbOnlyHyperlinks_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (rbOnlyHyperlinks.CheckState == CheckState.Checked)
            {
                rbAllLinks.CheckState = CheckState.Unchecked;
                rbOnlyFileLinks.CheckState = CheckState.Unchecked;
                MMain.intLinkType = 3;
            }
        }

        private void RadButton1_Click(object sender, EventArgs e)
        {
            if (Operators.CompareString(txtSearchFor.Text, "", false) != 0)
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

        /// <summary>
        /// Writes one Name=Value line per setting, with booleans as "True" or "False". The values
        /// come from the m_ fields, so this must run after btnOK_Click has copied the controls.
        /// </summary>
        private void SaveConfiguration()
        {
            ProjectData.ClearProjectError();
            try
            {
                // Like the export fallback, this needs the folder string to end with a separator.
                string path = MMain.ReturnLocalFolderAllUsers() + "ReplaceMagicSearchReplaceConfiguration.dat";
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                using (System.IO.StreamWriter writer = File.CreateText(path))
                {
                    writer.WriteLine("SCSaveConfiguration=" + Conversions.ToString(chkSaveConfiguration.Checked));
                    writer.WriteLine("SCwholeWordOnly=" + Conversions.ToString(m_wholeWordOnly));
                    writer.WriteLine("SCmatchCase=" + Conversions.ToString(m_matchCase));
                    writer.WriteLine("SCmatchWildCards=" + Conversions.ToString(m_matchWildCards));
                    writer.WriteLine("SCRegex=" + Conversions.ToString(m_Regex));
                    writer.WriteLine("SCPaternRegex=" + m_RegexPatern);
                    writer.WriteLine("SCcreateBackup=" + Conversions.ToString(m_createBackup));
                    writer.WriteLine("SCBackupOnlyChangedDocs=" + Conversions.ToString(m_BackupOnlyChangedDocs));
                    writer.WriteLine("SCBackupExtension=" + MMain.strBackupExtension);
                    writer.WriteLine("SCReplacePreview=" + Conversions.ToString(MMain.ReplacePreview));
                    writer.WriteLine("SCHyperlinksOnly=" + Conversions.ToString(m_HyperlinksOnly));
                    writer.WriteLine("SCAllLinks=" + Conversions.ToString(m_AllLinks));
                    writer.WriteLine("SCOnlyHyperlinks=" + Conversions.ToString(m_OnlyHyperlinks));
                    writer.WriteLine("SCOnlyFileLinks=" + Conversions.ToString(m_OnlyFileLinks));
                    writer.WriteLine("SCinHyperlinks=" + Conversions.ToString(m_inHyperlinks));
                    writer.WriteLine("SCinOLEObjects=" + Conversions.ToString(m_inOLEObjects));
                    writer.WriteLine("SCinLinkSources=" + Conversions.ToString(m_inLinkSources));
                    writer.WriteLine("SCinTables=" + Conversions.ToString(m_inTables));
                    writer.WriteLine("SCinText=" + Conversions.ToString(m_inText));
                    writer.WriteLine("SCinVBA=" + Conversions.ToString(m_inVBA));
                    writer.WriteLine("SCinHeader=" + Conversions.ToString(m_inHeader));
                    writer.WriteLine("SCinFooter=" + Conversions.ToString(m_inFooter));
                    writer.WriteLine("SCinComment=" + Conversions.ToString(m_inComment));
                    writer.WriteLine("SCinFieldCodes=" + Conversions.ToString(m_inFieldCodes));
                    writer.WriteLine("SCinFootnote=" + Conversions.ToString(m_inFootnote));
                    writer.WriteLine("SCinDocumentProperties=" + Conversions.ToString(m_inDocumentProperties));
                    writer.WriteLine("SCinBookmark=" + Conversions.ToString(m_inBookmark));
                    writer.WriteLine("SCinFormulas=" + Conversions.ToString(m_inFormulas));
                    writer.WriteLine("SCinNote=" + Conversions.ToString(m_inNote));
                    writer.WriteLine("SCinDocumentTemplate=" + Conversions.ToString(m_inDocumentTemplate));
                    writer.WriteLine("SCinPDFAnnotations=" + Conversions.ToString(m_inPDFAnnotations));
                    writer.WriteLine("SCinPDFBookmarks=" + Conversions.ToString(m_inPDFBookmarks));
                    writer.WriteLine("SCinPDFHeaderFooter=" + Conversions.ToString(m_inPDFHeaderFooter));
                    writer.WriteLine("SCinPDFLinks=" + Conversions.ToString(m_inPDFLinks));
                    writer.WriteLine("SCinPDFLaunchAction=" + Conversions.ToString(m_inPDFLaunchAction));
                    writer.WriteLine("SCinPDFText=" + Conversions.ToString(m_inPDFText));
                    writer.WriteLine("SCinPDFDocumentProperties=" + Conversions.ToString(m_inPDFDocumentProperties));
                    writer.WriteLine("SCinLNKArguments=" + Conversions.ToString(m_inLNKArguments));
                    writer.WriteLine("SCinLNKDescription=" + Conversions.ToString(m_inLNKDescription));
                    writer.WriteLine("SCinLNKHotkey=" + Conversions.ToString(m_inLNKHotkey));
                    writer.WriteLine("SCinLNKTargetPath=" + Conversions.ToString(m_inLNKTargetPath));
                    writer.WriteLine("SCinLNKWorkingDirectory=" + Conversions.ToString(m_inLNKWorkingDirectory));
                    writer.WriteLine("SCinLNKIconLocation=" + Conversions.ToString(m_inLNKIconLocation));
                    writer.WriteLine("SCinAuthor=" + Conversions.ToString(m_inAuthor));
                    writer.WriteLine("SCinTitle=" + Conversions.ToString(m_inTitle));
                    writer.WriteLine("SCinSubject=" + Conversions.ToString(m_inSubject));
                    writer.WriteLine("SCinKeywords=" + Conversions.ToString(m_inKeywords));
                    writer.WriteLine("SCinDesc=" + Conversions.ToString(m_inDesc));
                    writer.WriteLine("SCinLastAuthor=" + Conversions.ToString(m_inLastAuthor));
                    writer.WriteLine("SCinComments=" + Conversions.ToString(m_inComments));
                    writer.WriteLine("SCinCompany=" + Conversions.ToString(m_inCompany));
                    writer.WriteLine("SCinManager=" + Conversions.ToString(m_inManager));
                    writer.WriteLine("SCinLastSavedBy=" + Conversions.ToString(m_inLastSavedBy));
                    writer.WriteLine("SCinCategory=" + Conversions.ToString(m_inCategory));
                    writer.WriteLine("SCinCreator=" + Conversions.ToString(m_inCreator));
                    writer.WriteLine("SCinCustom=" + Conversions.ToString(m_inCustom));
                }
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                // Any failure, not only a permissions one, shows this message. It can leave the
                // file missing or partly written.
                Interaction.MsgBox("You do not have rights to save file locally on hard disk, please contact your system administrator!", MsgBoxStyle.Information, "ReplaceMagic- Security Limitation");
                ProjectData.ClearProjectError();
            }
        }
    }
}
