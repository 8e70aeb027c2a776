// Part of the stand-in for the UI library (used by the diagram's ribbon bar): keeps a host element's item children the same as an item collection (its other children, such as a fill, stay).
using System.Linq;

namespace Telerik.WinControls.UI
{
    internal static class RibbonItemsMirror
    {
        internal static void Mirror(RadItemOwnerCollection items, RadElement host)
        {
            items.ItemsChanged += (s, e) =>
            {
                foreach (RadItem shown in host.Children.OfType<RadItem>().ToList())
                {
                    host.Children.Remove(shown);
                }

                foreach (RadItem item in items)
                {
                    host.Children.Add(item);
                }
            };
        }
    }
}
