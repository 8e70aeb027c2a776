// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Points of categories joined by a line.</summary>
    public abstract class LineSeriesBase : CartesianPointSeries
    {
        private CategoricalSeriesModel model;

        protected LineSeriesBase()
        {
            this.BorderWidth = 2f;
        }

        protected LineSeriesBase(string valueMember)
            : base(valueMember)
        {
            this.BorderWidth = 2f;
        }

        protected LineSeriesBase(string valueMember, string categoryMember)
            : base(valueMember, categoryMember)
        {
            this.BorderWidth = 2f;
        }

        public override ChartSeriesModel Model
        {
            get { return this.model; }
        }

        protected override ChartDataPointCollection CreateModel()
        {
            this.model = new CategoricalSeriesModel();
            return new ChartDataPointCollection(this);
        }

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new CartesianLinePointElement(point);
        }

        protected override void OnApplyPalette()
        {
            base.OnApplyPalette();
            PaletteEntry entry = this.Palette;
            if (entry == null)
            {
                return;
            }
            this.SetValue(BorderColorProperty, entry.Fill);
            foreach (DataPointElement point in this.Children)
            {
                point.SetValue(BackColorProperty, entry.Fill);
                point.SetValue(BorderColorProperty, entry.Stroke);
            }
        }
    }
}
