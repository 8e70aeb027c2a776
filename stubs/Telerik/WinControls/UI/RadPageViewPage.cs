// Part of the stand-in for the UI library: a page of a page view.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPageViewPage : TabPage
    {
        public RadPageViewPage()
        {
            Item = new RadPageViewItem(this);
        }

        public RadPageViewItem Item { get; }

        public SizeF ItemSize { get; set; }

        internal RadPageView Owner { get; set; }
    }
}
