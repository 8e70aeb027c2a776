// Part of the stand-in for the UI library: an element whose border the border painter draws.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls
{
    public interface IBorderElement : IBoxStyle, IBoxElement
    {
        Color ForeColor { get; }

        Color ForeColor2 { get; }

        Color ForeColor3 { get; }

        Color ForeColor4 { get; }

        Color InnerColor { get; }

        Color InnerColor2 { get; }

        Color InnerColor3 { get; }

        Color InnerColor4 { get; }

        BorderBoxStyle BoxStyle { get; }

        GradientStyles GradientStyle { get; }

        float GradientAngle { get; }

        SmoothingMode SmoothingMode { get; }

        DashStyle BorderDashStyle { get; }

        float[] BorderDashPattern { get; }
    }
}
