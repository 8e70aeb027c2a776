// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws an area on a surface (a Graphics).</summary>
    public interface IChartRenderer
    {
        object Surface { get; }

        void Draw(object context);

        void Invalidate(object model);

        DataPoint HitTest(int x, int y);

        RadSize MeasureText(string text, object context);
    }
}
