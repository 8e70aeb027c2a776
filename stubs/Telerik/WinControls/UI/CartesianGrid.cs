// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The grid of a cartesian area; shown when the area's ShowGrid is on.</summary>
    public class CartesianGrid : ChartGrid
    {
        private readonly CartesianArea area;

        public CartesianGrid(CartesianArea area)
        {
            this.area = area;
        }

        internal override ChartElement Element
        {
            get { return ((CartesianChartAreaModel)this.area.AreaModel).Grid; }
        }

        public CartesianChartGridModel Model
        {
            get { return ((CartesianChartAreaModel)this.area.AreaModel).Grid; }
        }

        public override bool IsVisible
        {
            get { return base.IsVisible && this.area.ShowGrid; }
            set { base.IsVisible = value; }
        }

        public bool DrawHorizontalStripes { get; set; } = true;
        public bool DrawVerticalStripes { get; set; } = true;
        public bool DrawHorizontalFills { get; set; } = true;
        public bool DrawVerticalFills { get; set; }
        public bool AlternatingHorizontalColor { get; set; } = true;
        public bool AlternatingVerticalColor { get; set; } = true;
    }
}
