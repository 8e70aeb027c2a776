namespace Cynotia.ReplaceMagic;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class FrmActiveDocuments : global::Telerik.WinControls.UI.RadForm
{
    private global::System.ComponentModel.IContainer components;

    private global::Telerik.WinControls.UI.RadGridView _gridActiveDocuments;

    private global::Telerik.WinControls.UI.RadButton _btnRefresh;

    private global::Telerik.WinControls.UI.RadButton _btnClose;

    private global::Telerik.WinControls.UI.RadLabel _lblFormDescription;

    private global::Telerik.WinControls.UI.RadSplitContainer _RadSplitContainer1;

    private global::Telerik.WinControls.UI.SplitPanel _SplitPanel1;

    private global::Telerik.WinControls.UI.SplitPanel _SplitPanel2;

    private global::Telerik.WinControls.UI.SplitPanel _SplitPanel3;

    private global::Telerik.WinControls.UI.RadSplitContainer _RadSplitContainer2;

    private global::Telerik.WinControls.UI.SplitPanel _SplitPanel4;

    private global::Telerik.WinControls.UI.SplitPanel _SplitPanel5;

    [global::System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        global::Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new();
        var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FrmActiveDocuments));
        gridActiveDocuments = new global::Telerik.WinControls.UI.RadGridView();
        btnRefresh = new global::Telerik.WinControls.UI.RadButton();
        btnClose = new global::Telerik.WinControls.UI.RadButton();
        lblFormDescription = new global::Telerik.WinControls.UI.RadLabel();
        RadSplitContainer1 = new global::Telerik.WinControls.UI.RadSplitContainer();
        SplitPanel1 = new global::Telerik.WinControls.UI.SplitPanel();
        SplitPanel2 = new global::Telerik.WinControls.UI.SplitPanel();
        SplitPanel3 = new global::Telerik.WinControls.UI.SplitPanel();
        RadSplitContainer2 = new global::Telerik.WinControls.UI.RadSplitContainer();
        SplitPanel4 = new global::Telerik.WinControls.UI.SplitPanel();
        SplitPanel5 = new global::Telerik.WinControls.UI.SplitPanel();
        ((global::System.ComponentModel.ISupportInitialize)gridActiveDocuments).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)gridActiveDocuments.MasterTemplate).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)btnRefresh).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)btnClose).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)lblFormDescription).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)RadSplitContainer1).BeginInit();
        RadSplitContainer1.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)SplitPanel1).BeginInit();
        SplitPanel1.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)SplitPanel2).BeginInit();
        SplitPanel2.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)SplitPanel3).BeginInit();
        SplitPanel3.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)RadSplitContainer2).BeginInit();
        RadSplitContainer2.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)SplitPanel4).BeginInit();
        SplitPanel4.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)SplitPanel5).BeginInit();
        SplitPanel5.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)this).BeginInit();
        SuspendLayout();
        // 
        // gridActiveDocuments
        // 
        gridActiveDocuments.AutoScroll = true;
        gridActiveDocuments.Dock = global::System.Windows.Forms.DockStyle.Fill;
        gridActiveDocuments.Font = new global::System.Drawing.Font("Verdana", 10f);
        gridActiveDocuments.Location = new global::System.Drawing.Point(0, 0);
        // 
        // gridActiveDocuments.MasterTemplate
        // 
        gridActiveDocuments.MasterTemplate.AllowAddNewRow = false;
        gridActiveDocuments.MasterTemplate.AllowColumnChooser = false;
        gridActiveDocuments.MasterTemplate.AllowColumnHeaderContextMenu = false;
        gridActiveDocuments.MasterTemplate.AllowDeleteRow = false;
        gridActiveDocuments.MasterTemplate.AllowDragToGroup = false;
        gridActiveDocuments.MasterTemplate.SelectionMode = global::Telerik.WinControls.UI.GridViewSelectionMode.CellSelect;
        gridActiveDocuments.MasterTemplate.ShowFilteringRow = false;
        gridActiveDocuments.MasterTemplate.ViewDefinition = tableViewDefinition1;
        gridActiveDocuments.Name = "gridActiveDocuments";
        gridActiveDocuments.ReadOnly = true;
        gridActiveDocuments.Size = new global::System.Drawing.Size(809, 345);
        gridActiveDocuments.TabIndex = 0;
        // 
        // btnRefresh
        // 
        btnRefresh.Dock = global::System.Windows.Forms.DockStyle.Left;
        btnRefresh.Font = new global::System.Drawing.Font("Verdana", 10f);
        btnRefresh.Location = new global::System.Drawing.Point(0, 0);
        btnRefresh.Name = "btnRefresh";
        btnRefresh.Size = new global::System.Drawing.Size(137, 32);
        btnRefresh.TabIndex = 1;
        btnRefresh.Text = "Refresh";
        // 
        // btnClose
        // 
        btnClose.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
        btnClose.Dock = global::System.Windows.Forms.DockStyle.Right;
        btnClose.Font = new global::System.Drawing.Font("Verdana", 10f);
        btnClose.Location = new global::System.Drawing.Point(269, 0);
        btnClose.Name = "btnClose";
        btnClose.Size = new global::System.Drawing.Size(137, 32);
        btnClose.TabIndex = 2;
        btnClose.Text = "Close";
        // 
        // lblFormDescription
        // 
        lblFormDescription.Font = new global::System.Drawing.Font("Verdana", 10f);
        lblFormDescription.Location = new global::System.Drawing.Point(3, 3);
        lblFormDescription.Name = "lblFormDescription";
        lblFormDescription.Size = new global::System.Drawing.Size(576, 20);
        lblFormDescription.TabIndex = 3;
        lblFormDescription.Text = "List of currently queued documents (double click on document to stop processing)";
        // 
        // RadSplitContainer1
        // 
        RadSplitContainer1.Controls.Add(SplitPanel1);
        RadSplitContainer1.Controls.Add(SplitPanel2);
        RadSplitContainer1.Controls.Add(SplitPanel3);
        RadSplitContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
        RadSplitContainer1.Font = new global::System.Drawing.Font("Verdana", 10f);
        RadSplitContainer1.Location = new global::System.Drawing.Point(0, 0);
        RadSplitContainer1.Name = "RadSplitContainer1";
        RadSplitContainer1.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
        RadSplitContainer1.RootElement.MinSize = new global::System.Drawing.Size(25, 25);
        RadSplitContainer1.Size = new global::System.Drawing.Size(809, 413);
        RadSplitContainer1.TabIndex = 4;
        RadSplitContainer1.TabStop = false;
        // 
        // SplitPanel1
        // 
        SplitPanel1.Controls.Add(lblFormDescription);
        SplitPanel1.Location = new global::System.Drawing.Point(0, 0);
        SplitPanel1.Name = "SplitPanel1";
        SplitPanel1.RootElement.MinSize = new global::System.Drawing.Size(25, 25);
        SplitPanel1.Size = new global::System.Drawing.Size(809, 28);
        SplitPanel1.SizeInfo.AbsoluteSize = new global::System.Drawing.Size(200, 28);
        SplitPanel1.SizeInfo.AutoSizeScale = new global::System.Drawing.SizeF(0f, -0.2691358f);
        SplitPanel1.SizeInfo.SizeMode = global::Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
        SplitPanel1.SizeInfo.SplitterCorrection = new global::System.Drawing.Size(0, -281);
        SplitPanel1.TabIndex = 0;
        SplitPanel1.TabStop = false;
        SplitPanel1.Text = "SplitPanel1";
        // 
        // SplitPanel2
        // 
        SplitPanel2.Controls.Add(gridActiveDocuments);
        SplitPanel2.Location = new global::System.Drawing.Point(0, 32);
        SplitPanel2.Name = "SplitPanel2";
        SplitPanel2.RootElement.MinSize = new global::System.Drawing.Size(25, 25);
        SplitPanel2.Size = new global::System.Drawing.Size(809, 345);
        SplitPanel2.SizeInfo.AutoSizeScale = new global::System.Drawing.SizeF(0f, 0.4107611f);
        SplitPanel2.SizeInfo.SplitterCorrection = new global::System.Drawing.Size(0, 358);
        SplitPanel2.TabIndex = 1;
        SplitPanel2.TabStop = false;
        SplitPanel2.Text = "SplitPanel2";
        // 
        // SplitPanel3
        // 
        SplitPanel3.Controls.Add(RadSplitContainer2);
        SplitPanel3.Location = new global::System.Drawing.Point(0, 381);
        SplitPanel3.Name = "SplitPanel3";
        SplitPanel3.RootElement.MinSize = new global::System.Drawing.Size(25, 25);
        SplitPanel3.Size = new global::System.Drawing.Size(809, 32);
        SplitPanel3.SizeInfo.AbsoluteSize = new global::System.Drawing.Size(200, 32);
        SplitPanel3.SizeInfo.AutoSizeScale = new global::System.Drawing.SizeF(0f, -0.4212599f);
        SplitPanel3.SizeInfo.SizeMode = global::Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
        SplitPanel3.SizeInfo.SplitterCorrection = new global::System.Drawing.Size(0, -77);
        SplitPanel3.TabIndex = 2;
        SplitPanel3.TabStop = false;
        SplitPanel3.Text = "SplitPanel3";
        // 
        // RadSplitContainer2
        // 
        RadSplitContainer2.Controls.Add(SplitPanel4);
        RadSplitContainer2.Controls.Add(SplitPanel5);
        RadSplitContainer2.Dock = global::System.Windows.Forms.DockStyle.Fill;
        RadSplitContainer2.Location = new global::System.Drawing.Point(0, 0);
        RadSplitContainer2.Name = "RadSplitContainer2";
        RadSplitContainer2.RootElement.MinSize = new global::System.Drawing.Size(25, 25);
        RadSplitContainer2.Size = new global::System.Drawing.Size(809, 32);
        RadSplitContainer2.SplitterWidth = 0;
        RadSplitContainer2.TabIndex = 0;
        RadSplitContainer2.TabStop = false;
        // 
        // SplitPanel4
        // 
        SplitPanel4.Controls.Add(btnRefresh);
        SplitPanel4.Location = new global::System.Drawing.Point(0, 0);
        SplitPanel4.Name = "SplitPanel4";
        SplitPanel4.RootElement.MinSize = new global::System.Drawing.Size(25, 25);
        SplitPanel4.Size = new global::System.Drawing.Size(403, 32);
        SplitPanel4.SizeInfo.AbsoluteSize = new global::System.Drawing.Size(403, 30);
        SplitPanel4.SizeInfo.SizeMode = global::Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
        SplitPanel4.SizeInfo.SplitterCorrection = new global::System.Drawing.Size(193, 0);
        SplitPanel4.TabIndex = 0;
        SplitPanel4.TabStop = false;
        SplitPanel4.Text = "SplitPanel4";
        // 
        // SplitPanel5
        // 
        SplitPanel5.Controls.Add(btnClose);
        SplitPanel5.Location = new global::System.Drawing.Point(403, 0);
        SplitPanel5.Name = "SplitPanel5";
        SplitPanel5.RootElement.MinSize = new global::System.Drawing.Size(25, 25);
        SplitPanel5.Size = new global::System.Drawing.Size(406, 32);
        SplitPanel5.SizeInfo.AbsoluteSize = new global::System.Drawing.Size(402, 30);
        SplitPanel5.SizeInfo.SizeMode = global::Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
        SplitPanel5.SizeInfo.SplitterCorrection = new global::System.Drawing.Size(-193, 0);
        SplitPanel5.TabIndex = 1;
        SplitPanel5.TabStop = false;
        SplitPanel5.Text = "SplitPanel5";
        // 
        // FrmActiveDocuments
        // 
        AutoScaleDimensions = new global::System.Drawing.SizeF(8f, 16f);
        AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = btnClose;
        ClientSize = new global::System.Drawing.Size(809, 413);
        Controls.Add(RadSplitContainer1);
        Font = new global::System.Drawing.Font("Verdana", 10f);
        Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
        Name = "FrmActiveDocuments";
        RootElement.ApplyShapeToControl = true;
        StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "FrmActiveDocuments";
        ((global::System.ComponentModel.ISupportInitialize)gridActiveDocuments.MasterTemplate).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)gridActiveDocuments).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)btnRefresh).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)btnClose).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)lblFormDescription).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)RadSplitContainer1).EndInit();
        RadSplitContainer1.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)SplitPanel1).EndInit();
        SplitPanel1.ResumeLayout(false);
        SplitPanel1.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)SplitPanel2).EndInit();
        SplitPanel2.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)SplitPanel3).EndInit();
        SplitPanel3.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)RadSplitContainer2).EndInit();
        RadSplitContainer2.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)SplitPanel4).EndInit();
        SplitPanel4.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)SplitPanel5).EndInit();
        SplitPanel5.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)this).EndInit();
        ResumeLayout(false);
    }

    internal virtual global::Telerik.WinControls.UI.RadGridView gridActiveDocuments
    {
        get
        {
            return _gridActiveDocuments;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            var handler = new global::Telerik.WinControls.UI.GridViewCellEventHandler(gridActiveDocuments_CellDoubleClick);
            if (_gridActiveDocuments is not null)
            {
                _gridActiveDocuments.CellDoubleClick -= handler;
            }

            _gridActiveDocuments = value;
            if (_gridActiveDocuments is not null)
            {
                _gridActiveDocuments.CellDoubleClick += handler;
            }
        }
    }

    internal virtual global::Telerik.WinControls.UI.RadButton btnRefresh
    {
        get
        {
            return _btnRefresh;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            var handler = new global::System.EventHandler(btnRefresh_Click);
            if (_btnRefresh is not null)
            {
                _btnRefresh.Click -= handler;
            }

            _btnRefresh = value;
            if (_btnRefresh is not null)
            {
                _btnRefresh.Click += handler;
            }
        }
    }

    internal virtual global::Telerik.WinControls.UI.RadButton btnClose
    {
        get
        {
            return _btnClose;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            var handler = new global::System.EventHandler(btnClose_Click);
            if (_btnClose is not null)
            {
                _btnClose.Click -= handler;
            }

            _btnClose = value;
            if (_btnClose is not null)
            {
                _btnClose.Click += handler;
            }
        }
    }

    internal virtual global::Telerik.WinControls.UI.RadLabel lblFormDescription
    {
        get
        {
            return _lblFormDescription;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _lblFormDescription = value;
        }
    }

    internal virtual global::Telerik.WinControls.UI.RadSplitContainer RadSplitContainer1
    {
        get
        {
            return _RadSplitContainer1;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _RadSplitContainer1 = value;
        }
    }

    internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel1
    {
        get
        {
            return _SplitPanel1;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _SplitPanel1 = value;
        }
    }

    internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel2
    {
        get
        {
            return _SplitPanel2;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _SplitPanel2 = value;
        }
    }

    internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel3
    {
        get
        {
            return _SplitPanel3;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _SplitPanel3 = value;
        }
    }

    internal virtual global::Telerik.WinControls.UI.RadSplitContainer RadSplitContainer2
    {
        get
        {
            return _RadSplitContainer2;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _RadSplitContainer2 = value;
        }
    }

    internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel4
    {
        get
        {
            return _SplitPanel4;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _SplitPanel4 = value;
        }
    }

    internal virtual global::Telerik.WinControls.UI.SplitPanel SplitPanel5
    {
        get
        {
            return _SplitPanel5;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _SplitPanel5 = value;
        }
    }
}
