/*
 * Folder-picking dialog logic. setPath stores a folder in m_path and brings the drive, folder and
 * file lists and the read-only text box into line with it, and the list handlers keep those four
 * controls in step as the user moves around. Load passes m_path to setPath when the license
 * product ID is "NRM", and uses c:\ for any other ID. OK copies the text box into m_path, clears
 * MMain.SearchDone and hides the form rather than closing it, so the caller can still read getPath
 * afterwards.
 */
using VB = Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Alphaleonis.Win32.Filesystem;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmFileSearch
    {
        /// <summary>
        /// Form-level events are subscribed here, while control events are wired by the designer
        /// property setters when InitializeComponent assigns each control.
        /// </summary>
        public FrmFileSearch()
        {
            Activated += FrmFileSearch_Activated;
            GotFocus += FrmFileSearch_GotFocus;
            Load += FrmFileSearch_Load;
            InitializeComponent();
        }

        static FrmFileSearch()
        {
            global::Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        public string getPath()
        {
            string tempSetPath = default;

            tempSetPath = m_path;
            return tempSetPath;
        }

        /// <summary>
        /// A path containing "|" is replaced by the executable's folder. For example, "a|b" leaves
        /// m_path set to the application directory before the existence check runs.
        /// </summary>
        public void setPath(string myPath)
        {
            m_path = myPath;
            if (Strings.InStr(m_path, "|", Constants.vbBinaryCompare) == 0)
            {
                if (Operators.CompareString(m_path, @"c:\", false) == 0)
                {
                    txtSelectedFolder.Text = @"c:\";
                }
                else
                {
                    txtSelectedFolder.Text = m_path;
                }
            }
            else
            {
                txtSelectedFolder.Text = Path.GetDirectoryName(Application.ExecutablePath);
                m_path = Path.GetDirectoryName(Application.ExecutablePath);
            }

            // When the folder is missing, the lists fall back to the executable's folder but
            // m_path keeps the requested value, so getPath still returns it until OK overwrites
            // it.
            var myFS = new DirectoryInfo(m_path);
            if (myFS.Exists)
            {
                lstFolders.Path = m_path;
                try
                {
                    // If setting the file list fails, the message is logged and the drive list is
                    // still updated.
                    lstFiles.Path = m_path;
                }
                catch (Exception ex)
                {
                    if (Operators.CompareString(ex.Message, "", false) != 0)
                        MMain.WriteToLog(ex.Message, "", "", "Folder Selection - Set Path");
                }

                lstDrives.Drive = Path.GetPathRoot(m_path);
            }
            else
            {
                lstFolders.Path = Path.GetDirectoryName(Application.ExecutablePath);
                lstFiles.Path = Path.GetDirectoryName(Application.ExecutablePath);
                lstDrives.Drive = Path.GetPathRoot(Application.ExecutablePath);
            }

            // The text box finally shows the file list's path, which overrides the text assigned
            // earlier in this method.
            txtSelectedFolder.Text = lstFiles.Path;
        }

        /// <summary>
        /// Holds the selected folder for every handler. getPath reads it, and setPath, OK and the
        /// browser button replace it.
        /// </summary>
        private string m_path;

        private void FrmFileSearch_Activated(object sender, EventArgs e)
        {
        }

        // Wired in the constructor but missing from the files; written after FrmScanFolders_GotFocus:
        // when the caller's folder does not exist, the lists go back to the edition's start folder.
        private void FrmFileSearch_GotFocus(object sender, EventArgs e)
        {
            // If m_path cannot form a DirectoryInfo, c:\ is checked instead. The lists are reset
            // only when the resolved folder does not exist.
            DirectoryInfo xFolder;
            try
            {
                xFolder = new DirectoryInfo(m_path);
            }
            catch (Exception ex)
            {
                xFolder = new DirectoryInfo(@"c:\");
            }

            if (!xFolder.Exists)
            {
                // The fallback target matches Load: the application folder for "NRM" and c:\ for
                // any other product ID.
                if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
                {
                    lstFolders.Path = Path.GetDirectoryName(Application.ExecutablePath);
                    lstDrives.Drive = Path.GetPathRoot(Application.ExecutablePath);
                }
                else
                {
                    lstFolders.Path = @"c:\";
                    lstDrives.Drive = @"c:\";
                }
                txtSelectedFolder.Text = lstFolders.Path;
            }
        }

        private void FrmFileSearch_Load(object sender, EventArgs e)
        {
            Text = "Folder Selection - " + MMain.AppProductName + " (Version " + ProductVersion.ToString() + ")";
            // Only the "NRM" product ID keeps a path set before the form loads. Any other ID
            // always starts at c:\.
            if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
            {
                setPath(m_path);
            }
            else
            {
                setPath(@"c:\");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Hiding keeps the instance alive so the chosen folder can be read back, while Cancel
            // closes the form.
            m_path = txtSelectedFolder.Text;
            MMain.SearchDone = false;
            Hide();
        }

        private void lstDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // For any product ID other than "NRM", the user's drive choice is reverted and the
                // lists are forced back to c:\.
                if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
                {
                    lstFolders.Path = lstDrives.Drive;
                    lstFiles.Path = lstFolders.Path;

                }
                else
                {
                    lstFolders.Path = @"c:\";
                    lstDrives.Drive = @"c:\";
                    lstFiles.Path = lstFolders.Path;
                }

                txtSelectedFolder.Text = lstFiles.Path;
            }
            catch (Exception ex)
            {
                // Errors are logged using the VB Err description rather than the caught exception.
                if (Operators.CompareString(VB.Information.Err().Description, "", false) != 0)
                    MMain.WriteToLog(VB.Information.Err().Description, "", "", "Folder Selection - Drive Change");
            }
        }

        private void lstFolders_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // If reloading fails, both the file list and the text box are emptied, so no stale
                // folder is shown.
                lstFiles.Path = lstFolders.Path;
                txtSelectedFolder.Text = lstFiles.Path;
            }
            catch (Exception ex)
            {
                lstFiles.Path = "";
                txtSelectedFolder.Text = "";
            }
        }

        private void lstFolders_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The text box takes the highlighted folder at DirListIndex before the file list
            // points at it. A failure is only logged, so the text box still shows that folder.
            txtSelectedFolder.Text = lstFolders.get_DirList(lstFolders.DirListIndex);
            try
            {
                lstFiles.Path = txtSelectedFolder.Text;
            }
            catch (Exception ex)
            {
                if (Operators.CompareString(ex.Message, "", false) != 0)
                    MMain.WriteToLog(ex.Message, "", "", "Folder Selection - Folder Change");
            }
        }

        /// <summary>
        /// On OK, the Ookii Vista folder browser result replaces m_path and resets all three views.
        /// Cancelling changes nothing, and the file list is set first with no exception caught
        /// here.
        /// </summary>
        private void RadButton1_Click(object sender, EventArgs e)
        {
            var m_Folder = new Ookii.Dialogs.VistaFolderBrowserDialog();
            {
                var withBlock = m_Folder;
                if (withBlock.ShowDialog() == DialogResult.OK)
                {
                    m_path = withBlock.SelectedPath;
                    MMain.SearchDone = false;
                    lstFiles.Path = m_path;
                    lstFolders.Path = m_path;
                    txtSelectedFolder.Text = m_path;
                }
            }
        }
    }
}
