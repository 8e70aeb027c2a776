/*
 * Shows a diagram toolbox above a property grid and points the grid at whichever toolbox item is
 * selected, clearing the grid when nothing is selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace RadDiagram.Diagrams.Toolbox
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class RadDiagramToolboxControl : UserControl
    {
        public RadDiagramToolboxControl()
        {
            InitializeComponent();
        }


        private void radDiagramToolbox1_SelectedItemChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 means no item is selected.
            if (radDiagramToolbox1.SelectedIndex > -1)
            {
                this.radPropertyGrid1.SelectedObject = this.radDiagramToolbox1.SelectedItem;
            }
            else
            {
                this.radPropertyGrid1.SelectedObject = null;
            }
        }
    }
}
