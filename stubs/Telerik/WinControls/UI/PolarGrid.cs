// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The grid of a polar area; shown when the area's ShowGrid is on.</summary>
    public class PolarGrid : ChartGrid
    {
        private readonly PolarArea area;

        public PolarGrid(PolarArea area)
        {
            this.area = area;
        }

        internal override ChartElement Element
        {
            get { return ((PolarChartAreaModel)this.area.AreaModel).Grid; }
        }

        public PolarChartGridModel Model
        {
            get { return ((PolarChartAreaModel)this.area.AreaModel).Grid; }
        }

        public override bool IsVisible
        {
            get { return base.IsVisible && this.area.ShowGrid; }
            set { base.IsVisible = value; }
        }

        public bool DrawPolarStripes { get; set; } = true;
        public bool DrawRadialStripes { get; set; } = true;
        public bool DrawPolarFills { get; set; }
        public bool DrawRadialFills { get; set; }
        public bool AlternatingPolarColor { get; set; } = true;
        public bool AlternatingRadialColor { get; set; } = true;
    }
}
