/*
 * Runs a folder-selection panel: the user browses drives and folders, builds a list of folders to
 * scan and a list of exclude strings, and picks whether exclusions apply to files, folders or
 * both. The drive list, folder list and read-only text box stay in step: changing the drive moves
 * the folder list, and moving through folders refreshes the text box that the move-right button
 * copies from. Confirming joins the chosen folders into one " | "-separated string and copies the
 * exclude strings, subfolder flag and file/folder mode into shared MMain state. Behaviour differs
 * by license: only the "NRM" product ID can browse drives freely and use exclude strings; other
 * IDs are held to c:\.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Ookii.Dialogs;

namespace Cynotia.ReplaceMagic
{
    using Alphaleonis = Alphaleonis.Win32.Filesystem;

    public partial class ucScanFolders
    {
        /// <summary>
        /// Runs once, before the first ucScanFolders is created, so the Telerik type resolver
        /// setting is already applied when any instance builds its controls.
        /// </summary>
        static ucScanFolders()
        {
            RadTypeResolver.Instance.ResolveTypesInCurrentAssembly  = true;
        }

        /// <summary>
        /// Starting folder last given to setPath, after any fallback for a path containing "|".
        /// </summary>
        private string m_path;
        /// <summary>
        /// True after a cancel or after the selected-folder string hits its length limit; callers
        /// read it through Canceled().
        /// </summary>
        private bool m_canceled;
        private Microsoft.VisualBasic.Collection m_collAvailable;
        private Microsoft.VisualBasic.Collection m_collSelected;
        private bool FirstLocalLoad;

        /// <summary>
        /// Handlers are attached before InitializeComponent, so they are in place for the first
        /// Load and GotFocus after the controls exist.
        /// </summary>
        public ucScanFolders()
        {
            GotFocus += new EventHandler(FrmScanFolders_GotFocus);
            Load += new EventHandler(FrmScanFolders_Load);
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Re-checks the folder stored in the main form's file-filter label Tag each time the
        /// control gains focus.
        /// </summary>
        private void FrmScanFolders_GotFocus(object sender, EventArgs e)
        {
            Alphaleonis.DirectoryInfo di;
            try
            {
                // Any Tag value that cannot be turned into a DirectoryInfo drops to the catch and
                // falls back to c:\.
                di = new Alphaleonis.DirectoryInfo(Conversions.ToString(My.MyProject.Forms.frmMain.lblFileFilter.Tag));
            }
            catch (Exception ex)
            {
                di = new Alphaleonis.DirectoryInfo("c:\\");
            }

            // If the folder exists, the folder list is left where it is; only a missing folder
            // resets it, to the executable's folder for "NRM" or to c:\ otherwise.
            if (!di.Exists)
            {
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
                {
                    lstFolders.Path = Alphaleonis.Path.GetDirectoryName(Application.ExecutablePath);
                    lstDrives.Drive = Alphaleonis.Path.GetPathRoot(Application.ExecutablePath);
                }
                else
                {
                    lstFolders.Path = "c:\\";
                    lstDrives.Drive = "c:\\";
                }
            }

            // Whatever branch ran, the text box ends up showing the folder list's current path.
            txtSelectedFolder.Text = lstFolders.Path;
        }

        /// <summary>
        /// Resets per-load state and positions the folder list; other license IDs always start at
        /// c:\ whatever m_path holds.
        /// </summary>
        private void FrmScanFolders_Load(object sender, EventArgs e)
        {
            m_canceled = false;
            m_fileSelectedFolders = "";
            m_collAvailable = new Microsoft.VisualBasic.Collection();
            m_collSelected = new Microsoft.VisualBasic.Collection();
            FirstLocalLoad = true;
            Text = "Folder(s) Selection - " + MMain.AppProductName + " (Version " + ProductVersion.ToString() + ")";
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
            {
                setPath(m_path);
            }
            else
            {
                setPath("c:\\");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_canceled = true;
            ParentForm.Close();
        }

        private void btnMoveLeftAll_Click(object sender, EventArgs e)
        {
            lstSelectedFolders.Items.Clear();
        }

        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            if (lstSelectedFolders.SelectedIndex != -1)
            {
                lstSelectedFolders.Items.Remove(lstSelectedFolders.SelectedItem);
            }
        }

        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            AddFolderTextbox();
        }


    #region " Methods & Properties "
        private string m_fileSelectedFolders;

        /// <summary>
        /// Holds the joined folder string only after btnOK_Click has run; before that it is the
        /// empty string set in Load.
        /// </summary>
        public string getSelectedFolders()
        {
            return m_fileSelectedFolders;
        }

        /// <summary>
        /// Joins the selected folders' text with " | " in list order, e.g. items A, B, C give "A |
        /// B | C".
        /// </summary>
        private string getMySelectedFolders()
        {
            string sel;
            long n;
            long i;
            string getMySelectedFolders;

            sel = "";

            if (lstSelectedFolders.Items.Count != 0L)
            {
                sel = lstSelectedFolders.Items[0].Text;
                n = lstSelectedFolders.Items.Count;
                // Counts 1-based: i runs from 2 to the item count and reads index i - 1, so item 0
                // seeds sel and items 1 to n - 1 are appended.
                for (i = 2L; i <= n; i++)
                {
                    // The length is tested before appending, so the result can exceed 60000
                    // characters by up to one entry plus its separator.
                    if (Strings.Len(sel) < 60000)
                    {
                        sel = sel + " | " + lstSelectedFolders.Items[(int)(i - 1L)].Text;
                    }
                    else
                    {
                        Interaction.MsgBox("You have reached maximum number (max. 60.000 characters) of folders that you can include !" + "\r\n" + "Please run scan folders again but this time limit number of them.", MsgBoxStyle.Information, "ReplaceMagic - Notification");
                        // On reaching the limit, the folders joined so far are returned and
                        // m_canceled is set so callers can see the list was cut short.
                        getMySelectedFolders = sel;
                        m_canceled = true;
                        return getMySelectedFolders;
                    }
                }
            }

            getMySelectedFolders = sel;

            return getMySelectedFolders;
        }

        /// <summary>
        /// Only the "NRM" license can add exclude strings; other IDs get a message and the input is
        /// cleared.
        /// </summary>
        private void btnAddString_Click(object sender, EventArgs e)
        {
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                Interaction.MsgBox("Filter Folders option is available only in Professional edition!", MsgBoxStyle.Exclamation, "ReplaceMagic - Notification");
                txtString.Text = "";
            }
            else
            {
                var alreadyAdded = false;
                if (lstExcludeFolders.Items.Count > 0)
                {
                    int n = lstExcludeFolders.Items.Count - 1;
                    for (int i = 0, loopTo = n; i <= loopTo; i++)
                    {
                        // Binary comparison, so "Temp" and "temp" are both kept as separate
                        // entries.
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(txtString.Text, lstExcludeFolders.Items[i].Text, false) == 0)
                            alreadyAdded = true;
                    }
                }

                if (alreadyAdded == false)
                    lstExcludeFolders.Items.Add(txtString.Text);

                txtString.Text = "";
                txtString.Focus();
            }
        }

        /// <summary>
        /// Clears both the visible exclude list and the shared MMain.EF collection, so earlier
        /// exclusions are dropped at once rather than at the next confirm.
        /// </summary>
        private void btnClearList_Click(object sender, EventArgs e)
        {
            lstExcludeFolders.Items.Clear();
            MMain.EF = new Microsoft.VisualBasic.Collection();
            txtString.Focus();
        }

        /// <summary>
        /// Read by the host after the panel closes or hides, to tell a cancel or truncated list
        /// from a normal confirm.
        /// </summary>
        public bool Canceled()
        {
            return m_canceled;
        }

        private void clearSelected()
        {
            m_collSelected = null;
            m_collSelected = new Microsoft.VisualBasic.Collection();
        }

        /// <summary>
        /// Publishes the panel's choices to MMain: the joined folder string, the subfolder flag and
        /// the exclude strings.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            MMain.EF = new Microsoft.VisualBasic.Collection();
            m_fileSelectedFolders = getMySelectedFolders();
            // Any ToggleState other than Off, value zero, counts as searching subfolders.
            MMain.frmScanFoldersSubfolders = (uint)chkSubfolders.ToggleState != 0U;
            int i, n;
            n = MMain.EF.Count;
            for (i = 1; i <= n; i++)
            {
                MMain.EF.Remove(i);
            }

            if (lstExcludeFolders.Items.Count > 0)
            {
                int j = lstExcludeFolders.Items.Count - 1;
                for (i = 0; i <= j; i++)
                {
                    // Each exclude string is stored under its zero-based list index as a string
                    // key, e.g. "0", "1", so the keys are unique within one confirm.
                    MMain.EF.Add(lstExcludeFolders.Items[i].Text, Conversions.ToString(i), null, null);
                }
            }
            else
            {
                MMain.EF = new Microsoft.VisualBasic.Collection();
            }

            // Clears MMain.SearchDone so the new folder choices are not treated as already
            // searched.
            MMain.SearchDone = false; // Added 11/06/2018
            m_canceled = false;
            Hide();
        }

        private void lstExcludeFolders_DoubleClick(object sender, EventArgs e)
        {
            lstExcludeFolders.Items.Remove(lstExcludeFolders.SelectedItem);
        }

        private void lstFolders_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Double-click removes the selected entry, the same as the move-left button, and also
        /// clears FirstLocalLoad.
        /// </summary>
        private void lstSelectedFolders_DoubleClick(object sender, EventArgs e)
        {
            FirstLocalLoad = false;
            if (lstSelectedFolders.SelectedIndex != -1)
            {
                lstSelectedFolders.Items.Remove(lstSelectedFolders.SelectedItem);
            }
        }

        public string getPath()
        {
            return m_path;
        }

        /// <summary>
        /// Points the drive and folder lists at myPath and always returns null.
        /// </summary>
        public object setPath(string myPath)
        {
            m_path = myPath;
            // A path containing "|", as a " | "-joined multi-folder string would, is replaced by
            // the executable path, which is not a directory and so takes the missing-folder
            // branch.
            if (Microsoft.VisualBasic.Strings.InStr(m_path, "|", Microsoft.VisualBasic.CompareMethod.Binary) != 0)
            {
                m_path = Application.ExecutablePath;
            }

            Alphaleonis.DirectoryInfo di;
            try
            {
                di = new Alphaleonis.DirectoryInfo(m_path);
            }
            catch (Exception ex)
            {
                di = new Alphaleonis.DirectoryInfo("c:\\");
            }

            if (!di.Exists)
            {
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
                {
                    lstFolders.Path = Alphaleonis.Path.GetDirectoryName(Application.ExecutablePath);
                    lstDrives.Drive = Alphaleonis.Path.GetPathRoot(Application.ExecutablePath);
                }
                else
                {
                    lstFolders.Path = "c:\\";
                    lstDrives.Drive = "c:\\";
                }
            }
            else
            {
                // The path passed the existence check, but assigning it to the lists can still
                // throw; any failure falls back to C:\.
                try
                {
                    lstFolders.Path = Microsoft.VisualBasic.Strings.Trim(m_path);
                    lstDrives.Drive = Microsoft.VisualBasic.Strings.Trim(m_path);
                }
                catch (Exception ex)
                {
                    lstFolders.Path = "C:\\";
                    lstDrives.Drive = "C:\\";
                }
            }

            txtSelectedFolder.Text = lstFolders.Path;
            object setPath = default;
            return setPath;
        }

        /// <summary>
        /// Adds the text box path unless an exact, case-sensitive match is already listed.
        /// </summary>
        public void AddFolderTextbox()
        {
            var alreadyAdded = false;
            if (lstSelectedFolders.Items.Count > 0)
            {
                long n = lstSelectedFolders.Items.Count - 1;
                for (long i = 0L; i <= n; i++)
                {
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(txtSelectedFolder.Text, lstSelectedFolders.Items[(int)i].Text, false) == 0)
                        alreadyAdded = true;
                }
            }

            if (alreadyAdded == false)
                lstSelectedFolders.Items.Add(txtSelectedFolder.Text);
        }

        /// <summary>
        /// Same duplicate check as AddFolderTextbox, but adds the folder list's open path rather
        /// than the text box value.
        /// </summary>
        public void AddFolder()
        {
            var alreadyAdded = false;
            if (lstSelectedFolders.Items.Count > 0)
            {
                long n = lstSelectedFolders.Items.Count - 1;
                for (long i = 0L; i <= n; i++)
                {
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(lstFolders.Path, lstSelectedFolders.Items[(int)i].Text, false) == 0)
                        alreadyAdded = true;
                }
            }

            if (alreadyAdded == false)
                lstSelectedFolders.Items.Add(lstFolders.Path);
        }

        /// <summary>
        /// The three radio handlers keep one mode set: 0 for files only, 1 for folders only, 2 for
        /// both. Turning the other two Off fires their handlers, but those act only on On, so the
        /// change stops there.
        /// </summary>
        private void chkOnlyFiles_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (chkOnlyFiles.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.ExcludeFilesFolders = 0;
                chkOnlyFolders.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkFilesFolders.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        private void chkOnlyFolders_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (chkOnlyFolders.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.ExcludeFilesFolders = 1;
                chkOnlyFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkFilesFolders.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        private void chkFilesFolders_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (chkFilesFolders.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.ExcludeFilesFolders = 2;
                chkOnlyFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkOnlyFolders.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// For "NRM" the folder list follows the chosen drive; other IDs are forced back to c:\
        /// whatever drive was picked.
        /// </summary>
        private void lstDrives_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
                {
                    lstFolders.Path = lstDrives.Drive;
                }
                else
                {
                    lstFolders.Path = "c:\\";
                    lstDrives.Drive = "c:\\";
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only when the VB error description is non-empty; the text box
                // is then refreshed from whatever path the folder list holds.
                ProjectData.SetProjectError(ex);
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Information.Err().Description, "", false) != 0)
                {
                    MMain.WriteToLog(Microsoft.VisualBasic.Information.Err().Description, "", "", "Scan Files - Drive Change");
                }
                ProjectData.ClearProjectError();
            }

            txtSelectedFolder.Text = lstFolders.Path;
        }

        private void lstFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the highlighted entry rather than the list's open Path, so moving through
            // folders updates what the move-right button will add.
            txtSelectedFolder.Text = lstFolders.get_DirList(lstFolders.DirListIndex);
        }

        #endregion

        /// <summary>
        /// Uses the Ookii Vista-style folder dialog, which can reach network locations the drive
        /// list does not show.
        /// </summary>
        private void btnExtendedNetworkFolders_Click(object sender, EventArgs e)
        {
            var folderBrowserDialog1 = new VistaFolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                bool alreadyAdded = false;
                if (lstSelectedFolders.Items.Count > 0)
                {
                    long n = lstSelectedFolders.Items.Count - 1;
                    for (long i = 0L; i <= n; i++)
                    {
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(folderBrowserDialog1.SelectedPath, lstSelectedFolders.Items[(int)i].Text, false) == 0)
                            alreadyAdded = true;
                    }
                }

                // A path already listed is ignored completely, so the folder list is not moved to
                // it either.
                if (alreadyAdded == false)
                {
                    lstSelectedFolders.Items.Add(folderBrowserDialog1.SelectedPath);
                    lstFolders.Path = folderBrowserDialog1.SelectedPath;
                }
            }
        }

        private void RadButton1_Click(object sender, EventArgs e)
        {
            this.FolderBrowserDialog1.ShowDialog();
        }
    }
}
