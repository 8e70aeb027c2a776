// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Bars that each start where the running total stood; summary and total bars show the total itself. Its own draw part joins the bars.</summary>
    public class WaterfallSeries : CartesianSeries
    {
        private BarSeriesModel model;

        public WaterfallSeries()
        {
        }

        public WaterfallSeries(string valueMember, string categoryMember)
            : base(valueMember, categoryMember)
        {
        }

        public bool DrawConnectionsBetweenBars { get; set; } = true;

        public Color ConnectionColor { get; set; } = Color.Gray;

        public float ConnectionWidth { get; set; } = 1f;

        public DashStyle ConnectionDashStyle { get; set; } = DashStyle.Solid;

        public float[] ConnectionDashPattern { get; set; }

        public override ChartSeriesModel Model
        {
            get { return this.model; }
        }

        protected override ChartDataPointCollection CreateModel()
        {
            this.model = new BarSeriesModel();
            return new ChartDataPointCollection(this);
        }

        protected override DataPoint CreateDefaultDataPoint()
        {
            return new WaterfallDataPoint();
        }

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new WaterfallPointElement(point);
        }

        protected override void OnApplyPalette()
        {
            base.OnApplyPalette();
            PaletteEntry entry = this.Palette;
            if (entry == null)
            {
                return;
            }
            foreach (DataPointElement point in this.Children)
            {
                point.SetValue(BackColorProperty, entry.Fill);
                point.SetValue(BorderColorProperty, entry.Stroke);
            }
        }
    }
}
