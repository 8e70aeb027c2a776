// Part of the stand-in for the UI library's diagram: how items are selected.

namespace Telerik.Windows.Diagrams.Core
{
    public enum SelectionMode
    {
        None,
        Single,
        Multiple,
        Extended
    }
}
