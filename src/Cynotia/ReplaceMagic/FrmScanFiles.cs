/*
 * Lets the user browse drives, folders and files with the VB6 compatibility list boxes, build a
 * list of full file paths, and return that list to the caller as one string. Initialized resets
 * the state, and Load sets the title and calls setPath, which decides which folder the lists open
 * on. Changing the drive or folder refills lstFiles. AddFile copies the chosen files into
 * lstSelectedFiles, skipping duplicates and filtering by an extension set picked from
 * MMain.ApplicationID. OK joins the list through getMySelectedFiles and hides the form. The caller
 * then reads getSelectedFiles and Canceled from the same instance, because the form is hidden
 * rather than closed.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated()]
    public partial class FrmScanFiles : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Each set holds lowercase extensions with a leading dot. AddFileIfSupported matches them
        /// exactly with Array.IndexOf against an extension that AddFile has already lowercased, so
        /// ".DOCX" is accepted and ".docx.bak" is not.
        /// </summary>
        private static readonly string[] OfficeExtensions = { ".doc", ".dot", ".xls", ".xlt", ".xlw", ".xla", ".ppt", ".pps", ".pot", ".mpp", ".vdx", ".vsdx", ".vssx", ".vstx", ".vsdm", ".vstm", ".vssm", ".docx", ".dotx", ".docm", ".xlsx", ".xlsm", ".xlsb", ".xltx", ".xltm", ".pptx", ".pptm", ".potx", ".potm", ".ppsx", ".ppsm" };
        private static readonly string[] WordExtensions = { ".doc", ".dot", ".docx", ".dotx", ".docm" };
        private static readonly string[] WordPdfExtensions = { ".doc", ".dot", ".docx", ".dotx", ".docm", ".pdf" };
        private static readonly string[] ExcelExtensions = { ".xls", ".xlt", ".xlw", ".xla", ".xlsx", ".xlsm", ".xlsb", ".xltx", ".xltm" };
        private static readonly string[] PowerPointExtensions = { ".ppt", ".pps", ".pot", ".pptx", ".pptm", ".potx", ".potm", ".ppsx", ".ppsm" };
        private static readonly string[] ProjectExtensions = { ".mpp" };
        private static readonly string[] VisioExtensions = { ".vdx", ".vsdx", ".vssx", ".vstx", ".vsdm", ".vstm", ".vssm" };
        private static readonly string[] ShortcutExtensions = { ".lnk" };
        private static readonly string[] OneNoteExtensions = { ".one" };
        private static readonly string[] PdfExtensions = { ".pdf" };
        /// <summary>
        /// The Office list plus ".one" and ".pdf".
        /// </summary>
        private static readonly string[] OfficeOneNotePdfExtensions = { ".doc", ".dot", ".xls", ".xlt", ".xlw", ".xla", ".ppt", ".pps", ".pot", ".mpp", ".vdx", ".vsdx", ".vssx", ".vstx", ".vsdm", ".vstm", ".vssm", ".docx", ".dotx", ".docm", ".xlsx", ".xlsm", ".xlsb", ".xltx", ".xltm", ".pptx", ".pptm", ".potx", ".potm", ".ppsx", ".ppsm", ".one", ".pdf" };
        /// <summary>
        /// The Office list plus ".one" and ".lnk".
        /// </summary>
        private static readonly string[] OfficeOneNoteShortcutExtensions = { ".doc", ".dot", ".xls", ".xlt", ".xlw", ".xla", ".ppt", ".pps", ".pot", ".mpp", ".vdx", ".vsdx", ".vssx", ".vstx", ".vsdm", ".vstm", ".vssm", ".docx", ".dotx", ".docm", ".xlsx", ".xlsm", ".xlsb", ".xltx", ".xltm", ".pptx", ".pptm", ".potx", ".potm", ".ppsx", ".ppsm", ".one", ".lnk" };

        /// <summary>
        /// The starting folder. It is set by setPath and returned by getPath, and may arrive as an
        /// earlier "FILE(S): ..." result string, which setPath normalizes.
        /// </summary>
        private string m_path;
        /// <summary>
        /// True after Cancel, or when getMySelectedFiles stops at its length limit. Callers read it
        /// through Canceled.
        /// </summary>
        private bool m_canceled;
        private Collection m_collAvailable;
        private Collection m_collSelected;
        private bool FirstLocalLoad;
        /// <summary>
        /// The result string built by OK and returned by getSelectedFiles. It is empty until OK is
        /// pressed.
        /// </summary>
        private string m_fileSelectedFiles;

        public FrmScanFiles()
        {
            // This call is required by the Windows Form Designer.
            GotFocus += FrmScanFiles_GotFocus;
            Initialized += FrmScanFiles_Initialized;
            Load += FrmScanFiles_Load;
            // InitializeComponent assigns each control through its property, and each property
            // setter also subscribes that control's event handlers.
            InitializeComponent();
        }

        /// <summary>
        /// On focus, checks whether the text in frmMain's lblFileFilter Tag names an existing
        /// directory. If it does not, the drive and folder lists reset to the executable's folder
        /// when LicenseProductID is "NRM", and to c:\ otherwise. An existing directory leaves the
        /// lists unchanged.
        /// </summary>
        private void FrmScanFiles_GotFocus(object sender, System.EventArgs e)
        {
            Alphaleonis.Win32.Filesystem.DirectoryInfo fileDir = new Alphaleonis.Win32.Filesystem.DirectoryInfo(Conversions.ToString(My.MyProject.Forms.frmMain.lblFileFilter.Tag));

            if (!fileDir.Exists)
            {
                if ((string.Compare(MMain.LicenseProductID, "NRM", false) == 0))
                {
                    lstFolders.Path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                    lstDrives.Drive = Alphaleonis.Win32.Filesystem.Path.GetPathRoot(System.Windows.Forms.Application.ExecutablePath);
                }
                else
                {
                    lstFolders.Path = "c:\\";
                    lstDrives.Drive = "c:\\";
                }
            }
        }

        /// <summary>
        /// Resets the result, the cancel flag and the collections, so nothing from a previous
        /// selection carries over at initialization.
        /// </summary>
        private void FrmScanFiles_Initialized(object sender, System.EventArgs e)
        {
            m_canceled = false;
            m_fileSelectedFiles = "";
            m_collAvailable = new Collection();
            m_collSelected = new Collection();
            FirstLocalLoad = true;

        }

        /// <summary>
        /// The title combines MMain.AppProductName with the form's ProductVersion. With "NRM", the
        /// lists open on m_path, so the caller must call setPath first. Other license IDs always
        /// open on c:\.
        /// </summary>
        private void FrmScanFiles_Load(object sender, System.EventArgs e)
        {
            Text = "Document(s) Selection - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";

            if ((string.Compare(MMain.LicenseProductID, "NRM", false) == 0))
            {
                setPath(m_path);
            }
            else
            {
                setPath(@"c:\");
            }
        }

        /// <summary>
        /// Escape also reaches this handler, because btnCancel is the form's CancelButton. Hide
        /// keeps the instance alive so that Canceled can still be read.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            m_canceled = true;
            Hide();
        }

        private void btnMoveLeftAll_Click(object sender, System.EventArgs e)
        {
            lstSelectedFiles.Items.Clear();
        }

        /// <summary>
        /// Removes only the single selected entry. Nothing happens when no entry is selected (index
        /// -1).
        /// </summary>
        private void btnMoveLeft_Click(object sender, System.EventArgs e)
        {
            // Move from Selected to Available

            if ((lstSelectedFiles.SelectedIndex != -1))
            {
                lstSelectedFiles.Items.Remove(lstSelectedFiles.SelectedItem);
            }
        }

        private void btnMoveRight_Click(object sender, System.EventArgs e)
        {
            AddFile();
        }

        public string getSelectedFiles()
        {
            return m_fileSelectedFiles;
        }

        /// <summary>
        /// Items are read with 1-based i mapped to index i - 1. For example, the items C:\a.doc and
        /// C:\b.xls give "FILE(S): C:\a.doc | C:\b.xls". An empty list returns "". The length is
        /// checked before each append. Once it reaches 60000, a message box is shown, m_canceled is
        /// set, and the string built so far is returned.
        /// </summary>
        private string getMySelectedFiles()
        {
            string paths = "";

            long i;
            long cnt = lstSelectedFiles.Items.Count;
            if ((cnt != 0L))
            {
                paths = "FILE(S): " + lstSelectedFiles.Items[0].Text;
                var loopTo = cnt;
                for (i = 2L; i <= loopTo; i++)
                {
                    if ((Strings.Len(paths) < 60000))
                    {
                        paths = (paths + " | ") + lstSelectedFiles.Items[(int)(i - 1L)].Text;
                    }
                    else
                    {
                        Interaction.MsgBox("You have reached maximum number (max. 60.000 characters) of files that you can include !\r\nPlease run scan files again but this time limit number of them.", MsgBoxStyle.Information, "ReplaceMagic - Notification");
                        string functionReturnValue = paths;
                        m_canceled = true;
                        return functionReturnValue;
                    }
                }
            }

            return paths;
        }

        public bool Canceled()
        {
            return m_canceled;
        }

        /// <summary>
        /// Replaces m_collSelected with a new, empty collection.
        /// </summary>
        private void clearSelected()
        {
            m_collSelected = null;
            m_collSelected = new Collection();
        }

        /// <summary>
        /// m_canceled is cleared before getMySelectedFiles runs, so a length-limit stop inside that
        /// call still reports Canceled as true. An empty list makes the result the executable's
        /// path, so the result is never empty after OK. MMain.EF is replaced with a new collection
        /// and MMain.SearchDone is cleared before the form hides.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            MMain.EF = new Collection();
            m_canceled = false;
            m_fileSelectedFiles = getMySelectedFiles();
            if ((string.Compare(m_fileSelectedFiles, "", false) == 0))
            {
                m_fileSelectedFiles = Application.ExecutablePath;
            }
            int i = MMain.EF.Count;
            for (int j = 1; j <= i; j++)
            {
                MMain.EF.Remove(j);
            }
            MMain.SearchDone = false;
            Hide();
        }

        private void lstFiles_DoubleClick(object sender, System.EventArgs e)
        {
            // Move from Available to Selected
            AddFile();
        }

        /// <summary>
        /// Removes the selected entry on double-click. An unselected list is left as it is.
        /// </summary>
        private void lstSelectedFiles_DoubleClick(object sender, System.EventArgs e)
        {
            FirstLocalLoad = false;
            if ((lstSelectedFiles.SelectedIndex != -1L))
            {
                lstSelectedFiles.Items.Remove(lstSelectedFiles.SelectedItem);
            }
        }

        public string getPath()
        {
            string folder;
            folder = m_path;
            return folder;
        }

        /// <summary>
        /// Normalizes the incoming path before using it as the starting folder. Any "|" means a
        /// multi-file result string, so the path falls back to the executable's folder. For
        /// example, "FILE(S): C:\a.doc | C:\b.xls" gives that folder. Otherwise the "FILE(S): "
        /// prefix is stripped, so "FILE(S): D:\Docs" becomes "D:\Docs". A path that is not an
        /// existing directory uses the same "NRM" or c:\ fallback as the focus handler.
        /// </summary>
        public void setPath(string myPath)
        {
            m_path = myPath;
            if ((Strings.InStr(m_path, "|", Microsoft.VisualBasic.CompareMethod.Binary) != 0))
            {
                m_path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            }


            if ((Strings.InStr(m_path, "FILE(S): ", Microsoft.VisualBasic.CompareMethod.Binary) != 0))
            {
                m_path = m_path.Replace("FILE(S): ", "");
            }

            try
            {
                Alphaleonis.Win32.Filesystem.DirectoryInfo fileDir = new Alphaleonis.Win32.Filesystem.DirectoryInfo(m_path);

                if (!fileDir.Exists)
                {
                    if ((string.Compare(MMain.LicenseProductID, "NRM", false) == 0))
                    {
                        lstFolders.Path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                        lstDrives.Drive = Alphaleonis.Win32.Filesystem.Path.GetPathRoot(System.Windows.Forms.Application.ExecutablePath);
                    }
                    else
                    {
                        lstFolders.Path = "c:\\";
                        lstDrives.Drive = "c:\\";
                    }
                }
                else
                {
                    // Both list boxes receive the trimmed path.
                    lstFolders.Path = m_path.Trim();
                    lstDrives.Drive = m_path.Trim();
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while checking the folder or setting a list box path sends
                // both lists to c:\, whatever the license ID.
                ProjectData.SetProjectError(ex);
                var dex = ex;

                lstFolders.Path = "c:\\";
                lstDrives.Drive = "c:\\";

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Walks the selected items in lstFiles from last to first. Each item's full path is
        /// lstFiles.Path + "\" + its name. An item is skipped when that exact, case-sensitive path
        /// is already in lstSelectedFiles. Otherwise MMain.ApplicationID picks which extension set
        /// to enforce. An ID not listed in the switch adds nothing and shows no message. Each
        /// rejected file shows its own message box.
        /// </summary>
        public void AddFile()
        {
            bool exist = false;
            for (int i = lstFiles.SelectedItems.Count - 1; i >= 0; i--)
            {
                exist = false;

                // check if there is another same file in list:
                if ((lstSelectedFiles.Items.Count > 0))
                {
                    int m = lstSelectedFiles.Items.Count - 1;

                    // The scan does not stop at the first match. Any match among all entries marks
                    // the file as present.
                    for (int k = 0; k <= m; k++)
                    {
                        if ((string.Compare(lstFiles.Path + "\\" + lstFiles.SelectedItems[i].ToString(), lstSelectedFiles.Items[k].Text, false) == 0))
                        {
                            exist = true;
                        }
                    }
                }

                if ((exist == false))
                {
                    // The extension comes from the bare file name and is lowercased so that it
                    // matches the lowercase sets.
                    Alphaleonis.Win32.Filesystem.DirectoryInfo fileInfo = new Alphaleonis.Win32.Filesystem.DirectoryInfo(lstFiles.SelectedItems[i].ToString());
                    string fileExtension = fileInfo.Extension.ToLower();
                    string appVersion = MMain.ApplicationID;

                    switch (appVersion)
                    {
                        case "300147372":
                        case "300147375":
                        case "300180363":
                            AddFileIfSupported(i, fileExtension, OfficeExtensions);
                            break;

                        case "300147378":
                        case "300147379":
                            AddFileIfSupported(i, fileExtension, WordExtensions);
                            break;

                        case "300226091":
                            AddFileIfSupported(i, fileExtension, WordPdfExtensions);
                            break;

                        case "300143689":
                        case "300147369":
                            AddFileIfSupported(i, fileExtension, ExcelExtensions);
                            break;

                        case "300147370":
                        case "300147371":
                            AddFileIfSupported(i, fileExtension, PowerPointExtensions);
                            break;

                        case "300147373":
                        case "300147374":
                            AddFileIfSupported(i, fileExtension, ProjectExtensions);
                            break;

                        case "300147376":
                        case "300147377":
                            AddFileIfSupported(i, fileExtension, VisioExtensions);
                            break;

                        case "300423980":
                            AddFileIfSupported(i, fileExtension, ShortcutExtensions);
                            break;

                        case "300651719":
                        case "300651720":
                            AddFileIfSupported(i, fileExtension, OneNoteExtensions);
                            break;

                        case "300651721":
                        case "300651722":
                            AddFileIfSupported(i, fileExtension, PdfExtensions);
                            break;

                        // These IDs add the file whatever its extension.
                        case "300651715":
                        case "300651717":
                            lstSelectedFiles.Items.Add(lstFiles.Path + "\\" + lstFiles.SelectedItems[i].ToString());
                            break;

                        case "300696411":
                        case "300696412":
                            AddFileIfSupported(i, fileExtension, OfficeOneNotePdfExtensions);
                            break;

                        case "300735516":
                        case "300735521":
                            AddFileIfSupported(i, fileExtension, OfficeOneNoteShortcutExtensions);
                            break;

                        // These IDs test by substring against the Tag text rather than a fixed
                        // set. For example, ".doc" passes if the Tag contains "*.docx", because
                        // ".doc" is a substring of it.
                        case "300768431":
                        case "300768432":
                            if ((!My.MyProject.Forms.frmMain.lblFileFilter.Tag.ToString().Contains(fileExtension)))
                            {
                                Interaction.MsgBox("Selected document type is not supported in this version of ReplaceMagic", MsgBoxStyle.Information, "ReplaceMagic - wrong document format!");
                            }
                            else
                            {
                                lstSelectedFiles.Items.Add(lstFiles.Path + "\\" + lstFiles.SelectedItems[i].ToString());
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the file at index in lstFiles.SelectedItems as a full path when its extension is in
        /// supportedExtensions. Otherwise it shows the unsupported-type message and adds nothing.
        /// </summary>
        private void AddFileIfSupported(int index, string fileExtension, string[] supportedExtensions)
        {
            if (Array.IndexOf(supportedExtensions, fileExtension) >= 0)
            {
                lstSelectedFiles.Items.Add(lstFiles.Path + "\\" + lstFiles.SelectedItems[index].ToString());
            }
            else
            {
                Interaction.MsgBox("Selected document type is not supported in this version of ReplaceMagic", MsgBoxStyle.Information, "ReplaceMagic - wrong document format!");
            }
        }

        /// <summary>
        /// With "NRM", the folder list follows the chosen drive and the file list follows the
        /// folder. An exception from loading the files is written to the log, unless its message is
        /// empty, and the lists stay as far as they got. Any other license ID forces all three
        /// lists back to c:\ whatever drive was picked.
        /// </summary>
        private void lstDrives_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ((string.Compare(MMain.LicenseProductID, "NRM", false) == 0))
            {
                lstFolders.Path = lstDrives.Drive;

                try
                {
                    lstFiles.Path = lstFolders.Path;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    var dex = ex;
                    if ((string.Compare(dex.Message, "", false) != 0))
                    {
                        MMain.WriteToLog(dex.Message, "", "", "Document(s) Selection - Drive Change");
                    }

                    ProjectData.ClearProjectError();
                }
            }
            else
            {
                lstFolders.Path = "c:\\";
                lstDrives.Drive = "c:\\";
                lstFiles.Path = lstFolders.Path;
            }
        }

        /// <summary>
        /// Takes the path of the entry at DirListIndex and loads it into the file list. The hidden
        /// txtSelectedFolder only carries that path between the two steps.
        /// </summary>
        private void lstFolders_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            txtSelectedFolder.Text = lstFolders.get_DirList(lstFolders.DirListIndex);
            lstFiles.Path = txtSelectedFolder.Text;
        }

        /// <summary>
        /// Reloads files from the folder list's current path. A failure is logged under the same
        /// context label as the drive change.
        /// </summary>
        private void lstFolders_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                lstFiles.Path = lstFolders.Path;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var dex = ex;
                if ((string.Compare(dex.Message, "", false) != 0))
                {
                    MMain.WriteToLog(dex.Message, "", "", "Document(s) Selection - Drive Change");
                }

                ProjectData.ClearProjectError();
            }
        }

        private void lstFiles_DoubleClick_1(object sender, System.EventArgs e)
        {
            // Move from Available to Selected
            AddFile();
        }

        private ListViewItem li;

        /// <summary>
        /// Lets the user pick a folder, such as a network location, through a folder browser
        /// dialog. The file list is set before the folder list. Cancelling the dialog leaves both
        /// lists unchanged.
        /// </summary>
        private void btnExtendedNetworkFolders_Click(object sender, System.EventArgs e)
        {
            Ookii.Dialogs.VistaFolderBrowserDialog dialog = new Ookii.Dialogs.VistaFolderBrowserDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                lstFiles.Path = dialog.SelectedPath;
                lstFolders.Path = dialog.SelectedPath;
            }
        }
    }
}
