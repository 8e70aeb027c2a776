/*
 * Lets the user choose the file that search/replace pairs are exported to, using drive, folder and
 * file list boxes plus a folder browser dialog. On load, ReadFile fetches the last used path from
 * ExportKeyPairs.dat in the all-users local folder, and setPath points the lists at it. Clicks in
 * the lists keep writing a candidate path into lblFolder, whose text is the choice. OK saves that
 * text back through WriteFile and sets MMain.ExportPairs when the text is not empty; Cancel clears
 * it; both only hide the form.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility;
using Microsoft.VisualBasic.Compatibility.VB6;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using System.Windows.Forms;
using Alphaleonis.Win32.Filesystem;
using Ookii.Dialogs;
namespace Cynotia.ReplaceMagic
{
	public partial class FrmExportSearchReplaceStrings : Telerik.WinControls.UI.RadForm
	{
        /// <summary>
        /// Chosen export path, set by setPath, by the load fallback and by OK; getPath returns it.
        /// </summary>
        private string m_path;
        /// <summary>
        /// Path read from ExportKeyPairs.dat at load, or "" when none is stored.
        /// </summary>
        private string Filename;

		public string getPath()
		{
            return m_path;
		}

		/// <summary>
		/// Any exception in these steps is caught here: the lists fall back to the executable's
		/// folder and its root, and the message is logged instead of being thrown.
		/// </summary>
		public void setPath(string myPath)
		{
			try
			{
                DirectoryInfo _tempdir = new DirectoryInfo(myPath);
				m_path = myPath;
                lblFolder.Text = m_path;
				string fdir = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(m_path);
                // Only an existing file moves the lists to its parent folder; for a folder or a
                // missing path they show the executable's folder.
                if(File.Exists(_tempdir.FullName))
                {
                    lstFolders.Path = fdir;
                    lstFiles.Path = fdir;
                    // The drive is everything up to the last colon, so "C:\Data\Export" gives
                    // "C:"; a path with no colon gives "".
                    lstDrives.Drive = fdir.Substring(0, fdir.LastIndexOf(":") + 1);
				}
                else
                {
                    lstFolders.Path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                    lstFiles.Path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                    lstDrives.Drive = fdir.Substring(0, fdir.LastIndexOf(":") + 1);
				}
			}
			catch (Exception ex)
			{
				{
					string message = ex.Message;
                    lstFolders.Path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                    lstFiles.Path = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                    lstDrives.Drive = Path.GetPathRoot(System.Windows.Forms.Application.ExecutablePath);
                    MMain.WriteToLog(message, "", "", "Export Search Replace Pairs - Set Path");
				}
			}
		}

		public FrmExportSearchReplaceStrings()
            : base()
		{
			Load += FrmExportSearchReplaceStrings_Load;
			Shown += FrmExportSearchReplaceStrings_Shown;
			//Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();
		}

		private void FrmExportSearchReplaceStrings_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
            Text = "Export Search";
            Text = Text + "&Replace Strings - " + MMain.AppProductName + " (Version " + this.ProductVersion.ToString() + ")";

			// On first run ReadFile creates the settings file and returns "".
			Filename = ReadFile();
            lblFolder.Text = Filename;
			try
			{
				// The setup runs only when the stored path has no extension, which includes the
				// empty first-run case. For a stored "D:\Out\pairs.txt" nothing here runs, and
				// lblFolder keeps that text.
				if (Operators.CompareString(Alphaleonis.Win32.Filesystem.Path.GetExtension(lblFolder.Text), "", false) == 0)
				{
					if (File.Exists(Filename))
					{
						btnOK.Enabled = true;
                        lblFolder.Tag = Filename;
                        lblFolder.Text = Filename;
                        lblFolder.Refresh();
                        setPath(Filename);
					}
					else
					{
                        // Default target when nothing usable is stored: SearchReplaceKeyPairs.txt
                        // in the all-users local folder.
                        m_path = MMain.ReturnLocalFolderAllUsers() + "SearchReplaceKeyPairs.txt";
                        lblFolder.Text = m_path;
                        lblFolder.Tag = m_path;
                        lblFolder.Refresh();
						btnOK.Enabled = true;
						setPath(m_path);
					}
				}
			}
			catch (Exception ex)
			{
				string m = ex.Message;
                lblFolder.Text = m_path;
                lblFolder.Tag = m_path;
                lblFolder.Refresh();
				btnOK.Enabled = true;
				// m_path may still be unset here; setPath falls back to the executable folder on
				// its own failures.
				setPath(m_path);
			}
            lstDrives.Height = lstFiles.Height;
		}
		private void btnCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// The designer makes btnCancel the form's CancelButton, so Escape also ends here.
			// Hiding, not closing, keeps the form and its state for the next showing.
			MMain.ExportPairs = false;
			this.Hide();
		}

		/// <summary>
		/// The settings file is overwritten with one "File=" line. Every "=" is removed from the
		/// path so that ReadFile, which splits at the first "=", gets the whole path back;
		/// "C:\a=b.txt" is stored as "File=C:\ab.txt".
		/// </summary>
		private void WriteFile()
		{
			var fileWrite = new System.IO.StreamWriter(MMain.ReturnLocalFolderAllUsers() + "ExportKeyPairs.dat");
			try
			{
                fileWrite.WriteLine("File=" + Strings.Replace(lblFolder.Text, "=", "", 1, -1, CompareMethod.Binary));
			}
			finally
			{
				fileWrite.Dispose();
			}
		}

		private string ReadFile()
		{
            string a = MMain.ReturnLocalFolderAllUsers() + "ExportKeyPairs.dat";
			string b = "";
			DirectoryInfo _exfile = new DirectoryInfo(a);
            if (File.Exists(_exfile.FullName))
			{
				var _foo = new System.IO.StreamReader(a);
				try
				{
                    string c = _foo.ReadLine();
                    // The case-sensitive test looks for "File" anywhere in the first line; a line
                    // without it yields "".
                    if (Strings.InStr(1, c, "File", CompareMethod.Binary) != 0)
                    {
                        // With no "=" the index becomes 0 and the whole line is returned.
                        long f = c.IndexOf("=") + 1;
                        b = c.Substring((int)f);
                    }
				}
				finally
				{
					_foo.Dispose();
				}
			}
			else
			{
				WriteFile();
                b = "";
			}
			return b;
		}

		private void btnOK_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// The settings file is saved on every OK, even when lblFolder is empty.
			MMain.ExportPairs = false;
			WriteFile();
            if(lblFolder.TextLength > 0)
			{
               m_path = lblFolder.Text;
				MMain.ExportPairs = true;
			}
			else
			{
               MMain.ExportPairs = false;
			}
            // Resets MMain.SearchDone so that a later search starts fresh.
            MMain.SearchDone = false;
            Hide();
		}

		private void FrmExportSearchReplaceStrings_Shown(System.Object eventSender, System.EventArgs eventArgs)
		{
			// An empty box at first showing displays the executable's folder, which is a folder
			// and not a file name.
			if (Operators.CompareString(lblFolder.Text, "", false) == 0)
			{
                lblFolder.Text = Alphaleonis.Win32.Filesystem.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                lblFolder.Refresh();
			}
		}

		private void lstFiles_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
            lblFolder.Text = lstFiles.Path + "\\" + lstFiles.FileName;
			btnOK.Enabled = true;
		}

		private void lstDrives_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
                lstFolders.Path = lstDrives.Drive;
				// Only when LicenseProductID is "NRM" does the picked drive take effect; otherwise
				// every list is reset to "c:\".
				if (Operators.CompareString(MMain.LicenseProductID, "NRM", false) == 0)
				{
					lstFolders.Path = lstDrives.Drive;
					lstFiles.Path = lstFolders.Path;
				}
				else
				{
					lstFolders.Path = "c:\\";
					lstDrives.Drive = "c:\\";
					lstFiles.Path = lstFolders.Path;
				}
			}
			catch (Exception ex)
			{
				string m = ex.Message;
                MMain.WriteToLog(m, "", "", "Export Search/Replacement Strings - Drive Change");
			}
		}

		private void lstFolders_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
            // A folder pick proposes KeyPairsSearchReplace.txt inside that folder; the Click and
            // DoubleClick handlers below do the same, so every folder event leaves the same
            // proposal.
            lstFiles.Path = lstFolders.Path;
            lblFolder.Text = lstFiles.Path + @"\KeyPairsSearchReplace.txt";
		}

		private void lstFiles_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			lblFolder.Text = lstFiles.Path + "\\" + lstFiles.FileName;
			// Joining a root path such as "C:\" with "\" doubles the separator, so doubled
			// backslashes are collapsed here, except the leading pair of a network path.
			lblFolder.Text = (lblFolder.Text.StartsWith(@"\\") ? @"\" : "") + Strings.Replace(lblFolder.Text, "\\\\", "\\", 1, -1, CompareMethod.Binary);
			// When no file is selected the joined text is only a folder, so the default file name
			// is proposed instead.
			if (!File.Exists(lblFolder.Text))
			{
			    lblFolder.Text = lstFiles.Path + @"\\KeyPairsSearchReplace.txt";
			}
		}

		private void lstFolders_DoubleClick(System.Object eventSender, System.EventArgs eventArgs)
		{
			lstFiles.Path = lstFolders.Path;
			lblFolder.Text = lstFiles.Path + @"\KeyPairsSearchReplace.txt";
		}

		private void lstFolders_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			lstFiles.Path = lstFolders.Path;
			lblFolder.Text = lstFiles.Path + @"\KeyPairsSearchReplace.txt";
		}

		private void btnExtendedNetworkFolders_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
            // The folder browser reaches any folder; after OK both lists move there and the
            // default file name is proposed in it, while Cancel changes nothing.
            VistaFolderBrowserDialog dialog = new VistaFolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                lstFiles.Path = dialog.SelectedPath;
                lstFolders.Path = dialog.SelectedPath;
                lblFolder.Text = dialog.SelectedPath + @"\KeyPairsSearchReplace.txt";
            }
		}
	}
	
}
