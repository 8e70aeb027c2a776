using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated()]
    public partial class FrmMatchView : RadForm
    {
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMatchView));
            this._lblFilePath = new Telerik.WinControls.UI.RadLabel();
            this._btnCancel = new Telerik.WinControls.UI.RadButton();
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this._lstHyperlinks = new System.Windows.Forms.ListView();
            this._Hyperlink = new System.Windows.Forms.ColumnHeader();
            this._lstOLELinks = new System.Windows.Forms.ListView();
            this._OLELink = new System.Windows.Forms.ColumnHeader();
            this._lstLinkSources = new System.Windows.Forms.ListView();
            this._LinkSource = new System.Windows.Forms.ColumnHeader();
            this._lstTables = new System.Windows.Forms.ListView();
            this._Connections = new System.Windows.Forms.ColumnHeader();
            this._btnOpenDocument = new Telerik.WinControls.UI.RadButton();
            this._btnOpenDocument.Click += new System.EventHandler(this.RadButton1_Click);
            ((System.ComponentModel.ISupportInitialize)this._lblFilePath).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._btnCancel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._btnOpenDocument).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // lblFilePath
            // 
            this._lblFilePath.AutoSize = false;
            this._lblFilePath.Font = new System.Drawing.Font("Verdana", 10F);
            this._lblFilePath.Location = new System.Drawing.Point(12, 12);
            this._lblFilePath.Name = "lblFilePath";
            this._lblFilePath.Size = new System.Drawing.Size(769, 18);
            this._lblFilePath.TabIndex = 0;
            this._lblFilePath.Text = "File Path:";
            // 
            // btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Font = new System.Drawing.Font("Verdana", 10F);
            this._btnCancel.Location = new System.Drawing.Point(787, 331);
            this._btnCancel.Name = "btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(148, 24);
            this._btnCancel.TabIndex = 4;
            this._btnCancel.Text = "Cancel";
            // 
            // lstHyperlinks
            // 
            this._lstHyperlinks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this._Hyperlink });
            this._lstHyperlinks.Font = new System.Drawing.Font("Verdana", 10F);
            this._lstHyperlinks.FullRowSelect = true;
            this._lstHyperlinks.GridLines = true;
            this._lstHyperlinks.Location = new System.Drawing.Point(13, 37);
            this._lstHyperlinks.Name = "lstHyperlinks";
            this._lstHyperlinks.Size = new System.Drawing.Size(226, 288);
            this._lstHyperlinks.TabIndex = 5;
            this._lstHyperlinks.UseCompatibleStateImageBehavior = false;
            this._lstHyperlinks.View = System.Windows.Forms.View.Details;
            // 
            // Hyperlink
            // 
            this._Hyperlink.Text = "Hyperlink";
            this._Hyperlink.Width = 220;
            // 
            // lstOLELinks
            // 
            this._lstOLELinks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this._OLELink });
            this._lstOLELinks.Font = new System.Drawing.Font("Verdana", 10F);
            this._lstOLELinks.FullRowSelect = true;
            this._lstOLELinks.GridLines = true;
            this._lstOLELinks.Location = new System.Drawing.Point(245, 36);
            this._lstOLELinks.Name = "lstOLELinks";
            this._lstOLELinks.Size = new System.Drawing.Size(226, 288);
            this._lstOLELinks.TabIndex = 6;
            this._lstOLELinks.UseCompatibleStateImageBehavior = false;
            this._lstOLELinks.View = System.Windows.Forms.View.Details;
            // 
            // OLELink
            // 
            this._OLELink.Text = "OLE Link";
            this._OLELink.Width = 220;
            // 
            // lstLinkSources
            // 
            this._lstLinkSources.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this._LinkSource });
            this._lstLinkSources.Font = new System.Drawing.Font("Verdana", 10F);
            this._lstLinkSources.FullRowSelect = true;
            this._lstLinkSources.GridLines = true;
            this._lstLinkSources.Location = new System.Drawing.Point(477, 36);
            this._lstLinkSources.Name = "lstLinkSources";
            this._lstLinkSources.Size = new System.Drawing.Size(226, 288);
            this._lstLinkSources.TabIndex = 7;
            this._lstLinkSources.UseCompatibleStateImageBehavior = false;
            this._lstLinkSources.View = System.Windows.Forms.View.Details;
            // 
            // LinkSource
            // 
            this._LinkSource.Text = "Link Source";
            this._LinkSource.Width = 220;
            // 
            // lstTables
            // 
            this._lstTables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this._Connections });
            this._lstTables.Font = new System.Drawing.Font("Verdana", 10F);
            this._lstTables.FullRowSelect = true;
            this._lstTables.GridLines = true;
            this._lstTables.Location = new System.Drawing.Point(709, 37);
            this._lstTables.Name = "lstTables";
            this._lstTables.Size = new System.Drawing.Size(226, 288);
            this._lstTables.TabIndex = 8;
            this._lstTables.UseCompatibleStateImageBehavior = false;
            this._lstTables.View = System.Windows.Forms.View.Details;
            // 
            // Connections
            // 
            this._Connections.Text = "Pivot";
            this._Connections.Width = 220;
            // 
            // btnOpenDocument
            // 
            this._btnOpenDocument.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnOpenDocument.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this._btnOpenDocument.Location = new System.Drawing.Point(787, 8);
            this._btnOpenDocument.Name = "btnOpenDocument";
            this._btnOpenDocument.Size = new System.Drawing.Size(148, 24);
            this._btnOpenDocument.TabIndex = 9;
            this._btnOpenDocument.Text = "Open Document";
            // 
            // FrmMatchView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(942, 364);
            this.Controls.Add(this._btnOpenDocument);
            this.Controls.Add(this._lstTables);
            this.Controls.Add(this._lstLinkSources);
            this.Controls.Add(this._lstOLELinks);
            this.Controls.Add(this._lstHyperlinks);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._lblFilePath);
            this.Font = new System.Drawing.Font("Verdana", 10F);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 394);
            this.MinimumSize = new System.Drawing.Size(950, 394);
            this.Name = "FrmMatchView";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(1000, 394);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmMatchView";
            ((System.ComponentModel.ISupportInitialize)this._lblFilePath).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._btnCancel).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._btnOpenDocument).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);

        }

        [AccessedThroughProperty("lblFilePath")]
        private Telerik.WinControls.UI.RadLabel _lblFilePath;
        [AccessedThroughProperty("btnCancel")]
        private Telerik.WinControls.UI.RadButton _btnCancel;
        [AccessedThroughProperty("lstHyperlinks")]
        private System.Windows.Forms.ListView _lstHyperlinks;
        [AccessedThroughProperty("lstOLELinks")]
        private System.Windows.Forms.ListView _lstOLELinks;
        [AccessedThroughProperty("lstLinkSources")]
        private System.Windows.Forms.ListView _lstLinkSources;
        [AccessedThroughProperty("lstTables")]
        private System.Windows.Forms.ListView _lstTables;
        [AccessedThroughProperty("Hyperlink")]
        private System.Windows.Forms.ColumnHeader _Hyperlink;
        [AccessedThroughProperty("OLELink")]
        private System.Windows.Forms.ColumnHeader _OLELink;
        [AccessedThroughProperty("LinkSource")]
        private System.Windows.Forms.ColumnHeader _LinkSource;
        [AccessedThroughProperty("Connections")]
        private System.Windows.Forms.ColumnHeader _Connections;
        [AccessedThroughProperty("btnOpenDocument")]
        private Telerik.WinControls.UI.RadButton _btnOpenDocument;

        internal virtual Telerik.WinControls.UI.RadLabel lblFilePath
        {
            get
            {
                return this._lblFilePath;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblFilePath = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnCancel
        {
            get
            {
                return this._btnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__btnCancel = _btnCancel;
                if (withEventsField__btnCancel != null)
                {
                    withEventsField__btnCancel.Click -= btnCancel_Click;
                }

                this._btnCancel = value;
                if (_btnCancel != null)
                {
                    _btnCancel.Click += btnCancel_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ListView lstHyperlinks
        {
            get
            {
                return this._lstHyperlinks;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lstHyperlinks = value;
            }
        }

        internal virtual System.Windows.Forms.ListView lstOLELinks
        {
            get
            {
                return this._lstOLELinks;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lstOLELinks = value;
            }
        }

        internal virtual System.Windows.Forms.ListView lstLinkSources
        {
            get
            {
                return this._lstLinkSources;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lstLinkSources = value;
            }
        }

        internal virtual System.Windows.Forms.ListView lstTables
        {
            get
            {
                return this._lstTables;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lstTables = value;
            }
        }

        internal virtual System.Windows.Forms.ColumnHeader Hyperlink
        {
            get
            {
                return this._Hyperlink;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Hyperlink = value;
            }
        }

        internal virtual System.Windows.Forms.ColumnHeader OLELink
        {
            get
            {
                return this._OLELink;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._OLELink = value;
            }
        }

        internal virtual System.Windows.Forms.ColumnHeader LinkSource
        {
            get
            {
                return this._LinkSource;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LinkSource = value;
            }
        }

        internal virtual System.Windows.Forms.ColumnHeader Connections
        {
            get
            {
                return this._Connections;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Connections = value;
            }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnOpenDocument
        {
            get
            {
                return this._btnOpenDocument;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField__btnOpenDocument = _btnOpenDocument;
                if (withEventsField__btnOpenDocument != null)
                {
                    withEventsField__btnOpenDocument.Click -= RadButton1_Click;
                }

                this._btnOpenDocument = value;
                if (_btnOpenDocument != null)
                {
                    _btnOpenDocument.Click += RadButton1_Click;
                }
            }
        }
    }
}
