// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The colours of a legend item that stands for no series or point (added by code).</summary>
    public class LegendItemStyleElement : UIChartElement
    {
        internal override ChartElement Element
        {
            get { return null; }
        }
    }
}
