// Part of the stand-in for the UI library (used by the diagram's ribbon bar): the side a drop-down opens to.
namespace Telerik.WinControls
{
    public enum RadDirection
    {
        Left,
        Right,
        Up,
        Down
    }
}
