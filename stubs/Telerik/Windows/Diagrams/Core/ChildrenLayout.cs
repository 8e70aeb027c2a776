// Part of the stand-in for the UI library's diagram: where a tree layout puts the children of a node.

namespace Telerik.Windows.Diagrams.Core
{
    public enum ChildrenLayout
    {
        Default,
        Underneath,
        TopAlignedWithParent,
        BottomAlignedWithParent
    }
}
