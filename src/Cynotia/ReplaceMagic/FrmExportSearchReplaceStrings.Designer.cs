using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility;
using Microsoft.VisualBasic.Compatibility.VB6;
namespace Cynotia.ReplaceMagic
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class FrmExportSearchReplaceStrings : Telerik.WinControls.UI.RadForm
	{
		
		//Form remplace la méthode Dispose pour nettoyer la liste des composants.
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
		
		//Requis par le Concepteur Windows Form
		private System.ComponentModel.IContainer components;
		internal virtual Telerik.WinControls.UI.RadTextBox lblFolder
		{
			get
			{
				return _lblFolder;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblFolder = value;
			}
		}
		private Telerik.WinControls.UI.RadTextBox _lblFolder;
		internal virtual Telerik.WinControls.UI.RadButton btnOK
		{
			get
			{
				return _btnOK;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = btnOK_Click;
				if (_btnOK != null)
				{
					_btnOK.Click -= eventHandler;
				}
				_btnOK = value;
				if (_btnOK != null)
				{
					_btnOK.Click += eventHandler;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _btnOK;
		internal virtual Telerik.WinControls.UI.RadButton btnCancel
		{
			get
			{
				return _btnCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = btnCancel_Click;
				if (_btnCancel != null)
				{
					_btnCancel.Click -= eventHandler;
				}
				_btnCancel = value;
				if (_btnCancel != null)
				{
					_btnCancel.Click += eventHandler;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _btnCancel;
		internal virtual DriveListBox lstDrives
		{
			get
			{
				return _lstDrives;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = lstDrives_SelectedIndexChanged;
				if ((_lstDrives != null))
				{
					_lstDrives.SelectedIndexChanged -= eventHandler;
				}
				_lstDrives = value;
				if ((_lstDrives != null))
				{
					_lstDrives.SelectedIndexChanged += eventHandler;
				}
			}
		}
		private DriveListBox _lstDrives;
		internal virtual DirListBox lstFolders
		{
			get
			{
				return _lstFolders;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = lstFolders_SelectedIndexChanged;
				EventHandler eventHandler1 = lstFolders_DoubleClick;
				EventHandler eventHandler2 = lstFolders_Click;
				if ((_lstFolders != null))
				{
					_lstFolders.SelectedIndexChanged -= eventHandler;
					_lstFolders.DoubleClick -= eventHandler1;
					_lstFolders.Click -= eventHandler2;
				}
				_lstFolders = value;
				if ((_lstFolders != null))
				{
					_lstFolders.SelectedIndexChanged += eventHandler;
					_lstFolders.DoubleClick += eventHandler1;
					_lstFolders.Click += eventHandler2;
				}
			}
		}
		private DirListBox _lstFolders;
		internal virtual Microsoft.VisualBasic.Compatibility.VB6.FileListBox lstFiles
		{
			get
			{
				return _lstFiles;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = lstFiles_Click;
				EventHandler eventHandler1 = lstFiles_SelectedIndexChanged;
				if ((_lstFiles != null))
				{
					_lstFiles.Click -= eventHandler;
					_lstFiles.SelectedIndexChanged -= eventHandler1;
				}
				_lstFiles = value;
				if ((_lstFiles != null))
				{
					_lstFiles.Click += eventHandler;
					_lstFiles.SelectedIndexChanged += eventHandler1;
				}
			}
		}
		private Microsoft.VisualBasic.Compatibility.VB6.FileListBox _lstFiles;
		internal virtual System.Windows.Forms.Label lblExtensionInfo
		{
			get
			{
				return _lblExtensionInfo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblExtensionInfo = value;
			}
		}
		private System.Windows.Forms.Label _lblExtensionInfo;
		internal virtual Telerik.WinControls.UI.RadButton btnExtendedNetworkFolders
		{
			get
			{
				return _btnExtendedNetworkFolders;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = btnExtendedNetworkFolders_Click;
				if (_btnExtendedNetworkFolders != null)
				{
					_btnExtendedNetworkFolders.Click -= eventHandler;
				}
				_btnExtendedNetworkFolders = value;
				if (_btnExtendedNetworkFolders != null)
				{
					_btnExtendedNetworkFolders.Click += eventHandler;
				}
			}
		}
		private Telerik.WinControls.UI.RadButton _btnExtendedNetworkFolders;
		
		//NOTE : la procédure suivante est requise par le Concepteur Windows Form
		//Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		//Ne la modifiez pas en utilisant l'éditeur de code.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportSearchReplaceStrings));
            this.lblFolder = new Telerik.WinControls.UI.RadTextBox();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.lstDrives = new Microsoft.VisualBasic.Compatibility.VB6.DriveListBox();
            this.lstFolders = new Microsoft.VisualBasic.Compatibility.VB6.DirListBox();
            this.lstFiles = new Microsoft.VisualBasic.Compatibility.VB6.FileListBox();
            this.lblExtensionInfo = new System.Windows.Forms.Label();
            this.btnExtendedNetworkFolders = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExtendedNetworkFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFolder
            // 
            this.lblFolder.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblFolder.Location = new System.Drawing.Point(14, 354);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(691, 24);
            this.lblFolder.TabIndex = 3;
            this.lblFolder.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnOK.Location = new System.Drawing.Point(439, 391);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(130, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnCancel.Location = new System.Drawing.Point(575, 391);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // 
            // lstDrives
            // 
            this.lstDrives.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstDrives.FormattingEnabled = true;
            this.lstDrives.Location = new System.Drawing.Point(14, 5);
            this.lstDrives.Name = "lstDrives";
            this.lstDrives.Size = new System.Drawing.Size(691, 27);
            this.lstDrives.TabIndex = 6;
            // 
            // lstFolders
            // 
            this.lstFolders.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstFolders.FormattingEnabled = true;
            this.lstFolders.IntegralHeight = false;
            this.lstFolders.Location = new System.Drawing.Point(12, 70);
            this.lstFolders.Name = "lstFolders";
            this.lstFolders.Size = new System.Drawing.Size(220, 270);
            this.lstFolders.TabIndex = 7;
            // 
            // lstFiles
            // 
            this.lstFiles.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Location = new System.Drawing.Point(240, 70);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Pattern = "*.*";
            this.lstFiles.Size = new System.Drawing.Size(465, 274);
            this.lstFiles.TabIndex = 8;
            // 
            // lblExtensionInfo
            // 
            this.lblExtensionInfo.AutoSize = true;
            this.lblExtensionInfo.Font = new System.Drawing.Font("Verdana", 8F);
            this.lblExtensionInfo.Location = new System.Drawing.Point(14, 394);
            this.lblExtensionInfo.Name = "lblExtensionInfo";
            this.lblExtensionInfo.Size = new System.Drawing.Size(407, 17);
            this.lblExtensionInfo.TabIndex = 9;
            this.lblExtensionInfo.Text = "(Export file has to be with .TXT, .CVS or DAT extension)";
            this.lblExtensionInfo.Visible = false;
            // 
            // btnExtendedNetworkFolders
            // 
            this.btnExtendedNetworkFolders.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnExtendedNetworkFolders.Image = ((System.Drawing.Image)(resources.GetObject("btnExtendedNetworkFolders.Image")));
            this.btnExtendedNetworkFolders.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExtendedNetworkFolders.Location = new System.Drawing.Point(12, 37);
            this.btnExtendedNetworkFolders.Name = "btnExtendedNetworkFolders";
            this.btnExtendedNetworkFolders.Size = new System.Drawing.Size(693, 27);
            this.btnExtendedNetworkFolders.TabIndex = 21;
            this.btnExtendedNetworkFolders.Text = "Extended network drives";
            this.btnExtendedNetworkFolders.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExtendedNetworkFolders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // FrmExportSearchReplaceStrings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(717, 420);
            this.Controls.Add(this.btnExtendedNetworkFolders);
            this.Controls.Add(this.lblExtensionInfo);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.lstFolders);
            this.Controls.Add(this.lstDrives);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblFolder);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(725, 450);
            this.MinimumSize = new System.Drawing.Size(725, 450);
            this.Name = "FrmExportSearchReplaceStrings";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(725, 450);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmExportSearchReplaceStrings";
            ((System.ComponentModel.ISupportInitialize)(this.lblFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExtendedNetworkFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        static FrmExportSearchReplaceStrings()
        {
            Telerik.WinControls.RadTypeResolver.Instance.ResolveTypesInCurrentAssembly = true;
        }
    }
	
}
