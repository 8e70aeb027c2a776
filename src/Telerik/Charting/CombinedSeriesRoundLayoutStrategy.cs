/*
 * Base for strategies that apply layout rounding to a combined series within a chart area model.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.Charting
{
    internal abstract class CombinedSeriesRoundLayoutStrategy
    {
        public abstract void ApplyLayoutRounding(ChartAreaModel chart, CombinedSeries series);
    }
}
