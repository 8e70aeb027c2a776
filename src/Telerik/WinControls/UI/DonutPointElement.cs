/*
 * Pie segment element that differs from PiePointElement only in its theme role and visual state
 * names, which use DonutSegment instead of PieSegment.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class DonutPointElement : PiePointElement
    {
        public DonutPointElement(PieDataPoint point)
            : base(point)
        {
        }

        public override string ThemeRole
        {
            get
            {
                return "DonutSegment";
            }
        }

        /// <summary>
        /// Index 2 yields the state "DonutSegment.2".
        /// </summary>
        protected override string GetDefaultVisualState(ChartSeries series, int index)
        {
            return "DonutSegment." + index.ToString();
        }
    }
}
