/*
 * Base for strategies that rearrange a combined series' plot slots, given how many series share
 * them.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.Charting
{
    internal abstract class CombinedSeriesPlotStrategy
    {
        public abstract void Plot(CombinedSeries series, int combinedSeriesCount);
    }
}
