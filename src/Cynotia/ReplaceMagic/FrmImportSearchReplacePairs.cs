/*
 * A file picker for the search/replace pairs file to import, which remembers the last chosen file
 * in a one-line settings file. On load, unless the label already shows a name with an extension,
 * the saved path is read back and used to position the drive, folder and file lists, with the
 * executable's folder as fallback. Changing drive or folder, or choosing a network folder,
 * repoints the file list, and clicking a file puts its full path in the label. OK saves the label
 * text, sets MMain.ImportPairs by whether that file exists, and closes; Cancel clears the flag and
 * closes.
 */
namespace Cynotia.ReplaceMagic
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.Compatibility;
    using Ookii.Dialogs;

    public partial class FrmImportSearchReplacePairs
    {
        /// <summary>
        /// Returned by getPath; written by setPath, by the load fallback, and by OK when the label
        /// names an existing file.
        /// </summary>
        private string m_path;
        private string Filename;

        static FrmImportSearchReplacePairs()
        {
            // Runs once before any instance is built, so Telerik type resolution is set up before
            // InitializeComponent creates the Rad controls.
            Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }

        public FrmImportSearchReplacePairs()
        {
            Activated += Me_Activated;
            Load += FrmImportSearchReplacePairs_Load;
            Shown += FrmImportSearchReplacePairs_Shown;
            InitializeComponent();
        }

        public string getPath()
        {
            return this.m_path;
        }

        private void Me_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The path is stored and shown in the label even when the lists fall back. Only a path
        /// naming an existing file moves the lists to that file's folder; a folder path, a missing
        /// file or a path that throws all send them to the executable's folder. Errors are logged,
        /// not rethrown, and the result is always null.
        /// </summary>
        public object setPath(string myPath)
        {
            Alphaleonis.Win32.Filesystem.DirectoryInfo d;
            string strDirectoryName;
            Exception ex;
            try
            {
                d = new Alphaleonis.Win32.Filesystem.DirectoryInfo(myPath);
                this.m_path = myPath;
                this.lblFolder.Text = this.m_path;
                // For "D:\Data\pairs.txt" this gives "D:\Data", and GetPathRoot of that gives
                // "D:\" for the drive list.
                strDirectoryName = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(this.m_path);
                if (Alphaleonis.Win32.Filesystem.File.Exists(d.FullName))
                {
                    this.lstFolders.Path = strDirectoryName;
                    this.lstFiles.Path = strDirectoryName;
                    this.lstDrives.Drive = Alphaleonis.Win32.Filesystem.Path.GetPathRoot(strDirectoryName);
                }
                else
                {
                    this.lstFolders.Path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(Application.ExecutablePath);
                    this.lstFiles.Path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(Application.ExecutablePath);
                    this.lstDrives.Drive = Alphaleonis.Win32.Filesystem.Path.GetPathRoot(Application.ExecutablePath);
                }
            }
            catch (Exception ex2)
            {
                ex = ex2;
                this.lstFolders.Path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(Application.ExecutablePath);
                this.lstFiles.Path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(Application.ExecutablePath);
                this.lstDrives.Drive = Alphaleonis.Win32.Filesystem.Path.GetPathRoot(Application.ExecutablePath);
                MMain.WriteToLog(ex.Message, "", "", "Import Search Replace Pairs - Set Path");
            }
            return null;
        }

        private void FrmImportSearchReplacePairs_Load(object sender, EventArgs e)
        {
            this.Text = "Import Search&Replace combinations - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";
            // The label starts as "File:", which has no extension, so the saved path is restored
            // unless setPath was already given a file name before loading.
            if (string.IsNullOrEmpty(Alphaleonis.Win32.Filesystem.Path.GetExtension(this.lblFolder.Text)))
            {
                this.Filename = this.ReadFile();
                if (Alphaleonis.Win32.Filesystem.File.Exists(this.Filename))
                {
                    this.btnOK.Enabled = true;
                    this.lblFolder.Tag = Filename;
                    this.lblFolder.Text = Filename;
                    this.lblFolder.Refresh();
                    this.setPath(this.Filename);
                }
                else
                {
                    // Default name in the executable's folder; unless that file exists, setPath
                    // points the lists at the folder but still shows this name.
                    this.m_path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(Application.ExecutablePath) + @"\ExportKeyPairs.txt";
                    this.setPath(this.m_path);
                }
            }
            // Matches the folder list to the file list's height.
            this.lstFolders.Height = this.lstFiles.Height;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            MMain.ImportPairs = false;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Set first and cleared below if the file is missing; WriteFile runs before the check,
            // so even a missing path is remembered.
            MMain.ImportPairs = true;
            WriteFile();
            if (Alphaleonis.Win32.Filesystem.File.Exists(this.lblFolder.Text))
            {
                this.m_path = this.lblFolder.Text;
            }
            else
            {
                MMain.ImportPairs = false;
                Interaction.MsgBox("Import file does not exists!", MsgBoxStyle.Information, "ReplaceMagic - Notification");
            }
            this.Close();
        }

        private void FrmImportSearchReplacePairs_Shown(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.lblFolder.Text))
            {
                this.lblFolder.Text = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(Application.ExecutablePath);
                this.lblFolder.Refresh();
            }
        }

        private void lstFiles_Click(object sender, EventArgs e)
        {
            // TrimEnd avoids a doubled separator at a drive root: "C:\" and "a.txt" give
            // "C:\a.txt".
            this.lblFolder.Text = this.lstFiles.Path.TrimEnd('\\') + @"\" + lstFiles.FileName;
            this.btnOK.Enabled = true;
        }

        private void WriteFile()
        {
            // Overwrites the settings file with a single line each time.
            using (var IO = new System.IO.StreamWriter(MMain.ReturnLocalFolderAllUsers() + "ImportKeyPairs.dat"))
            {
                // Any '=' is removed so ReadFile, which cuts at the first '=', gets the whole path
                // back.
                IO.WriteLine("File=" + this.lblFolder.Text.Replace("=", ""));
            }
        }

        private string ReadFile()
        {
            string ReadFile;
            string sPath;
            string strResult;
            string strRead;
            long pos;
            sPath = MMain.ReturnLocalFolderAllUsers() + "ImportKeyPairs.dat";
            strResult = "";
            if (Alphaleonis.Win32.Filesystem.File.Exists(((Alphaleonis.Win32.Filesystem.DirectoryInfo) new Alphaleonis.Win32.Filesystem.DirectoryInfo(sPath)).FullName))
            {
                using (var IO = new System.IO.StreamReader(sPath))
                {
                    strRead = IO.ReadLine();
                    // InStr is 1-based, so pos also serves as the 0-based start just past '='. For
                    // "File=C:\x.txt" pos is 5 and Substring(5) gives "C:\x.txt". A line with
                    // "File" but no '=' gives pos 0 and the whole line.
                    if (Strings.InStr(1, strRead, "File", CompareMethod.Binary) != 0)
                    {
                        pos = Strings.InStr(1, strRead, "=", CompareMethod.Binary);
                        strResult = strRead.Substring(checked((int)pos));
                    }
                }
            }
            ReadFile = strResult;
            return ReadFile;
        }

        private void lstDrives_SelectedIndexChanged(object sender, EventArgs e)
        {
            Exception ex;
            try
            {
                // Only for license product "NRM" does the selected drive take effect; any other
                // value resets drive, folder and file lists to c:\.
                if ((MMain.LicenseProductID ?? "") == "NRM")
                {
                    this.lstFolders.Path = this.lstDrives.Drive;
                    this.lstFiles.Path = this.lstFolders.Path;
                }
                else
                {
                    this.lstFolders.Path = @"c:\";
                    this.lstDrives.Drive = @"c:\";
                    this.lstFiles.Path = this.lstFolders.Path;
                }
            }
            catch (Exception ex2)
            {
                ex = ex2;
                MMain.WriteToLog(ex.Message, "", "", "Import Search/Replacement Strings - Drive Change");
            }
        }

        private void lstFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the file list showing the selected folder's contents.
            this.lstFiles.Path = this.lstFolders.Path;
        }

        private void lstFolders_DoubleClick(object sender, EventArgs e)
        {
            this.lstFiles.Path = this.lstFolders.Path;
        }

        private void btnExtendedNetworkFolders_Click(object sender, EventArgs e)
        {
            {
                // Cancelling the dialog leaves both lists as they were; on OK both jump to the
                // chosen folder, which may be a network path.
                var withBlock = new VistaFolderBrowserDialog();
                if (withBlock.ShowDialog() == DialogResult.OK)
                {
                    this.lstFiles.Path = withBlock.SelectedPath;
                    this.lstFolders.Path = withBlock.SelectedPath;
                }
            }
        }
    }
}
