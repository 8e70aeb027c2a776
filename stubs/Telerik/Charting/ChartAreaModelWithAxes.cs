// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>An area with a primary first (horizontal) and second (vertical) axis and, per series, optional own axes.</summary>
    public abstract class ChartAreaModelWithAxes : ChartAreaModel
    {
        internal AxisModel primaryFirstAxis;
        internal AxisModel primarySecondAxis;
        internal readonly List<AxisModel> axes = new List<AxisModel>();

        public AxisModel PrimaryFirstAxis
        {
            get { return this.primaryFirstAxis; }
        }

        public AxisModel PrimarySecondAxis
        {
            get { return this.primarySecondAxis; }
        }

        public IList<AxisModel> Axes
        {
            get { return this.axes; }
        }

        public void SetAxis(AxisModel axis, AxisType type)
        {
            axis.type = type;
            if (type == AxisType.First)
            {
                if (this.primaryFirstAxis == null || this.primaryFirstAxis == axis)
                {
                    this.primaryFirstAxis = axis;
                    axis.isPrimary = true;
                }
                else
                {
                    axis.isPrimary = false;
                }
            }
            else
            {
                if (this.primarySecondAxis == null || this.primarySecondAxis == axis)
                {
                    this.primarySecondAxis = axis;
                    axis.isPrimary = true;
                }
                else
                {
                    axis.isPrimary = false;
                }
            }
            if (!this.axes.Contains(axis))
            {
                this.axes.Add(axis);
                this.AddChild(axis);
            }
            this.Invalidate(ChartAreaInvalidateFlags.All);
        }

        public void RemoveAxis(AxisModel axis)
        {
            this.axes.Remove(axis);
            this.RemoveChild(axis);
            if (this.primaryFirstAxis == axis)
            {
                this.primaryFirstAxis = this.axes.Find(a => a.type == AxisType.First);
            }
            if (this.primarySecondAxis == axis)
            {
                this.primarySecondAxis = this.axes.Find(a => a.type == AxisType.Second);
            }
            this.Invalidate(ChartAreaInvalidateFlags.All);
        }

        internal AxisModel GetFirstAxis(ChartSeriesModel series)
        {
            ISeriesWithAxes withAxes = series as ISeriesWithAxes;
            return withAxes != null && withAxes.OwnFirstAxis != null ? withAxes.OwnFirstAxis : this.primaryFirstAxis;
        }

        internal AxisModel GetSecondAxis(ChartSeriesModel series)
        {
            ISeriesWithAxes withAxes = series as ISeriesWithAxes;
            return withAxes != null && withAxes.OwnSecondAxis != null ? withAxes.OwnSecondAxis : this.primarySecondAxis;
        }

        /// <summary>Updates each axis from the points plotted against it, then gives every point its place on both axes.</summary>
        internal void UpdateAxesAndPlot()
        {
            Dictionary<AxisModel, List<DataPoint>> pointsByAxis = new Dictionary<AxisModel, List<DataPoint>>();
            foreach (AxisModel axis in this.axes)
            {
                pointsByAxis[axis] = new List<DataPoint>();
                if (axis is NumericalAxisModel)
                {
                    ((NumericalAxisModel)axis).stackedRanges = null;
                }
            }
            StackingContext stacking = new StackingContext(this);
            foreach (ChartSeriesModel series in this.Series)
            {
                AxisModel first = this.GetFirstAxis(series);
                AxisModel second = this.GetSecondAxis(series);
                if (first == null || second == null)
                {
                    continue;
                }
                AxisModel valueAxis = second is NumericalAxisModel || !(first is NumericalAxisModel) ? second : first;
                series.SetValue(AxisModel.PlotDirectionPropertyKey, valueAxis == second ? AxisPlotDirection.Vertical : AxisPlotDirection.Horizontal);
                foreach (DataPoint point in series.Points)
                {
                    if (!pointsByAxis.ContainsKey(first))
                    {
                        pointsByAxis[first] = new List<DataPoint>();
                    }
                    if (!pointsByAxis.ContainsKey(second))
                    {
                        pointsByAxis[second] = new List<DataPoint>();
                    }
                    pointsByAxis[first].Add(point);
                    pointsByAxis[second].Add(point);
                }
                stacking.Add(series, valueAxis == first ? second : first, valueAxis);
            }
            stacking.ApplyRanges();
            foreach (KeyValuePair<AxisModel, List<DataPoint>> pair in pointsByAxis)
            {
                pair.Key.chartArea = this;
                pair.Key.Update(pair.Value);
            }
            foreach (ChartSeriesModel series in this.Series)
            {
                AxisModel first = this.GetFirstAxis(series);
                AxisModel second = this.GetSecondAxis(series);
                if (first == null || second == null)
                {
                    continue;
                }
                foreach (DataPoint point in series.Points)
                {
                    PlotPoint(point, first);
                    PlotPoint(point, second);
                }
            }
            stacking.Plot();
        }

        internal static void PlotPoint(DataPoint point, AxisModel axis)
        {
            object info = point.CheckIsEmpty() && axis is NumericalAxisModel ? null : axis.CreatePlotInfo(point, point.GetValueForAxis(axis));
            if (info != null)
            {
                point.SetValueFromAxis(axis, info);
            }
            else
            {
                point.SetNotInRange(axis);
            }
        }
    }
}
