// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.Charting
{
    /// <summary>Which ends of an automatic range are rounded out to a whole step.</summary>
    [Flags]
    public enum NumericalAxisRangeExtendDirection
    {
        None = 0,
        Positive = 1,
        Negative = 2,
        Both = Positive | Negative,
    }
}
