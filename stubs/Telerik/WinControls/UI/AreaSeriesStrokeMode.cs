// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.WinControls.UI
{
    /// <summary>Which edges of an area series get a line.</summary>
    [Flags]
    public enum AreaSeriesStrokeMode
    {
        None = 0,
        LeftLine = 1,
        Points = 2,
        RightLine = 4,
        PlotLine = 8,
        LeftAndPoints = LeftLine | Points,
        RightAndPoints = RightLine | Points,
        AllButPlotLine = LeftLine | Points | RightLine,
        All = AllButPlotLine | PlotLine,
    }
}
