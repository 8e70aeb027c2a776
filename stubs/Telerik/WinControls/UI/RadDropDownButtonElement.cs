// Part of the stand-in for the UI library (used by the diagram's ribbon bar): a button element whose click opens a menu of its items; picking one clicks it.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadDropDownButtonElement : RadButtonElement
    {
        public RadDropDownButtonElement()
        {
            Items = new RadItemOwnerCollection();
        }

        public RadItemOwnerCollection Items { get; }

        public DropDownButtonArrowPosition ArrowPosition { get; set; } = DropDownButtonArrowPosition.Right;

        public RadDirection DropDownDirection { get; set; } = RadDirection.Down;

        public bool ExpandArrowButton { get; set; }

        public System.Drawing.Size ArrowButtonMinSize { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            var control = ElementTree?.Control;
            if (control == null || Items.Count == 0)
            {
                return;
            }

            var menu = new ContextMenuStrip();
            foreach (RadItem item in Items)
            {
                RadItem picked = item;
                menu.Items.Add(item.Text, null, (s, args) => picked.PerformClick());
            }

            var bounds = ControlBoundingRectangle;
            menu.Show(control, new System.Drawing.Point(bounds.Left, bounds.Bottom));
        }
    }
}
