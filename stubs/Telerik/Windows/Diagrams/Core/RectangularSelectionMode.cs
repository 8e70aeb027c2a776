// Part of the stand-in for the UI library's diagram: the names of the selection rectangle's modes.
namespace Telerik.Windows.Diagrams.Core
{
    public static class RectangularSelectionMode
    {
        public const RectSelectionMode Partial = RectSelectionMode.Partial;

        public const RectSelectionMode Contains = RectSelectionMode.Contains;
    }
}
