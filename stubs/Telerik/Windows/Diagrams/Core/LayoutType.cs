// Part of the stand-in for the UI library's diagram: the layout kinds.

namespace Telerik.Windows.Diagrams.Core
{
    public enum LayoutType
    {
        Sugiyama,
        Tree
    }
}
