// Part of the stand-in for the UI library's diagram: the direction an arc is drawn in.
namespace Telerik.WinControls.UI.Diagrams
{
    public enum SweepDirection
    {
        Counterclockwise,
        Clockwise
    }
}
