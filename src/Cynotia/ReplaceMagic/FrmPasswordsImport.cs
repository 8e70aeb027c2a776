/*
 * Lets the user pick a text file of password pairs by browsing drive, folder and file lists, loads
 * each line into a two-column list, and on OK copies the pairs into MMain.CPasswordsImportList for
 * the configuration form. The browsing handlers write the chosen path into lblFolder, and
 * LoadPasswordFile reconciles that label with MMain.PasswordsImportFile before reading.
 * MMain.PasswordFileLoaded decides whether a file is read again. Opening the form runs
 * LoadPasswordFile only when a file path was stored earlier.
 */
using Alphaleonis.Win32.Filesystem;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Ookii.Dialogs;
using System;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmPasswordsImport : Telerik.WinControls.UI.RadForm
    {

        public FrmPasswordsImport()
        {
            Load += FrmPasswordsImport_Load;
            InitializeComponent();
        }

        static FrmPasswordsImport()
        {
            RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        private void btnClearList_Click(object sender, EventArgs e)
        {
            // Resetting the flag and the stored path makes the next import read the file again,
            // rather than treating it as already loaded.
            lstPasswordsImport.Items.Clear();
            MMain.PasswordFileLoaded = false;
            lblFolder.Text = "";
            MMain.PasswordsImportFile = "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MMain.CPasswordsImportList = null;
            // The collection is rebuilt on every OK, so pairs from an earlier confirmation do not
            // pile up.
            MMain.CPasswordsImportList = new Microsoft.VisualBasic.Collection();
            if (lstPasswordsImport.Items.Count > 0)
            {
                int LoopFrom = lstPasswordsImport.Items.Count - 1;
                int LngCounter = 0;
                // Each row adds two entries under consecutive string keys. Row 0 gets "1" (open
                // password) and "2" (unprotect password), leaving LngCounter at 2. Row 1 raises it
                // to 3 and uses "3" and "4". Open passwords therefore sit under odd keys and
                // unprotect passwords under the following even keys.
                for (int i = 0; i <= LoopFrom; i++)
                {
                    if (i == 0)
                    {
                        LngCounter = 1;
                    }
                    else
                    {
                        LngCounter = LngCounter + 1;
                    }

                    MMain.CPasswordsImportList.Add(lstPasswordsImport.Items[i].Text, Conversions.ToString(LngCounter));
                    MMain.CPasswordsImportList.Add(lstPasswordsImport.Items[i].SubItems[1].Text, Conversions.ToString(LngCounter + 1));
                    LngCounter = LngCounter + 1;
                }
            }
            else
            {
                // After this notice, execution continues below, so the configuration form is still
                // updated and the success message is still shown.
                Interaction.MsgBox("Password list is empty!", MsgBoxStyle.Information, "ReplaceMagic - Password list empty!");
            }

            My.MyProject.Forms.FrmConfigurationTabbed.lblPasswordsFile.Text = MMain.PasswordsImportFile;
            My.MyProject.Forms.FrmConfigurationTabbed.lblPasswordsFile.Visible = true;
            My.MyProject.Forms.FrmConfigurationTabbed.Refresh();
            Interaction.MsgBox("Password import status: Successful", MsgBoxStyle.Information, "ReplaceMagic  - Password Import");
            // Hiding instead of closing leaves this instance undisposed.
            Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnImportPasswords_Click(object sender, EventArgs e)
        {
            LoadPasswordFile();
        }

        public void LoadPasswordFile()
        {
            // A label path equal to the stored file counts as already loaded, so it is not read
            // again. Rows are only ever appended, so a second read would duplicate them.
            if (Operators.CompareString(MMain.PasswordsImportFile, lblFolder.Text, false) == 0)
            {
                MMain.PasswordFileLoaded = true;
            }
            else
            {
                MMain.PasswordFileLoaded = false;
                // Only a nonempty, existing path replaces the stored file; otherwise the previous
                // stored path stays in use below.
                if (Operators.CompareString(lblFolder.Text, "", false) != 0 && Alphaleonis.Win32.Filesystem.File.Exists(lblFolder.Text))
                {
                    MMain.PasswordsImportFile = lblFolder.Text;
                }
            }

            // With an empty label, as on first load, the label takes the stored file's path.
            if (Operators.CompareString(lblFolder.Text, "", false) == 0 && Alphaleonis.Win32.Filesystem.File.Exists(MMain.PasswordsImportFile))
            {
                lblFolder.Text = MMain.PasswordsImportFile;
            }

            if (Alphaleonis.Win32.Filesystem.File.Exists(MMain.PasswordsImportFile))
            {
                try
                {
                    // Takes the first three characters as the drive root, so "D:\data\p.txt" gives
                    // "D:\". Any exception from a value the list rejects is ignored.
                    lstDrives.Drive = MMain.PasswordsImportFile.Substring(0, 3);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }

                try
                {
                    lstFolders.Path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(MMain.PasswordsImportFile);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }

            // The file is read only when the checks above left the flag false.
            if (MMain.PasswordFileLoaded == false)
            {
                if (Alphaleonis.Win32.Filesystem.File.Exists(MMain.PasswordsImportFile))
                {
                    try
                    {
                        using (var ImportFile = new System.IO.StreamReader(MMain.PasswordsImportFile, Encoding.Default))
                        {
                            while (ImportFile.EndOfStream == false)
                            {
                                string CurrentLine = ImportFile.ReadLine();
                                if (Strings.InStr(1, CurrentLine, MMain.ImportSeparator, CompareMethod.Binary) != 0)
                                {
                                    // InStr is 1-based, so subtracting 1 gives the 0-based
                                    // separator index. With a one-character separator S, "abcSxyz"
                                    // gives InStr 4 and PStart 3, splitting into "abc" and "xyz".
                                    // A separator in the first column gives PStart 0, so that line
                                    // is skipped. Lines without a separator are skipped as well.
                                    long PStart = Strings.InStr(1, CurrentLine, MMain.ImportSeparator, CompareMethod.Binary) - 1L;
                                    if (PStart > 0L)
                                    {
                                        string[] Passwords = new string[2];
                                        Passwords[0] = CurrentLine.Substring(0, (int)PStart);
                                        // The second password starts one character after the
                                        // separator's position.
                                        Passwords[1] = CurrentLine.Substring((int)(PStart + 1L));
                                        var ListViewFile = new ListViewItem(Passwords[0]);
                                        ListViewFile.SubItems.Add(Passwords[1]);
                                        lstPasswordsImport.Items.Add(ListViewFile);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        // Any read error is reported as a format problem. Rows added before the
                        // error stay in the list.
                        Interaction.MsgBox("File format is not correct!", MsgBoxStyle.Exclamation, "ReplaceMagic - File format issue");
                        ProjectData.ClearProjectError();
                    }
                }
                else
                {
                    Interaction.MsgBox("Password file does not exist!", MsgBoxStyle.Exclamation, "ReplaceMagic - Password file missing!");
                }
            }
        }

        private void FrmPasswordsImport_Load(object sender, EventArgs e)
        {
            // The window title combines the product name with this form's ProductVersion.
            Text = "Passwords Import - " + MMain.AppProductName + " (Version " + ProductVersion.ToString() + ")";
            if (Operators.CompareString(MMain.PasswordsImportFile, "", false) != 0)
            {
                LoadPasswordFile();
            }
        }

        private void lstFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A drive root path already ends in a backslash, so "C:\" + "a.txt" gives "C:\a.txt"
            // without a second backslash.
            lblFolder.Text = lstFolders.Path.EndsWith(@"\") ? lstFolders.Path + lstFiles.FileName : lstFolders.Path + @"\" + lstFiles.FileName;
        }

        // Wired by the designer but missing from the files; written after its siblings'
        // drive handlers: the folder list moves to the chosen drive and the file list follows.
        private void lstDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lstFolders.Path = lstDrives.Drive;
                lstFiles.Path = lstFolders.Path;
            }
            catch (Exception ex)
            {
                // Errors go only to the log; the user sees no message.
                MMain.WriteToLog(ex.Message, "", "", "Import Passwords - Drive Change");
            }
        }

        private void lstFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstFiles.Path = lstFolders.Path;
            // The label follows the browsed folder only while no existing import file is stored.
            // Once one exists, the label keeps that file's path.
            if (Alphaleonis.Win32.Filesystem.File.Exists(MMain.PasswordsImportFile) == false)
            {
                lblFolder.Text = lstFolders.Path;
            }
        }

        private void lstFolders_DoubleClick(object sender, EventArgs e)
        {
            // Same handling as for a folder selection.
            lstFiles.Path = lstFolders.Path;
            if (Alphaleonis.Win32.Filesystem.File.Exists(MMain.PasswordsImportFile) == false)
            {
                lblFolder.Text = lstFolders.Path;
            }
        }

        private void btnExtendedNetworkFolders_Click(object sender, EventArgs e)
        {
            var folderDialog = new VistaFolderBrowserDialog();
            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only the folder and file lists move to the chosen path; the drive list keeps its
                // current selection.
                lstFolders.Path = folderDialog.SelectedPath;
                lstFiles.Path = folderDialog.SelectedPath;
            }
        }
    }
}
