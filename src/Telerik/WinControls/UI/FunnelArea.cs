/*
 * Chart area that uses a plain ChartAreaModel, draws through FunnelRenderer, and keeps its own
 * legend item collection, created once in the constructor.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class FunnelArea : ChartArea
    {
        private LegendItemCollection legendInfos;

        public FunnelArea(ChartView owner)
            : base(owner)
        {
            this.legendInfos = new LegendItemCollection();
        }

        internal override ChartAreaModel CreateModel()
        {
            return new ChartAreaModel();
        }

        /// <summary>
        /// Returns the same collection instance for the area's whole lifetime, so every element
        /// adding legend items shares it.
        /// </summary>
        internal override LegendItemCollection LegendInfosInternal
        {
            get
            {
                return this.legendInfos;
            }
        }

        protected override IChartRenderer CreateDefaultRenderer()
        {
            return new FunnelRenderer(this);
        }
    }
}
