// Part of the stand-in for the UI library's chart engine.
using System;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A series of a polar area: values from the center along the polar axis, angles round the radial axis.</summary>
    public abstract class PolarSeries : ChartSeries
    {
        private PolarAxis polarAxis;
        private RadialAxis radialAxis;


        public double LabelAngle { get; set; } = 45;

        public double LabelDistanceToPoint { get; set; } = 8;

        public PolarAxis PolarAxis
        {
            get { return this.polarAxis; }
            set { this.polarAxis = value; }
        }

        public RadialAxis RadialAxis
        {
            get { return this.radialAxis; }
            set
            {
                this.radialAxis = value;
                PolarArea area = this.area as PolarArea;
                if (value != null && area != null && this.View != null && !this.View.Axes.Contains(value))
                {
                    this.View.Axes.Add(value);
                }
            }
        }

        internal override void ValidateArea(ChartArea area)
        {
            if (!(area is PolarArea))
            {
                throw new InvalidOperationException(this.GetType().Name + " can be added only to a polar area.");
            }
        }

        protected override void OnAttached(UIChartElement parent)
        {
            base.OnAttached(parent);
            PolarArea area = parent as PolarArea;
            ChartView view = area != null ? area.Owner : null;
            if (view == null)
            {
                return;
            }
            if (this.polarAxis == null)
            {
                this.polarAxis = (PolarAxis)area.GetDefaultFirstAxis();
            }
            if (!view.Axes.Contains(this.polarAxis))
            {
                view.Axes.Add(this.polarAxis);
            }
            if (this.radialAxis == null)
            {
                this.radialAxis = area.GetDefaultSecondAxis() as RadialAxis;
            }
            if (this.radialAxis == null)
            {
                this.radialAxis = this.CreateDefaultRadialAxis();
                area.secondAxis = this.radialAxis;
            }
            if (!view.Axes.Contains(this.radialAxis))
            {
                view.Axes.Add(this.radialAxis);
            }
        }

        internal virtual RadialAxis CreateDefaultRadialAxis()
        {
            return new RadialAxis();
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
            this.SetValue(BackColorProperty, System.Drawing.Color.FromArgb(160, entry.Fill));
            foreach (DataPointElement point in this.Children)
            {
                point.SetValue(BackColorProperty, entry.Fill);
                point.SetValue(BorderColorProperty, entry.Stroke);
            }
        }
    }
}
