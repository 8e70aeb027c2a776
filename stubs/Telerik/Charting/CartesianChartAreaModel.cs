// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.Charting
{
    /// <summary>An area with a horizontal and a vertical axis: the axes take their room from the edges and the rest is the plot rectangle.</summary>
    public class CartesianChartAreaModel : ChartAreaModelWithAxes
    {
        internal readonly CartesianChartGridModel grid = new CartesianChartGridModel();

        public CartesianChartAreaModel()
        {
            this.grid.parent = this;
            this.grid.chartArea = this;
        }

        public CartesianChartGridModel Grid
        {
            get { return this.grid; }
        }

        internal override RadRect ArrangePlotArea(RadRect rect)
        {
            this.UpdateAxesAndPlot();
            double left = 0, right = 0, top = 0, bottom = 0;
            System.Collections.Generic.Dictionary<AxisModel, double> thickness = new System.Collections.Generic.Dictionary<AxisModel, double>();
            foreach (AxisModel axis in this.axes)
            {
                double t = axis.MeasureThickness();
                thickness[axis] = t;
                if (axis.type == AxisType.First)
                {
                    if (axis.VerticalLocation == AxisVerticalLocation.Bottom)
                    {
                        bottom += t;
                    }
                    else
                    {
                        top += t;
                    }
                }
                else if (axis.HorizontalLocation == AxisHorizontalLocation.Left)
                {
                    left += t;
                }
                else
                {
                    right += t;
                }
            }
            // Labels at the ends of an axis reach past the plot rectangle by half their size.
            double halfLabel = 0;
            foreach (AxisModel axis in this.axes)
            {
                foreach (AxisLabelModel label in axis.labels)
                {
                    halfLabel = Math.Max(halfLabel, (axis.type == AxisType.First ? label.desiredSize.Width : label.desiredSize.Height) / 2);
                }
            }
            top = Math.Max(top, this.primarySecondAxis != null ? Math.Min(halfLabel, 10) : 0);
            right = Math.Max(right, this.primaryFirstAxis != null ? Math.Min(halfLabel, 10) : 0);
            RadRect plot = new RadRect(rect.X + left, rect.Y + top, Math.Max(0, rect.Width - left - right), Math.Max(0, rect.Height - top - bottom));
            double leftEdge = plot.X, rightEdge = plot.Right, topEdge = plot.Y, bottomEdge = plot.Bottom;
            foreach (AxisModel axis in this.axes)
            {
                double t = thickness[axis];
                if (axis.type == AxisType.First)
                {
                    if (axis.VerticalLocation == AxisVerticalLocation.Bottom)
                    {
                        axis.Arrange(new RadRect(plot.X, bottomEdge, plot.Width, t), false);
                        bottomEdge += t;
                    }
                    else
                    {
                        topEdge -= t;
                        axis.Arrange(new RadRect(plot.X, topEdge, plot.Width, t), false);
                    }
                }
                else if (axis.HorizontalLocation == AxisHorizontalLocation.Left)
                {
                    leftEdge -= t;
                    axis.Arrange(new RadRect(leftEdge, plot.Y, t, plot.Height), false);
                }
                else
                {
                    axis.Arrange(new RadRect(rightEdge, plot.Y, t, plot.Height), false);
                    rightEdge += t;
                }
            }
            this.grid.Arrange(plot, false);
            this.grid.Update(plot, this.primaryFirstAxis, this.primarySecondAxis);
            return plot;
        }
    }
}
