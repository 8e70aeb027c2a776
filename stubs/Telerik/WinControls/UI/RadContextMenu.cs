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
        private readonly ContextMenuStrip dropDown = new ContextMenuStrip();

        public List<RadItem> Items
        {
            get { return this.items; }
        }

        /// <summary>The drop-down the menu shows in.</summary>
        public ContextMenuStrip DropDown
        {
            get { return this.dropDown; }
        }

        /// <summary>Shows the items at a screen position; choosing one clicks it.</summary>
        public void Show(Point screenLocation)
        {
            if (this.Fill())
            {
                this.dropDown.Show(screenLocation);
            }
        }

        public void Show(Control control, Point location)
        {
            if (this.Fill())
            {
                this.dropDown.Show(control, location);
            }
        }

        public string ThemeName { get; set; }

        public void Show(Control control, int x, int y)
        {
            this.Show(control, new Point(x, y));
        }

        protected virtual void OnDropDownOpening(CancelEventArgs e) { }

        // False when the opening is cancelled.
        private bool Fill()
        {
            var opening = new CancelEventArgs();
            this.OnDropDownOpening(opening);
            if (opening.Cancel)
            {
                return false;
            }

            this.dropDown.Items.Clear();
            foreach (RadItem item in this.items)
            {
                this.dropDown.Items.Add(CreateStripItem(item));
            }

            return true;
        }

        /// <summary>A strip item for an item; a menu item's own items become its drop-down.</summary>
        private static ToolStripItem CreateStripItem(RadItem item)
        {
            RadItem source = item;
            ToolStripMenuItem stripItem = new ToolStripMenuItem(item.Text);
            RadMenuItemBase menuItem = item as RadMenuItemBase;
            if (menuItem != null && menuItem.Items.Count > 0)
            {
                foreach (RadItem child in menuItem.Items)
                {
                    stripItem.DropDownItems.Add(CreateStripItem(child));
                }
            }
            else
            {
                stripItem.Click += (sender, e) => source.CallDoClick(e);
            }
            return stripItem;
        }
    }
}
