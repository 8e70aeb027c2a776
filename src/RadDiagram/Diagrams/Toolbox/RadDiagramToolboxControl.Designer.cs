namespace RadDiagram.Diagrams.Toolbox
{
    partial class RadDiagramToolboxControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radPropertyGrid1 = new Telerik.WinControls.UI.RadPropertyGrid();
            this.radDiagramToolbox1 = new Telerik.WinControls.UI.RadDiagramToolbox();
            ((System.ComponentModel.ISupportInitialize)(this.radPropertyGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDiagramToolbox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radPropertyGrid1
            // 
            this.radPropertyGrid1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radPropertyGrid1.HelpVisible = false;
            this.radPropertyGrid1.KeyboardSearchEnabled = true;
            this.radPropertyGrid1.Location = new System.Drawing.Point(0, 390);
            this.radPropertyGrid1.Name = "radPropertyGrid1";
            this.radPropertyGrid1.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 390, 200, 300);
            this.radPropertyGrid1.Size = new System.Drawing.Size(254, 160);
            this.radPropertyGrid1.TabIndex = 1;
            this.radPropertyGrid1.Text = "radPropertyGrid1";
            // 
            // radDiagramToolbox1
            // 
            this.radDiagramToolbox1.AllowDragDrop = true;
            this.radDiagramToolbox1.AllowDrop = true;
            this.radDiagramToolbox1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radDiagramToolbox1.FullRowSelect = false;
            this.radDiagramToolbox1.ItemSize = new System.Drawing.Size(100, 100);
            this.radDiagramToolbox1.ItemSpacing = 10;
            this.radDiagramToolbox1.Location = new System.Drawing.Point(2, 4);
            this.radDiagramToolbox1.Name = "radDiagramToolbox1";
            this.radDiagramToolbox1.RootElement.ControlBounds = new System.Drawing.Rectangle(2, 4, 150, 500);
            this.radDiagramToolbox1.Size = new System.Drawing.Size(250, 384);
            this.radDiagramToolbox1.TabIndex = 0;
            this.radDiagramToolbox1.Text = "radDiagramToolbox1";
            this.radDiagramToolbox1.ViewType = Telerik.WinControls.UI.ListViewType.IconsView;
            this.radDiagramToolbox1.SelectedItemChanged += new System.EventHandler(this.radDiagramToolbox1_SelectedItemChanged);
            // 
            // RadDiagramToolboxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.radPropertyGrid1);
            this.Controls.Add(this.radDiagramToolbox1);
            this.Name = "RadDiagramToolboxControl";
            this.Size = new System.Drawing.Size(260, 550);
            ((System.ComponentModel.ISupportInitialize)(this.radPropertyGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDiagramToolbox1)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadDiagramToolbox radDiagramToolbox1;
        private Telerik.WinControls.UI.RadPropertyGrid radPropertyGrid1;
    }
}
