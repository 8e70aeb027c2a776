// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>Clusters and stacks the bar-like series of a cartesian area: it widens the value range for stacks and splits category bands for clusters.</summary>
    internal class StackingContext
    {
        private readonly ChartAreaModelWithAxes area;
        private readonly List<CombinedSeries> combined = new List<CombinedSeries>();
        private readonly Dictionary<CombinedSeries, AxisModel> valueAxes = new Dictionary<CombinedSeries, AxisModel>();

        public StackingContext(ChartAreaModelWithAxes area)
        {
            this.area = area;
        }

        public void Add(ChartSeriesModel series, AxisModel categoryAxis, AxisModel valueAxis)
        {
            ISupportCombineMode combinable = series as ISupportCombineMode;
            if (combinable == null || combinable.CombineMode == ChartSeriesCombineMode.None || !(categoryAxis is CategoricalAxisModel) || !(valueAxis is NumericalAxisModel))
            {
                return;
            }
            CombinedSeries group = this.combined.Find(c => c.SeriesType == series.GetType() && c.CombineMode == combinable.CombineMode && c.StackAxis == categoryAxis && valueAxes[c] == valueAxis);
            if (group == null)
            {
                group = new CombinedSeries();
                group.SeriesType = series.GetType();
                group.CombineMode = combinable.CombineMode;
                group.StackAxis = categoryAxis;
                group.StackValueAxis = valueAxis;
                group.CombineIndex = IsBarLike(group.SeriesType) ? this.combined.FindAll(c => IsBarLike(c.SeriesType)).Count : 0;
                this.combined.Add(group);
                this.valueAxes[group] = valueAxis;
            }
            group.Series.Add(combinable);
            foreach (DataPoint point in series.Points)
            {
                object key = point.GetValueForAxis(categoryAxis) ?? (point.index + 1);
                CombineGroup categoryGroup = group.Groups.Find(g => object.Equals(g.Key, key));
                if (categoryGroup == null)
                {
                    categoryGroup = new CombineGroup();
                    categoryGroup.Key = key;
                    group.Groups.Add(categoryGroup);
                }
                CombineStack stack = categoryGroup.GetStack(combinable);
                stack.Points.Add(point);
                double value = GetValue(point);
                if (value >= 0)
                {
                    stack.PositiveSum += value;
                }
                else
                {
                    stack.NegativeSum += value;
                }
            }
        }

        /// <summary>Bars share their category band with the other bar series; lines and areas keep the whole band.</summary>
        private static bool IsBarLike(Type seriesType)
        {
            return typeof(BarSeriesModel).IsAssignableFrom(seriesType) || typeof(RangeBarSeriesModel).IsAssignableFrom(seriesType);
        }

        private static double GetValue(DataPoint point)
        {
            CategoricalDataPoint categorical = point as CategoricalDataPoint;
            return categorical != null && categorical.Value.HasValue ? categorical.Value.Value : 0;
        }

        /// <summary>Stacked sums widen the value axis range.</summary>
        public void ApplyRanges()
        {
            foreach (CombinedSeries group in this.combined)
            {
                if (group.CombineMode == ChartSeriesCombineMode.Cluster)
                {
                    continue;
                }
                NumericalAxisModel axis = (NumericalAxisModel)group.StackValueAxis;
                if (axis.stackedRanges == null)
                {
                    axis.stackedRanges = new List<KeyValuePair<double, double>>();
                }
                foreach (CombineGroup categoryGroup in group.Groups)
                {
                    foreach (CombineStack stack in categoryGroup.Stacks)
                    {
                        if (group.CombineMode == ChartSeriesCombineMode.Stack100)
                        {
                            axis.stackedRanges.Add(new KeyValuePair<double, double>(stack.NegativeSum < 0 ? -100 : 0, stack.PositiveSum > 0 ? 100 : 0));
                        }
                        else
                        {
                            axis.stackedRanges.Add(new KeyValuePair<double, double>(stack.NegativeSum, stack.PositiveSum));
                        }
                    }
                }
            }
        }

        /// <summary>Stacked points start where the one below ends; clustered and stacked bars share their category band.</summary>
        public void Plot()
        {
            int count = this.combined.FindAll(c => IsBarLike(c.SeriesType)).Count;
            foreach (CombinedSeries group in this.combined)
            {
                NumericalAxisModel axis = (NumericalAxisModel)group.StackValueAxis;
                if (group.CombineMode != ChartSeriesCombineMode.Cluster)
                {
                    foreach (CombineGroup categoryGroup in group.Groups)
                    {
                        foreach (CombineStack stack in categoryGroup.Stacks)
                        {
                            double positive = 0;
                            double negative = 0;
                            foreach (DataPoint point in stack.Points)
                            {
                                CategoricalDataPoint categorical = point as CategoricalDataPoint;
                                if (categorical == null || categorical.numericalPlot == null)
                                {
                                    continue;
                                }
                                double value = GetValue(point);
                                double total = value >= 0 ? stack.PositiveSum : -stack.NegativeSum;
                                if (group.CombineMode == ChartSeriesCombineMode.Stack100)
                                {
                                    value = total == 0 ? 0 : value / total * 100;
                                }
                                double bottom = value >= 0 ? positive : negative;
                                double top = bottom + value;
                                if (value >= 0)
                                {
                                    positive = top;
                                }
                                else
                                {
                                    negative = top;
                                }
                                categorical.numericalPlot = NumericalAxisPlotInfo.Create(axis, axis.TransformValue(bottom), axis.TransformValue(top));
                            }
                        }
                    }
                }
                if (IsBarLike(group.SeriesType) && group.Groups.Count > 0 && group.Groups[0].Stacks.Count > 0 && group.Groups[0].Stacks[0].Points.Count > 0)
                {
                    new CombinedBarSeriesPlotStrategy().Plot(group, count);
                }
            }
        }
    }
}
