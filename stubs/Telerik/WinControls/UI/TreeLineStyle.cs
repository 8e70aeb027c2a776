// Part of the stand-in for the UI library: the dash style of the lines between tree nodes.
namespace Telerik.WinControls.UI
{
    public enum TreeLineStyle
    {
        Solid,
        Dash,
        Dot,
        DashDot,
        DashDotDot
    }
}
