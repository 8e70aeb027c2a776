// Part of the stand-in for the UI library: a menu bar; its items show as menu entries whose clicks
// reach the items. Other controls (a progress bar) may sit on it.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadMenu : Panel, ISupportInitialize
    {
        private readonly MenuStrip strip = new MenuStrip { Dock = DockStyle.Fill };
        private RootRadElement root;

        public RadMenu()
        {
            // A menu bar sits at the top of its form unless told otherwise.
            Dock = DockStyle.Top;
            Controls.Add(strip);
            Items.ItemsChanged += (s, e) => Fill(strip.Items, Items);
        }

        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this));

        private void Fill(ToolStripItemCollection entries, RadItemOwnerCollection items)
        {
            entries.Clear();
            foreach (var item in items)
            {
                var entry = new ToolStripMenuItem(item.Text);
                var radItem = item;
                entry.Click += (s, e) => radItem.PerformClick();
                item.TextChanged += (s, e) => entry.Text = radItem.Text;
                if (item is RadMenuItemBase parent)
                {
                    parent.Items.ItemsChanged += (s, e) => Fill(entry.DropDownItems, parent.Items);
                    Fill(entry.DropDownItems, parent.Items);
                }
                entries.Add(entry);
            }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
