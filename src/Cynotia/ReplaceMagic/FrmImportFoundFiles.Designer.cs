namespace Cynotia.ReplaceMagic
{
	using System;

	using Alphaleonis.Win32.Filesystem;
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;

	[DesignerGenerated]
	public partial class FrmImportFoundFiles : Telerik.WinControls.UI.RadForm
	{
		public FrmImportFoundFiles()
		{
			this.Activated += FrmImportFoundFiles_Activated;
			this.Load += FrmImportFoundFiles_Load;
			this.InitializeComponent();
		}

		// Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private Telerik.WinControls.UI.RadLabel _lblFolder;

		internal virtual Telerik.WinControls.UI.RadLabel lblFolder
		{
			get { return _lblFolder; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblFolder = value;
			}
		}

		private Telerik.WinControls.UI.RadCheckBox _chkCSVHeader;

		internal virtual Telerik.WinControls.UI.RadCheckBox chkCSVHeader
		{
			get { return _chkCSVHeader; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_chkCSVHeader = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblInfo1;

		internal virtual Telerik.WinControls.UI.RadLabel lblInfo1
		{
			get { return _lblInfo1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblInfo1 = value;
			}
		}

		private Telerik.WinControls.UI.RadLabel _lblInfo2;

		internal virtual Telerik.WinControls.UI.RadLabel lblInfo2
		{
			get { return _lblInfo2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblInfo2 = value;
			}
		}

		private Telerik.WinControls.UI.RadButton _btnOK;

		internal virtual Telerik.WinControls.UI.RadButton btnOK
		{
			get { return _btnOK; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler val = new EventHandler(btnOK_Click);
				Telerik.WinControls.UI.RadButton radButton = _btnOK;
				if ((radButton != null))
				{
					radButton.Click -= val;
				}
				_btnOK = value;
				radButton = _btnOK;
				if ((radButton != null))
				{
					radButton.Click += val;
				}
			}
		}

		private Telerik.WinControls.UI.RadButton _btnCancel;

		internal virtual Telerik.WinControls.UI.RadButton btnCancel
		{
			get { return _btnCancel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler val = new EventHandler(btnCancel_Click);
				Telerik.WinControls.UI.RadButton radButton = _btnCancel;
				if ((radButton != null))
				{
					radButton.Click -= val;
				}
				_btnCancel = value;
				radButton = _btnCancel;
				if ((radButton != null))
				{
					radButton.Click += val;
				}
			}
		}

		private Microsoft.VisualBasic.Compatibility.VB6.DriveListBox _lstDrives;

		internal virtual Microsoft.VisualBasic.Compatibility.VB6.DriveListBox lstDrives
		{
			get { return _lstDrives; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler val = new EventHandler(lstDrives_SelectedIndexChanged);
				Microsoft.VisualBasic.Compatibility.VB6.DriveListBox driveListBox = _lstDrives;
				if (driveListBox != null)
				{
					driveListBox.SelectedIndexChanged -= val;
				}
				_lstDrives = value;
				driveListBox = _lstDrives;
				if (driveListBox != null)
				{
					driveListBox.SelectedIndexChanged += val;
				}
			}
		}

		private Microsoft.VisualBasic.Compatibility.VB6.DirListBox _lstFolders;

		internal virtual Microsoft.VisualBasic.Compatibility.VB6.DirListBox lstFolders
		{
			get { return _lstFolders; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler val = new EventHandler(lstFolders_SelectedIndexChanged);
				EventHandler val1 = new EventHandler(lstFolders_DoubleClick);
				Microsoft.VisualBasic.Compatibility.VB6.DirListBox dirListBox = _lstFolders;
				if (dirListBox != null)
				{
					dirListBox.SelectedIndexChanged -= val;
					dirListBox.DoubleClick -= val1;
				}
				_lstFolders = value;
				dirListBox = _lstFolders;
				if (dirListBox != null)
				{
					dirListBox.SelectedIndexChanged += val;
					dirListBox.DoubleClick += val1;
				}
			}
		}

		private Microsoft.VisualBasic.Compatibility.VB6.FileListBox _lstFiles;

		internal virtual Microsoft.VisualBasic.Compatibility.VB6.FileListBox lstFiles
		{
			get { return _lstFiles; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler val = new EventHandler(lstFiles_SelectedIndexChanged_1);
				Microsoft.VisualBasic.Compatibility.VB6.FileListBox fileListBox = _lstFiles;
				if (fileListBox != null)
				{
					fileListBox.SelectedIndexChanged -= val;
				}
				_lstFiles = value;
				fileListBox = _lstFiles;
				if (fileListBox != null)
				{
					fileListBox.SelectedIndexChanged += val;
				}
			}
		}

		private Telerik.WinControls.UI.RadButton _btnExtendedNetworkFolders;

		internal virtual Telerik.WinControls.UI.RadButton btnExtendedNetworkFolders
		{
			get { return _btnExtendedNetworkFolders; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler val = new EventHandler(btnExtendedNetworkFolders_Click);
				Telerik.WinControls.UI.RadButton radButton = _btnExtendedNetworkFolders;
				if ((radButton != null))
				{
					radButton.Click -= val;
				}
				_btnExtendedNetworkFolders = value;
				radButton = _btnExtendedNetworkFolders;
				if ((radButton != null))
				{
					radButton.Click += val;
				}
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportFoundFiles));
			this.lblFolder = new Telerik.WinControls.UI.RadLabel();
			this.chkCSVHeader = new Telerik.WinControls.UI.RadCheckBox();
			this.lblInfo1 = new Telerik.WinControls.UI.RadLabel();
			this.lblInfo2 = new Telerik.WinControls.UI.RadLabel();
			this.btnOK = new Telerik.WinControls.UI.RadButton();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.lstDrives = new Microsoft.VisualBasic.Compatibility.VB6.DriveListBox();
			this.lstFolders = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
			this.lstFiles = new Microsoft.VisualBasic.Compatibility.VB6.FileListBox();
			this.btnExtendedNetworkFolders = new Telerik.WinControls.UI.RadButton();
			((System.ComponentModel.ISupportInitialize) this.lblFolder).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.chkCSVHeader).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.lblInfo1).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.lblInfo2).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.btnOK).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.btnCancel).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.btnExtendedNetworkFolders).BeginInit();
			((System.ComponentModel.ISupportInitialize) this).BeginInit();
			this.SuspendLayout();
			//
			//--lblFolder
			//
			this.lblFolder.AutoSize = false;
			this.lblFolder.Font = new System.Drawing.Font("Verdana", 10F);
			this.lblFolder.Location = new System.Drawing.Point(13, 404);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(617, 32);
			this.lblFolder.TabIndex = 3;
			this.lblFolder.Text = "Import file:";
			//
			//--chkCSVHeader
			//
			this.chkCSVHeader.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCSVHeader.Font = new System.Drawing.Font("Verdana", 10F);
			this.chkCSVHeader.Location = new System.Drawing.Point(13, 431);
			this.chkCSVHeader.Name = "chkCSVHeader";
			this.chkCSVHeader.Size = new System.Drawing.Size(295, 20);
			this.chkCSVHeader.TabIndex = 4;
			this.chkCSVHeader.Text = "Import file has a header (skip first row)";
			this.chkCSVHeader.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			//
			//--lblInfo1
			//
			this.lblInfo1.Font = new System.Drawing.Font("Verdana", 10F);
			this.lblInfo1.ForeColor = System.Drawing.Color.Red;
			this.lblInfo1.Location = new System.Drawing.Point(13, 456);
			this.lblInfo1.Name = "lblInfo1";
			this.lblInfo1.Size = new System.Drawing.Size(262, 20);
			this.lblInfo1.TabIndex = 5;
			this.lblInfo1.Text = "Import file has to be in ASCII format";
			//
			//--lblInfo2
			//
			this.lblInfo2.Font = new System.Drawing.Font("Verdana", 10F);
			this.lblInfo2.ForeColor = System.Drawing.Color.Red;
			this.lblInfo2.Location = new System.Drawing.Point(13, 481);
			this.lblInfo2.Name = "lblInfo2";
			this.lblInfo2.Size = new System.Drawing.Size(273, 20);
			this.lblInfo2.TabIndex = 6;
			this.lblInfo2.Text = "Please check Application Configuration";
			//
			//--btnOK
			//
			this.btnOK.Font = new System.Drawing.Font("Verdana", 10F);
			this.btnOK.Location = new System.Drawing.Point(411, 481);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(106, 24);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			//
			//--btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Verdana", 10F);
			this.btnCancel.Location = new System.Drawing.Point(523, 481);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(107, 24);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			//
			//--lstDrives
			//
			this.lstDrives.Font = new System.Drawing.Font("Verdana", 9F);
			this.lstDrives.FormattingEnabled = true;
			this.lstDrives.Location = new System.Drawing.Point(13, 13);
			this.lstDrives.Name = "lstDrives";
			this.lstDrives.Size = new System.Drawing.Size(617, 27);
			this.lstDrives.TabIndex = 9;
			//
			//--lstFolders
			//
			this.lstFolders.Font = new System.Drawing.Font("Verdana", 9F);
			this.lstFolders.FormattingEnabled = true;
			this.lstFolders.IntegralHeight = false;
			this.lstFolders.Location = new System.Drawing.Point(13, 89);
			this.lstFolders.Name = "lstFolders";
			this.lstFolders.Size = new System.Drawing.Size(300, 298);
			this.lstFolders.TabIndex = 10;
			//
			//--lstFiles
			//
			this.lstFiles.Font = new System.Drawing.Font("Verdana", 9F);
			this.lstFiles.FormattingEnabled = true;
			this.lstFiles.Location = new System.Drawing.Point(319, 89);
			this.lstFiles.Name = "lstFiles";
			this.lstFiles.Pattern = "*.*";
			this.lstFiles.Size = new System.Drawing.Size(311, 310);
			this.lstFiles.TabIndex = 11;
			//
			//--btnExtendedNetworkFolders
			//
			this.btnExtendedNetworkFolders.Font = new System.Drawing.Font("Verdana", 9F);
			this.btnExtendedNetworkFolders.Image = ((System.Drawing.Image) (resources.GetObject("btnExtendedNetworkFolders.Image")));
			this.btnExtendedNetworkFolders.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.btnExtendedNetworkFolders.Location = new System.Drawing.Point(13, 48);
			this.btnExtendedNetworkFolders.Name = "btnExtendedNetworkFolders";
			//
			//--btnExtendedNetworkFolders.RootElement
			//
			this.btnExtendedNetworkFolders.RootElement.MaxSize = new System.Drawing.Size(0, 0);
			this.btnExtendedNetworkFolders.RootElement.MinSize = new System.Drawing.Size(0, 0);
			this.btnExtendedNetworkFolders.Size = new System.Drawing.Size(617, 27);
			this.btnExtendedNetworkFolders.TabIndex = 23;
			this.btnExtendedNetworkFolders.Text = "Extended network drives";
			this.btnExtendedNetworkFolders.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExtendedNetworkFolders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			//
			//--FrmImportFoundFiles
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8.0F, 16.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(642, 509);
			this.Controls.Add(this.btnExtendedNetworkFolders);
			this.Controls.Add(this.lstFiles);
			this.Controls.Add(this.lstFolders);
			this.Controls.Add(this.lstDrives);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblInfo2);
			this.Controls.Add(this.lblInfo1);
			this.Controls.Add(this.chkCSVHeader);
			this.Controls.Add(this.lblFolder);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Font = new System.Drawing.Font("Verdana", 10F);
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(650, 539);
			this.MinimumSize = new System.Drawing.Size(510, 539);
			this.Name = "FrmImportFoundFiles";
			//
			//--FrmImportFoundFiles.RootElement
			//
			this.RootElement.ApplyShapeToControl = true;
			this.RootElement.MaxSize = new System.Drawing.Size(650, 539);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FrmImportFoundFiles";
			((System.ComponentModel.ISupportInitialize) this.lblFolder).EndInit();
			((System.ComponentModel.ISupportInitialize) this.chkCSVHeader).EndInit();
			((System.ComponentModel.ISupportInitialize) this.lblInfo1).EndInit();
			((System.ComponentModel.ISupportInitialize) this.lblInfo2).EndInit();
			((System.ComponentModel.ISupportInitialize) this.btnOK).EndInit();
			((System.ComponentModel.ISupportInitialize) this.btnCancel).EndInit();
			((System.ComponentModel.ISupportInitialize) this.btnExtendedNetworkFolders).EndInit();
			((System.ComponentModel.ISupportInitialize) this).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private string m_FFpath;
		private string Filename;

		//--Called when form is activated

		private void FrmImportFoundFiles_Activated(object sender, EventArgs e)
		{
		}

		static FrmImportFoundFiles()
		{
			Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
		}

		public string getPath()
		{
			return m_FFpath;
		}

		public object setPath(string myPath)
		{
			try
			{
				m_FFpath = myPath;
				lblFolder.Text = m_FFpath;
				DirectoryInfo mySubDir = new DirectoryInfo(Path.GetDirectoryName(myPath));
				string DirPath = Path.GetDirectoryName(myPath);
				if (mySubDir.Exists)
				{
					lstFolders.Path = DirPath;
					lstFiles.Path = DirPath;
					lstDrives.Drive = Path.GetPathRoot(DirPath);
				}
				else
				{
					lstFolders.Path = MMain.ReturnLocalFolderAllUsers();
					lstFiles.Path = MMain.ReturnLocalFolderAllUsers();
					lstDrives.Drive = MMain.ReturnLocalFolderAllUsers();
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				MMain.WriteToLog(ex.Message, "", "", "Import Found Files - Set Path");
				ProjectData.ClearProjectError();
			}
			object setPath = default;
			return setPath;
		}

		private void FrmImportFoundFiles_Load(object sender, EventArgs e)
		{
			Text = "Import Fund Files - " + MMain.AppProductName + " (Version " + ProductVersion.ToString() + ")";
			Filename = ReadFile();
			if (!string.IsNullOrEmpty(Filename))
			{
				btnOK.Enabled = true;
				lblFolder.Tag = Filename;
				lblFolder.Text = Filename;
				lblFolder.Refresh();
				setPath(Filename);
			}
			else
			{
				btnOK.Enabled = false;
				setPath(m_FFpath);
			}
			lstDrives.Height = lstFiles.Height;
		}

		//--Cancel selections

		private void btnCancel_Click(object sender, EventArgs e)
		{
			m_FFpath = lblFolder.Text;
			MMain.frmFoundFilesOK = false;
			Close();
		}

		//--OK - store the selection path and tell the main form we're done

		private void btnOK_Click(object sender, EventArgs e)
		{
			int index = 1;
			MMain.FF = new Collection();
			ProjectData.ClearProjectError();
			try
			{
				if (File.Exists(lblFolder.Text))
				{
					using (System.IO.StreamReader f = new System.IO.StreamReader(lblFolder.Text))
					{
						while (f.Peek() != -1)
						{
							string line_Renamed = f.ReadLine();
							if (Strings.Len(line_Renamed) > 1)
							{
								//--Skip header
								if ((chkCSVHeader.ToggleState != Telerik.WinControls.Enumerations.ToggleState.Off) && (index == 1))
								{
									MMain.SkipFirstRow = true;
								}
								MMain.FF.Add(line_Renamed.Trim());
							}
							index += 1;
						}
					}
					//--store path for next time
					WriteFile();

					//--tell main form we're done
					MMain.frmFoundFilesOK = true;
					this.Hide();
				}
				else
				{
					Interaction.MsgBox("Import file does not exist!", MsgBoxStyle.Information, "ReplaceMagic - Notification");
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		//--Write selection file

		private void WriteFile()
		{
			using (System.IO.StreamWriter SW = new System.IO.StreamWriter(MMain.ReturnLocalFolderAllUsers() + "ImportFoundFiles.dat"))
			{
				SW.WriteLine("File=" + lblFolder.Text.Replace("=", ""));
			}
		}

		//--Read selection file

		private string ReadFile()
		{
			try
			{
				string FFFile = MMain.ReturnLocalFolderAllUsers() + "ImportFoundFiles.dat";
				string line = "";
				if (File.Exists(new DirectoryInfo(FFFile).FullName))
				{
					using (System.IO.StreamReader f = new System.IO.StreamReader(FFFile))
					{
						//--File, path
						string firstLine = f.ReadLine();
						if (Strings.InStr(1, firstLine, "File", Constants.vbBinaryCompare) != 0)
						{
							int start_idx = Strings.InStr(1, firstLine, "=", Constants.vbBinaryCompare);
							line = firstLine.Substring(start_idx);
						}
					}

				}
				return line;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				MMain.WriteToLog(ex.Message, "", "", "Import Found Files");
				ProjectData.ClearProjectError();
			}
			return null;
		}

		private void lstFiles_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			lblFolder.Text = lstFiles.Path + "\\" + lstFiles.FileName;
			lblFolder.Text = (lblFolder.Text.StartsWith(@"\\") ? @"\" : "") + lblFolder.Text.Replace(@"\\", @"\");
			btnOK.Enabled = true;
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
				MMain.WriteToLog(ex.Message, "", "", "Import Found Files - Drive Change");
			}
		}

		private void lstFolders_SelectedIndexChanged(object sender, EventArgs e)
		{
			lstFiles.Path = lstFolders.Path;
			lblFolder.Text = lstFolders.Path;
		}
		private void lstFolders_DoubleClick(object sender, EventArgs e)
		{
			lstFiles.Path = lstFolders.Path;
			lblFolder.Text = lstFolders.Path;
		}

		private void btnExtendedNetworkFolders_Click(object sender, EventArgs e)
		{
			Ookii.Dialogs.VistaFolderBrowserDialog myFolderBrowse = new Ookii.Dialogs.VistaFolderBrowserDialog();
			if (myFolderBrowse.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				lstFiles.Path = myFolderBrowse.SelectedPath;
				lstFolders.Path = myFolderBrowse.SelectedPath;
			}
		}
	}
}
