// Part of the stand-in for the UI library: an element whose background the fill painter draws.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls
{
    public interface IFillElement
    {
        Color BackColor { get; }

        Color BackColor2 { get; }

        Color BackColor3 { get; }

        Color BackColor4 { get; }

        GradientStyles GradientStyle { get; }

        float GradientAngle { get; }

        float GradientPercentage { get; }

        float GradientPercentage2 { get; }

        int NumberOfColors { get; }

        SmoothingMode SmoothingMode { get; }
    }
}
