// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>A side of a rectangle a line leaves from.</summary>
    public enum LineSide
    {
        Left,
        Top,
        Right,
        Bottom,
    }
}
