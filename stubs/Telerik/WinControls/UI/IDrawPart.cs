// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>One part of an area's drawing: a series, an axis, the grid, labels.</summary>
    public interface IDrawPart
    {
        void Draw();

        DataPoint HitTest(Point location);
    }
}
