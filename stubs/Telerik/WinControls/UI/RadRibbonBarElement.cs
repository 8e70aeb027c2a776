// Part of the stand-in for the UI library (used by the diagram's ribbon bar): the element of a ribbon bar: the tab headers over the selected tab's groups.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadRibbonBarElement : StackLayoutElement
    {
        public RadRibbonBarElement()
        {
            Orientation = Orientation.Vertical;
            ApplicationButtonElement = new RadButtonElement { Visibility = ElementVisibility.Collapsed };
            TabStripElement = new RibbonTabStripElement();
            ContentElement = new StackLayoutElement { ElementSpacing = 2 };
            Children.Add(ApplicationButtonElement);
            Children.Add(TabStripElement);
            Children.Add(ContentElement);
        }

        public RadButtonElement ApplicationButtonElement { get; }

        public RibbonTabStripElement TabStripElement { get; }

        /// <summary>Holds the selected tab's groups.</summary>
        public StackLayoutElement ContentElement { get; }
    }
}
