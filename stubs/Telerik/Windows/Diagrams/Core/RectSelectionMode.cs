// Part of the stand-in for the UI library's diagram: whether a selection rectangle picks the items it touches or only those it holds.
namespace Telerik.Windows.Diagrams.Core
{
    public enum RectSelectionMode
    {
        Partial,
        Contains
    }
}
