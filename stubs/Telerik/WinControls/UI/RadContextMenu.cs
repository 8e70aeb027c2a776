// Part of the stand-in for the UI library (used by its chart).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A context menu of items, shown as a Windows Forms context menu strip.</summary>
    public class RadContextMenu : Component
    {
        private readonly List<RadItem> items = new List<RadItem>();

        public List<RadItem> Items
        {
            get { return this.items; }
        }

        public void Show(Control control, Point location)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (RadItem item in this.items)
            {
                RadItem source = item;
                strip.Items.Add(item.Text, null, (sender, e) => source.CallDoClick(e));
            }
            strip.Show(control, location);
        }
    }
}
