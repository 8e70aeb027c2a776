// Part of the stand-in for the UI library's chart engine.
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    /// <summary>The still indicators of a chart.</summary>
    public class ChartStillIndicatorCollection : Collection<ChartStillIndicator>
    {
    }
}
