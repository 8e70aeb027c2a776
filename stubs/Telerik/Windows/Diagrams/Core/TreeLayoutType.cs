// Part of the stand-in for the UI library's diagram: the tree layout kinds.

namespace Telerik.Windows.Diagrams.Core
{
    public enum TreeLayoutType
    {
        TreeDown,
        TreeUp,
        TreeLeft,
        TreeRight,
        RadialTree,
        TipOverTree,
        MindmapHorizontal,
        MindmapVertical
    }
}
