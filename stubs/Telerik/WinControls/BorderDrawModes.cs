// Part of the stand-in for the UI library: whether the four-side border's vertical or horizontal lines go over the corners.
namespace Telerik.WinControls
{
    public enum BorderDrawModes
    {
        RightOverTop,
        HorizontalOverVertical,
        VerticalOverHorizontal
    }
}
