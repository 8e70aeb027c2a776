// Part of the stand-in for the UI library's diagram: the visibility of an item under virtualization.

namespace Telerik.Windows.Diagrams.Core
{
    public enum ItemVisibility
    {
        Visible,
        Collapsed,
        Virtualized
    }
}
