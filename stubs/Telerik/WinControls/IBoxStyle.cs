// Part of the stand-in for the UI library: the colours of the four sides of a border.
using System.Drawing;

namespace Telerik.WinControls
{
    public interface IBoxStyle
    {
        Color LeftColor { get; }

        Color LeftShadowColor { get; }

        Color TopColor { get; }

        Color TopShadowColor { get; }

        Color RightColor { get; }

        Color RightShadowColor { get; }

        Color BottomColor { get; }

        Color BottomShadowColor { get; }
    }
}
