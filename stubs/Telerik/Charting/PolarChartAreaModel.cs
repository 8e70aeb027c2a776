// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>A round area: the polar axis gives the distance from the center, the radial axis the angle from the start angle.</summary>
    public class PolarChartAreaModel : ChartAreaModelWithAxes
    {
        public static readonly int StartAnglePropertyKey = PropertyKeys.Register(typeof(PolarChartAreaModel), "StartAngle", ChartAreaInvalidateFlags.All);
        internal readonly PolarChartGridModel grid = new PolarChartGridModel();

        public PolarChartAreaModel()
        {
            this.grid.parent = this;
            this.grid.chartArea = this;
        }

        public double StartAngle
        {
            get { return this.GetTypedValue<double>(StartAnglePropertyKey, 0d); }
            set { this.SetValue(StartAnglePropertyKey, value); }
        }

        public PolarChartGridModel Grid
        {
            get { return this.grid; }
        }

        public AxisModel PolarAxis
        {
            get { return this.primaryFirstAxis; }
        }

        public AxisModel AngleAxis
        {
            get { return this.primarySecondAxis; }
        }

        /// <summary>A radial axis angle (counterclockwise from the start angle) as a drawing angle (clockwise from 3 o'clock).</summary>
        public double NormalizeAngle(double angle)
        {
            double result = (360 - (angle + this.StartAngle)) % 360;
            return result < 0 ? result + 360 : result;
        }

        internal override RadRect ArrangePlotArea(RadRect rect)
        {
            this.UpdateAxesAndPlot();
            double padding = 0;
            foreach (AxisModel axis in this.axes)
            {
                padding = Math.Max(padding, axis.MeasureThickness());
            }
            double diameter = Math.Max(0, Math.Min(rect.Width, rect.Height) - 2 * padding);
            RadRect plot = new RadRect(rect.X + (rect.Width - diameter) / 2, rect.Y + (rect.Height - diameter) / 2, diameter, diameter);
            RadPoint center = plot.Center;
            double radius = diameter / 2;
            if (this.primaryFirstAxis != null)
            {
                // The polar axis runs from the center to the right edge; its ticks and labels stand below it.
                this.primaryFirstAxis.Arrange(new RadRect(center.X, center.Y, radius, padding), false);
            }
            if (this.primarySecondAxis != null)
            {
                this.primarySecondAxis.Arrange(plot, false);
                foreach (AxisTickModel tick in this.primarySecondAxis.ticks)
                {
                    double angle = this.NormalizeAngle(tick.normalizedValue * 360);
                    RadPoint point = RadMath.GetArcPoint(angle, center, radius);
                    tick.layoutSlot = new RadRect(point.X, point.Y, 0, 0);
                }
                foreach (AxisLabelModel label in this.primarySecondAxis.labels)
                {
                    double angle = this.NormalizeAngle(label.normalizedPosition * 360);
                    RadPoint point = RadMath.GetArcPoint(angle, center, radius + label.desiredSize.Width / 2 + AxisModel.LabelMargin + 4);
                    label.layoutSlot = new RadRect(point.X - label.desiredSize.Width / 2, point.Y - label.desiredSize.Height / 2, label.desiredSize.Width, label.desiredSize.Height);
                }
            }
            this.grid.Arrange(plot, false);
            this.grid.Update(this, plot);
            foreach (ChartSeriesModel series in this.Series)
            {
                foreach (DataPoint point in series.Points)
                {
                    double? distance = null;
                    double? angle = null;
                    PolarDataPoint polar = point as PolarDataPoint;
                    CategoricalDataPoint categorical = point as CategoricalDataPoint;
                    if (polar != null && polar.valuePlot != null && polar.anglePlot != null)
                    {
                        distance = polar.valuePlot.NormalizedValue;
                        angle = this.NormalizeAngle(polar.anglePlot.NormalizedValue * 360);
                    }
                    else if (categorical != null && categorical.numericalPlot != null && categorical.categoricalPlot != null)
                    {
                        distance = categorical.numericalPlot.NormalizedValue;
                        angle = categorical.categoricalPlot.ConvertToAngle(this);
                    }
                    if (distance.HasValue)
                    {
                        RadPoint location = RadMath.GetArcPoint(angle.Value, center, distance.Value * radius);
                        point.Arrange(new RadRect(location.X, location.Y, 0, 0), false);
                    }
                }
            }
            return plot;
        }

        internal override RadRect ArrangeOverride(RadRect rect)
        {
            RadRect plot = this.ArrangePlotArea(rect);
            this.plotArea.layoutSlot = plot;
            this.plotArea.isArrangeValid = true;
            foreach (ChartSeriesModel model in this.Series)
            {
                model.layoutSlot = plot;
                model.isArrangeValid = true;
            }
            foreach (ChartAnnotationModel annotation in this.Annotations)
            {
                annotation.Arrange(plot, false);
            }
            this.invalidateFlags = ChartAreaInvalidateFlags.None;
            return rect;
        }
    }
}
