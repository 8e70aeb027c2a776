/*
 * Provides the chart area used for pie charts, pairing a plain ChartAreaModel with a PieRenderer
 * and a legend item collection owned by the area.
 */
using Telerik.Charting;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PieArea : ChartArea
    {
        private LegendItemCollection legendInfos;

        public PieArea(ChartView owner)
            : base(owner)
        {
            // Created once per area and handed out unchanged by LegendInfosInternal.
            this.legendInfos = new LegendItemCollection();
        }

        internal override ChartAreaModel CreateModel()
        {
            return new ChartAreaModel();
        }

        internal override LegendItemCollection LegendInfosInternal
        {
            get
            {
                return this.legendInfos;
            }
        }

        protected override IChartRenderer CreateDefaultRenderer()
        {
            return new PieRenderer(this);
        }
    }
}
