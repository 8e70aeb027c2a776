// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.Charting
{
    /// <summary>What a property change makes the chart area do again.</summary>
    [Flags]
    public enum ChartAreaInvalidateFlags
    {
        None = 0,
        InvalidateSeries = 1,
        InvalidateAxes = 2,
        ResetAxes = 4,
        InvalidateGrid = 8,
        InvalidateAnnotations = 16,
        All = InvalidateSeries | InvalidateAxes | ResetAxes | InvalidateGrid | InvalidateAnnotations,
    }
}
