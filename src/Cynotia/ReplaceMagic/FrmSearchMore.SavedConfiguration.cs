namespace Cynotia.ReplaceMagic
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.IO;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;

    public partial class FrmSearchMore : RadForm
    {
        private void LoadConfiguration()
        {
            try
            {
                // Hold application configuration
                string textFileAppSettings = MMain.ReturnLocalFolderAllUsers() + "ReplaceMagicSearchReplaceConfiguration.dat";

                // If file exists open it and read all configuration values
                StreamReader Configurationreader;
                // When the file is missing, nothing is assigned, so every SC field keeps the value
                // it already had.
                if (Alphaleonis.Win32.Filesystem.File.Exists(textFileAppSettings) == true)
                {
                    // The using disposes the reader when the loop ends or when a parse error
                    // throws out of it.
                    using (Configurationreader = new StreamReader(textFileAppSettings))
                    while ((Configurationreader.Peek() != -1))
                    {
                        int I;
                        string lineText = Configurationreader.ReadLine();
                        // Keys are found by substring search over the whole line, value included.
                        // A line therefore sets every field whose key text it contains, and blocks
                        // run in this order, so a later match can overwrite an earlier one. The
                        // search is case-sensitive (Binary).
                        if (Strings.InStr(1, lineText, "SCSaveConfiguration", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            // Conversions.ToBoolean accepts "True"/"False" in any case, or a
                            // number, where 0 means false. Any other text throws. The outer catch
                            // then ends the read, so lines after the bad one are not applied, but
                            // fields already set keep their new values.
                            SCSaveConfiguration = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCwholeWordOnly", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCwholeWordOnly = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCmatchCase", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCmatchCase = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCmatchWildCards", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCmatchWildCards = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCRegex", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            // String settings are stored exactly as they appear after '=', with no
                            // trimming. An empty value gives an empty string.
                            SCRegex = lineText.Substring(I);
                        }
                        if (Strings.InStr(1, lineText, "SCPaternRegex", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCPaternRegex = lineText.Substring(I);
                        }
                        if (Strings.InStr(1, lineText, "SCcreateBackup", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCcreateBackup = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCBackupOnlyChangedDocs", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCBackupOnlyChangedDocs = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCBackupExtension", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCBackupExtension = lineText.Substring(I);
                        }
                        if (Strings.InStr(1, lineText, "SCReplacePreview", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCReplacePreview = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinHyperlinks", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinHyperlinks = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinOLEObjects", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinOLEObjects = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinLinkSources", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinLinkSources = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinTables", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinTables = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinText", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinText = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinVBA", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinVBA = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinHeader", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinHeader = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinFooter", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinFooter = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        // "SCinComments" contains "SCinComment", so lines for the plural key are
                        // excluded here. Otherwise they would also set SCinComment. The plural key
                        // is handled further down.
                        if (Strings.InStr(1, lineText, "SCinComment", CompareMethod.Binary) != 0 && Strings.InStr(1, lineText, "SCinComments", CompareMethod.Binary) == 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinComment = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinFieldCodes", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinFieldCodes = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinFootnote", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinFootnote = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinDocumentProperties", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinDocumentProperties = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinBookmark", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinBookmark = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinFormulas", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinFormulas = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinNote", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinNote = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinDocumentTemplate", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinDocumentTemplate = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinPDFAnnotations", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinPDFAnnotations = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinPDFBookmarks", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinPDFBookmarks = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinPDFHeaderFooter", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinPDFHeaderFooter = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinPDFLinks", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinPDFLinks = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinPDFLaunchAction", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinPDFLaunchAction = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinPDFText", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinPDFText = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinPDFDocumentProperties", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinPDFDocumentProperties = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        // LNK
                        if (Strings.InStr(1, lineText, "SCinLNKArguments", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinLNKArguments = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinLNKDescription", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinLNKDescription = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinLNKHotkey", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinLNKHotkey = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinLNKTargetPath", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinLNKTargetPath = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinLNKWorkingDirectory", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinLNKWorkingDirectory = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinLNKIconLocation", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinLNKIconLocation = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        // end of LNK
                        if (Strings.InStr(1, lineText, "SCinCustom", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinCustom = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinAuthor", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinAuthor = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinTitle", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinTitle = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinSubject", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinSubject = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinKeywords", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinKeywords = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinDesc", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinDesc = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinLastAuthor", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinLastAuthor = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        // This only matches "SCinComments" lines. The singular block above rejects
                        // them, so each of the two keys sets only its own field.
                        if (Strings.InStr(1, lineText, "SCinComments", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinComments = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinCompany", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinCompany = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinManager", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinManager = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinLastSavedBy", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinLastSavedBy = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinCategory", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinCategory = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCinCreator", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCinCreator = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCAllLinks", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCAllLinks = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCHyperlinksOnly", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCHyperlinksOnly = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCOnlyFileLinks", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCOnlyFileLinks = Conversions.ToBoolean(lineText.Substring(I));
                        }
                        if (Strings.InStr(1, lineText, "SCOnlyHyperlinks", CompareMethod.Binary) != 0)
                        {
                            I = lineText.IndexOf("=") + 1;
                            SCOnlyHyperlinks = Conversions.ToBoolean(lineText.Substring(I));
                        }
                    }
                }
                // The reader has already been disposed by the using; this only clears the local
                // reference.
                Configurationreader = null;
            }
            catch (Exception ex)
            {
                // Any failure while reading or parsing is swallowed here. Settings loaded before
                // the failure stay in place and no message is shown.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }


        private void chkSaveConfiguration_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // This only ever clears the flag. Checking the box does not set SCSaveConfiguration
            // back to true here.
            if (!chkSaveConfiguration.Checked)
                SCSaveConfiguration = false;
        }
        
        private void chkText_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The warning appears only when the box is switched on, and never while
            // MMain.SuppressWarnings is set. Switching it off is silent.
            if ((chkText.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) && !MMain.SuppressWarnings)
            {
                Interaction.MsgBox("Select only if needed as it will have performance processing impact!" + "\r\n\r\n"+
                                   "Links are not stored in text area so if you want to change links do not use this option!", MsgBoxStyle.Critical, "ReplaceMagic - Processing Performance Impact Warning");
            }
        }
        
        private void chkOfficeFormulas_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Same rule as the text option: warn on switching on, unless warnings are suppressed.
            if ((chkOfficeFormulas.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On) && !MMain.SuppressWarnings)
            {
                Interaction.MsgBox("Select only if needed as it will have performance processing impact!" + "\r\n\r\n"+
                                   "If you want to fix links in formulas your have to select changes in Link Sources. It is NOT needed to select changes in Formulas!", MsgBoxStyle.Critical, "ReplaceMagic - Processing Performance Impact Warning");
            }
        }
        
        private void ddSavedStrings_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            try
            {
                
                // Both values are bound as parameters, so a save name containing quotes cannot
                // alter the query. Rows are limited to the current Windows user.
                string srText = "SELECT SearchString, ReplaceString FROM SearchAndReplace WHERE RMUser = @RMUser AND SaveName = @SaveName";

    
                // The connection string is MMain.sqlConnMainSettings with StringRest appended.
                // Both are needed for the open to work.
                using (var cn = new System.Data.SQLite.SQLiteConnection(MMain.sqlConnMainSettings + StringRest))
                {
                    cn.Open();
                    using (var cmd = new System.Data.SQLite.SQLiteCommand(cn))
                    {
                        cmd.CommandText = srText;
                        cmd.Parameters.AddWithValue("@RMUser", Environment.UserName);
                        // If nothing is selected, SelectedValue is null and ToString throws. The
                        // outer catch swallows that silently and skips the import.
                        cmd.Parameters.AddWithValue("@SaveName", ddSavedStrings.SelectedValue.ToString());
                        System.Data.SQLite.SQLiteDataReader r = cmd.ExecuteReader();
                        while (r.Read())
                        {
                            try
                            {
                                // The edition check runs once per returned row. On any product ID
                                // other than "NRM", the message repeats for every row and nothing
                                // is added.
                                if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
                                {
                                    Interaction.MsgBox("Import Seach&Replace strings option is available only in Professional edition!", MsgBoxStyle.Exclamation, "ReplaceMagic - Notification");
                                }
                                else
                                {
                                    // Rows are appended to the existing list, which is not cleared
                                    // first. Selecting the same save twice duplicates its pairs.
                                    li = new ListViewItem();
                                    li.Text = Conversions.ToString(r["SearchString"]);
                                    // The replace string goes in as the second column,
                                    // SubItems[1], which is where btnSaveStrings_Click reads it
                                    // back.
                                    NewLateBinding.LateCall(li.SubItems, null, "Add", new object[] { r["ReplaceString"] }, null, null, null, true);
                                    lstSearchMore.Items.Add(li);
                                }
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                Interaction.MsgBox("Problem to import data from database!", MsgBoxStyle.Exclamation, "ReplaceMagic - Import from database error");
                                ProjectData.ClearProjectError();
                            }
                        }
                        // This counts the whole list, not just the rows added now. If the list
                        // already had items, the message does not appear even when nothing was
                        // imported.
                        if (lstSearchMore.Items.Count == 0)
                        {
                            Interaction.MsgBox("There is nothing to import or there was a problem with database access!", MsgBoxStyle.Exclamation, "ReplaceMagic - Import from database error");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            // Focus moves to the save-name box whether the import succeeded, failed or was
            // blocked.
            txtSaveName.Focus();
        }
        
        /// <summary>
        /// This rebuilds the saved-name dropdown from the database for the current user. It is
        /// cleared first, so a failed query leaves it empty.
        /// </summary>
        public void LoadSaveSelections()
        {
            try
            {
                ddSavedStrings.Items.Clear();
                // Load Search Criteria Selections
                string srText = "SELECT SaveName FROM SearchAndReplace WHERE RMUser = @RMUser GROUP BY SaveName";
                using (var cn = new System.Data.SQLite.SQLiteConnection(MMain.sqlConnMainSettings + StringRest))
                {
                    cn.Open();
                    using (var cmd = new System.Data.SQLite.SQLiteCommand(cn))
                    {
                        cmd.CommandText = srText;
                        cmd.Parameters.AddWithValue("@RMUser", Environment.UserName);
                        System.Data.SQLite.SQLiteDataReader r = cmd.ExecuteReader();
                        while (r.Read())
                        {
                            try
                            {
                                var newItem1 = new Telerik.WinControls.UI.RadListDataItem();
                                newItem1.Text = Conversions.ToString(r["SaveName"]);
                                // Text and Value both hold the save name. Value is what the
                                // duplicate-name check and the import query compare against.
                                newItem1.Value = RuntimeHelpers.GetObjectValue(r["SaveName"]);
        
                                ddSavedStrings.Items.Add(newItem1);
        
                            }
                            catch (Exception ex)
                            {
                                // A row that cannot be converted is skipped and the remaining rows
                                // are still loaded.
                                ProjectData.SetProjectError(ex);
                                ProjectData.ClearProjectError();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// This caps each user at 10 distinct save names by removing one whole set when the cap is
        /// reached. It is called before a save, so 10 existing sets become 9, and the new one
        /// brings the total back to 10.
        /// </summary>
        public void DeleteOldersSaveSelections()
        {
            int iRecords = 0;
        
            try
            {
                string srText = "SELECT COUNT(DISTINCT(SaveName)) FROM SearchAndReplace WHERE RMUser = @RMUser";
                using (var cn = new System.Data.SQLite.SQLiteConnection(MMain.sqlConnMainSettings + StringRest))
                {
                    cn.Open();
                    using (var cmd = new System.Data.SQLite.SQLiteCommand(cn))
                    {
                        cmd.CommandText = srText;
                        cmd.Parameters.AddWithValue("@RMUser", Environment.UserName);
                        // check number of records
                        try
                        {
                            // If the count query fails, iRecords stays 0 and nothing is deleted.
                            iRecords = Conversions.ToInteger(cmd.ExecuteScalar());
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }

                        // At most one set is removed per call. Counts above 10 are reduced by only
                        // one each time.
                        if (iRecords >= 10)
                        {
                            // The command is reused, so the @RMUser value bound above applies to
                            // both placeholders. The inner SELECT sets no order, so SQLite returns
                            // whichever row it reads first, and every row with that save name is
                            // deleted.
                            srText = "DELETE FROM SearchAndReplace WHERE RMUser = @RMUser AND SaveName = " +
                                     "(SELECT SaveName FROM SearchAndReplace WHERE RMUser = @RMUser LIMIT 1)";

                            cmd.CommandText = srText;

                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                ProjectData.ClearProjectError();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// This saves the current list under the entered name. It rejects an empty name or an
        /// existing name, prunes old sets, writes one database row per pair, then refreshes the
        /// dropdown.
        /// </summary>
        private void btnSaveStrings_Click(object sender, EventArgs e)
        {
            if (txtSaveName.Text.Length > 0)
            {
                DateTime d = DateTime.Now;
        
                string strSaveName = d.ToString();
        
                try
                {
                    if (txtSaveName.Text.Length > 0)
                    {
                        strSaveName = txtSaveName.Text;
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
        
                int x, y = (ddSavedStrings.Items.Count - 1);
                y = (ddSavedStrings.Items.Count - 1);
                for (x = 0; x <= y; x++)
                {
                    // The final false selects binary comparison, so names differing only in case
                    // count as different and both can be saved.
                    if (Operators.ConditionalCompareObjectEqual(ddSavedStrings.Items[x].Value, strSaveName, false))
                    {
                        txtSaveName.Focus();
                        Interaction.MsgBox("Save name exists, please enter some other name!", MsgBoxStyle.Information, "ReplaceMagic - save search&replace strings, name exists");
                        return;
                    }
                }
        
                try
                {
                    // Pruning happens only when there is something to save, so pressing save with
                    // an empty list never deletes an older set.
                    if (lstSearchMore.Items.Count > 0)
                        DeleteOldersSaveSelections();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
        
                if (lstSearchMore.Items.Count > 0)
                {
                    int i;
                    int loopTo = (lstSearchMore.Items.Count - 1);
                    for (i = 0; i <= loopTo; i++)
                    {
                        try
                        {
                            // Every list item needs a second column. An item without SubItems[1]
                            // throws here, and that throw is caught below.
                            DBWork.AddSearchReplaceString(Environment.UserName, strSaveName, lstSearchMore.Items[i].Text, lstSearchMore.Items[i].SubItems[1].Text);
                        }
                        catch (Exception ex)
                        {
                            // A failed row is logged and skipped while later rows are still
                            // written, so a set can end up saved only in part.
                            ProjectData.SetProjectError(ex);
                            MMain.WriteToLog(ex.Message, "", "", "Search&Replace - Save Strings");
                            ProjectData.ClearProjectError();
                        }
                    }
                }
                else
                {
                    Interaction.MsgBox("Search&Replace list is empty, nothing to export!", MsgBoxStyle.Information, "ReplaceMagic - Nothing to export");
                }
        
                // Reloading puts the new name into the dropdown, which the duplicate check on the
                // next save relies on. It runs even when nothing was saved.
                LoadSaveSelections();
                txtSaveName.Text = "";
                txtSaveName.Focus();
            }
            else
            {
                Interaction.MsgBox("Please enter save name for collection of search&replace strings", MsgBoxStyle.Information, "ReplaceMagic - enter save name");
                txtSaveName.Focus();
            }
        }
        
        private void chkReplacePreview_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
        
        }
    } // class
} // namespace
