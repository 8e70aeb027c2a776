/*
 * Draws polar series labels exactly as the base label drawing does, with no overrides.
 */
using Telerik.WinControls.Paint;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    public class PolarLabelElementDrawPart : LabelElementDrawPart
    {
        public PolarLabelElementDrawPart(ChartSeries element, IChartRenderer renderer)
            : base(element, renderer)
        {
        }
    }
}
