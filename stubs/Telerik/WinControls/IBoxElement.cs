// Part of the stand-in for the UI library: the widths of the four sides of a border.
using System.Drawing;

namespace Telerik.WinControls
{
    public interface IBoxElement
    {
        float Width { get; }

        float LeftWidth { get; }

        float TopWidth { get; }

        float RightWidth { get; }

        float BottomWidth { get; }

        SizeF Offset { get; }

        SizeF BorderSize { get; }

        float HorizontalWidth { get; }

        float VerticalWidth { get; }
    }
}
