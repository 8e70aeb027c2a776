/*
 * Dialog for choosing the folders to scan and the strings that exclude files or folders from the
 * scan. The drive and folder lists mirror the highlighted folder into txtSelectedFolder. The
 * move-right button or the extended network dialog copies a path into lstSelectedFolders, skipping
 * exact duplicates. OK joins the chosen folders with " | " into m_fileSelectedFolders, rebuilds
 * MMain.EF from the exclusion list, stores the subfolder choice in MMain and hides the form, after
 * which the caller reads getSelectedFolders and Canceled. A path given to setPath before the form
 * loads is applied again by Load when LicenseProductID is "NRM"; otherwise Load starts at c:\.
 */
using Alphaleonis.Win32.Filesystem;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Ookii.Dialogs;
using System;
using System.Windows.Forms;
namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated()]
    public partial class FrmScanFolders : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Last value passed to setPath, possibly replaced there by the executable path; Load
        /// reapplies it and getPath returns it.
        /// </summary>
        private string m_path;
        /// <summary>
        /// Result flag read through Canceled(): set by Cancel and by the length limit in
        /// getMySelectedFolders, cleared again by OK.
        /// </summary>
        private bool m_canceled;
        private Microsoft.VisualBasic.Collection m_collAvailable;
        /// <summary>
        /// Created fresh in FrmScanFolders_Initialized; clearSelected replaces it with a new empty
        /// collection.
        /// </summary>
        private Microsoft.VisualBasic.Collection m_collSelected;
        /// <summary>
        /// Set true during initialization and false once a selected folder is double-clicked away.
        /// </summary>
        private bool FirstLocalLoad;
        /// <summary>
        /// The " | "-joined folder list; it stays "" until OK is pressed, so getSelectedFolders
        /// returns "" after a cancel.
        /// </summary>
        private string m_fileSelectedFolders;
        private System.Windows.Forms.ListViewItem li;

        /// <summary>
        /// Runs once, before the first instance is built, so the Telerik resolver setting is
        /// already in place when InitializeComponent creates the Rad controls.
        /// </summary>
        static FrmScanFolders()
        {
            Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        public FrmScanFolders()
        {
            // Initialized is hooked before InitializeComponent, which ends with EndInit on the
            // form, so the field reset in FrmScanFolders_Initialized can run during construction.
            this.GotFocus += new System.EventHandler(FrmScanFolders_GotFocus);
            Initialized += new System.EventHandler(FrmScanFolders_Initialized);
            Load += new System.EventHandler(FrmScanFolders_Load);
            InitializeComponent();
        }

        /// <summary>
        /// Each time the form gains focus, the folder held in frmMain.lblFileFilter.Tag is checked;
        /// if it is missing or unreadable, the folder and drive lists move to a default, and the
        /// text box is then reset to the folder list's current path.
        /// </summary>
        private void FrmScanFolders_GotFocus(object sender, EventArgs e)
        {
            DirectoryInfo xFolder;
            try
            {
                // The Tag may hold anything; a value that cannot form a DirectoryInfo falls back
                // to c:\ in the catch below.
                xFolder = new DirectoryInfo(Conversions.ToString(My.MyProject.Forms.frmMain.lblFileFilter.Tag));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                xFolder = new DirectoryInfo("c:\\");
                ProjectData.ClearProjectError();
            }

            if (!xFolder.Exists)
            {
                // With ID "NRM" the default is the executable's folder and drive, for example
                // C:\Apps\Tool\x.exe gives C:\Apps\Tool and C:\; any other ID uses c:\.
                if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
                {
                    lstFolders.Path = Path.GetDirectoryName(Application.ExecutablePath);
                    lstDrives.Drive = Path.GetPathRoot(Application.ExecutablePath);
                }
                else
                {
                    lstFolders.Path = "c:\\";
                    lstDrives.Drive = "c:\\";
                }
            }

            txtSelectedFolder.Text = lstFolders.Path;
        }

        private void FrmScanFolders_Initialized(object sender, EventArgs e)
        {
            m_canceled = false;
            m_fileSelectedFolders = "";
            m_collAvailable = new Microsoft.VisualBasic.Collection();
            m_collSelected = new Microsoft.VisualBasic.Collection();
            FirstLocalLoad = true;
        }

        /// <summary>
        /// The title combines the product name with the assembly version.
        /// </summary>
        private void FrmScanFolders_Load(object sender, EventArgs e)
        {
            Text = "Folder(s) Selection - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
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
            Close();
        }

        /// <summary>
        /// Empties only the included-folder list; exclusion strings are untouched.
        /// </summary>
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

        public string getSelectedFolders()
        {
            string getSelectedFoldersRet = default;
            getSelectedFoldersRet = m_fileSelectedFolders;
            return getSelectedFoldersRet;
        }

        /// <summary>
        /// Builds the folder list text, e.g. items "C:\A" and "D:\B" give "C:\A | D:\B". The loop
        /// counts d from 2 and reads index d-1 because item 0 seeds the string.
        /// </summary>
        private string getMySelectedFolders()
        {
            string getMySelectedFoldersRet = default;
            string getMySelectedFolders = default;
            getMySelectedFolders = "";
            if (lstSelectedFolders.Items.Count != 0L)
            {
                getMySelectedFolders = lstSelectedFolders.Items[0].Text;
                long loopEnd = lstSelectedFolders.Items.Count;
                for (long d = 2L, loopTo = loopEnd; d <= loopTo; d++)
                {
                    // The limit is checked before appending, so the result can pass 60000
                    // characters by the length of one entry.
                    if (Strings.Len(getMySelectedFolders) < 60000)
                    {
                        getMySelectedFolders = getMySelectedFolders + " | " + lstSelectedFolders.Items[checked((int)(d - 1L))].Text;
                    }
                    else
                    {
                        Interaction.MsgBox("You have reached maximum number (max. 60.000 characters) of folders that you can include !" + Environment.NewLine + "Please run scan folders again but this time limit number of them.", MsgBoxStyle.Information, "ReplaceMagic - Notification");

                        // On reaching the limit a partial list is returned and m_canceled is set
                        // so the caller can treat the selection as incomplete.
                        getMySelectedFoldersRet = getMySelectedFolders;
                        m_canceled = true;
                        return getMySelectedFoldersRet;
                    }
                }
            }

            getMySelectedFoldersRet = getMySelectedFolders;
            return getMySelectedFoldersRet;
        }

        /// <summary>
        /// For IDs other than "NRM" a notice is shown, the text box is cleared and nothing is
        /// added.
        /// </summary>
        private void btnAddString_Click(object sender, EventArgs e)
        {
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) != 0)
            {
                Interaction.MsgBox("Filter Folders option is available only in Professional edition!", MsgBoxStyle.OkOnly | MsgBoxStyle.Exclamation, "ReplaceMagic - Notification");
                txtString.Text = "";
                return;
            }

            bool blnExcludeExisted = false;
            if (lstExcludeFolders.Items.Count > 0)
            {
                long loopEnd = lstExcludeFolders.Items.Count - 1;
                for (long c = 0L, loopTo = loopEnd; c <= loopTo; c++)
                {
                    // Duplicate check uses a binary, case-sensitive comparison, so "Temp" and
                    // "temp" become two entries; an empty text box still adds one empty string the
                    // first time.
                    if (Operators.CompareString(txtString.Text, lstExcludeFolders.Items[checked((int)c)].Text, false) == 0)
                        blnExcludeExisted = true;
                }
            }

            if (!blnExcludeExisted)
            {
                lstExcludeFolders.Items.Add(txtString.Text);
            }

            txtString.Text = "";
            txtString.Focus();
        }

        private void txtString_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// MMain.EF is emptied at once, so the shared exclusions are gone even if the dialog is
        /// later cancelled.
        /// </summary>
        private void btnClearList_Click(object sender, EventArgs e)
        {
            lstExcludeFolders.Items.Clear();
            MMain.EF = new Microsoft.VisualBasic.Collection();
            txtString.Focus();
        }

        public bool Canceled()
        {
            bool CanceledRet = default;
            CanceledRet = m_canceled;
            return CanceledRet;
        }

        private void clearSelected()
        {
            m_collSelected = null;
            m_collSelected = new Microsoft.VisualBasic.Collection();
        }

        /// <summary>
        /// Order matters: the folder string and subfolder flag are stored before EF is refilled,
        /// and m_canceled is cleared last before hiding.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            MMain.EF = new Microsoft.VisualBasic.Collection();
            m_fileSelectedFolders = getMySelectedFolders();
            MMain.frmScanFoldersSubfolders = chkSubfolders.ToggleState != Telerik.WinControls.Enumerations.ToggleState.Off;

            // THIS IS TO DELETE PREVIOUS ITEMS
            int EFCount = MMain.EF.Count;
            if (EFCount > 0)
            {
                for (int i = 1, loopTo = EFCount; i <= loopTo; i++)
                    MMain.EF.Remove(i);
            }

            // To exclude files contain string (this filter is in "Actions->Scan Files" only)
            if (lstExcludeFolders.Items.Count > 0)
            {
                long loopEnd = lstExcludeFolders.Items.Count - 1;
                for (long c = 0L, loopTo1 = loopEnd; c <= loopTo1; c++)
                    MMain.EF.Add(lstExcludeFolders.Items[checked((int)c)].Text, Conversions.ToString(c));
            }
            else
            {
                MMain.EF = new Microsoft.VisualBasic.Collection();
            }

            MMain.SearchDone = false;
            m_canceled = false;
            // Hide rather than Close keeps this instance and its fields for the caller to read
            // afterwards.
            Hide();
        }

        private void lstExcludeFolders_DoubleClick(object sender, EventArgs e)
        {
            lstExcludeFolders.Items.Remove(lstExcludeFolders.SelectedItem);
        }

        private void lstFolders_Click(object sender, EventArgs e)
        {
        }

        private void lstSelectedFolders_DoubleClick(object sender, EventArgs e)
        {
            FirstLocalLoad = false;
            if (lstSelectedFolders.SelectedIndex != -1L)
            {
                lstSelectedFolders.Items.Remove(lstSelectedFolders.SelectedItem);
            }
        }

        public string getPath()
        {
            string getPathRet = default;
            getPathRet = m_path;
            return getPathRet;
        }

        /// <summary>
        /// Sets m_path, moves the folder and drive lists to it or to a fallback, and copies the
        /// resulting folder into txtSelectedFolder; the returned object is always null.
        /// </summary>
        public object setPath(string myPath)
        {
            object setPathRet = default;
            DirectoryInfo xFolder;
            m_path = myPath;
            // A value containing "|", such as the " | "-joined list from getMySelectedFolders, is
            // not a single folder, so the executable path is used. Since that names a file, Exists
            // is false and the "NRM" branch below lands on the executable's folder.
            if (Strings.InStr(m_path, "|", CompareMethod.Binary) != 0)
            {
                m_path = Application.ExecutablePath;
            }

            try
            {
                xFolder = new DirectoryInfo(m_path);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                xFolder = new DirectoryInfo("c:\\");
                ProjectData.ClearProjectError();
            }

            if (!xFolder.Exists)
            {
                if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
                {
                    lstFolders.Path = Path.GetDirectoryName(Application.ExecutablePath);
                    lstDrives.Drive = Path.GetPathRoot(Application.ExecutablePath);
                }
                else
                {
                    lstFolders.Path = "c:\\";
                    lstDrives.Drive = "c:\\";
                }
            }
            else
            {
                // Both controls get the trimmed path; if either assignment throws, both are reset
                // to C:\.
                try
                {
                    lstFolders.Path = Strings.Trim(m_path);
                    lstDrives.Drive = Strings.Trim(m_path);
                }
                catch (Exception ex1)
                {
                    ProjectData.SetProjectError(ex1);
                    lstFolders.Path = "C:\\";
                    lstDrives.Drive = "C:\\";
                    ProjectData.ClearProjectError();
                }
            }

            txtSelectedFolder.Text = lstFolders.Path;
            return setPathRet;
        }

        /// <summary>
        /// Adds the highlighted folder shown in txtSelectedFolder, using the same case-sensitive
        /// duplicate test as btnAddString.
        /// </summary>
        public void AddFolderTextbox()
        {
            bool blnFolderExisted = false;
            if (lstSelectedFolders.Items.Count > 0)
            {
                long loopEnd = lstSelectedFolders.Items.Count - 1;
                for (long c = 0L, loopTo = loopEnd; c <= loopTo; c++)
                {
                    if (Operators.CompareString(txtSelectedFolder.Text, lstSelectedFolders.Items[checked((int)c)].Text, false) == 0)
                        blnFolderExisted = true;
                }
            }

            if (!blnFolderExisted)
            {
                lstSelectedFolders.Items.Add(txtSelectedFolder.Text);
            }
        }

        /// <summary>
        /// Same as AddFolderTextbox but adds the folder list's current path instead of the
        /// highlighted entry.
        /// </summary>
        public void AddFolder()
        {
            bool blnFolderExisted = false;
            if (lstSelectedFolders.Items.Count > 0)
            {
                long loopEnd = lstSelectedFolders.Items.Count - 1;
                for (long c = 0L, loopTo = loopEnd; c <= loopTo; c++)
                {
                    if (Operators.CompareString(lstFolders.Path, lstSelectedFolders.Items[checked((int)c)].Text, false) == 0)
                        blnFolderExisted = true;
                }
            }

            if (!blnFolderExisted)
            {
                lstSelectedFolders.Items.Add(lstFolders.Path);
            }
        }

        /// <summary>
        /// The three radio handlers share one pattern: act only when their own button turns On,
        /// write a code to MMain.ExcludeFilesFolders (0 only files, 1 only folders, 2 both) and
        /// switch the other two Off. Those Off changes re-enter the sibling handlers but fail their
        /// On test, so the chain stops.
        /// </summary>
        private void chkOnlyFiles_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkOnlyFiles.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.ExcludeFilesFolders = 0;
                chkOnlyFolders.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkFilesFolders.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        private void chkOnlyFolders_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkOnlyFolders.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.ExcludeFilesFolders = 1;
                chkOnlyFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkFilesFolders.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        private void chkFilesFolders_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (chkFilesFolders.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                MMain.ExcludeFilesFolders = 2;
                chkOnlyFiles.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
                chkOnlyFolders.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            }
        }

        /// <summary>
        /// With ID "NRM" the folder list follows the chosen drive; other IDs are forced back to c:\
        /// whatever drive was picked.
        /// </summary>
        private void lstDrives_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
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
                // A failed change, such as an unreadable drive, is logged only when Err carries a
                // description; the text box is updated afterwards in every case.
                ProjectData.SetProjectError(ex);
                if (Operators.CompareString(Information.Err().Description, "", false) != 0)
                {
                    MMain.WriteToLog(Information.Err().Description, "", "", "Scan Files - Drive Change");
                }

                ProjectData.ClearProjectError();
            }

            txtSelectedFolder.Text = lstFolders.Path;
        }

        private void lstFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the highlighted directory entry rather than the list's current path, so
            // move-right adds what the user clicked.
            txtSelectedFolder.Text = lstFolders.get_DirList(lstFolders.DirListIndex);
        }

        private void btnExtendedNetworkFolders_Click(object sender, EventArgs e)
        {
            // Paths picked here go straight into lstSelectedFolders, bypassing txtSelectedFolder,
            // and the folder list moves there only when the path was new.
            var editDiag = new VistaFolderBrowserDialog();
            if (editDiag.ShowDialog() == DialogResult.OK)
            {
                // Add Selected Folder to List box - because EF data allow long text directories
                bool blnFolderExisted = false;
                if (lstSelectedFolders.Items.Count > 0)
                {
                    long loopEnd = lstSelectedFolders.Items.Count - 1;
                    for (long c = 0L, loopTo = loopEnd; c <= loopTo; c++)
                    {
                        if (Operators.CompareString(editDiag.SelectedPath, lstSelectedFolders.Items[checked((int)c)].Text, false) == 0)
                            blnFolderExisted = true;
                    }
                }

                if (blnFolderExisted == false)
                {
                    lstSelectedFolders.Items.Add(editDiag.SelectedPath);
                    lstFolders.Path = editDiag.SelectedPath;
                }
            }
        }

        private void RadButton1_Click(object sender, EventArgs e)
        {
            // Shows FolderBrowserDialog1 modally; the button that raises this starts hidden in the
            // designer settings.
            FolderBrowserDialog1.ShowDialog();
        }

        private void txtSelectedFolder_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
