// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>An axis of numbers: an automatic or user range rounded out to whole steps, with ticks at each step.</summary>
    public abstract class NumericalAxisModel : AxisModel
    {
        public static readonly int MinimumPropertyKey = PropertyKeys.Register(typeof(NumericalAxisModel), "Minimum", ChartAreaInvalidateFlags.All);
        public static readonly int MaximumPropertyKey = PropertyKeys.Register(typeof(NumericalAxisModel), "Maximum", ChartAreaInvalidateFlags.All);
        public static readonly int MajorStepPropertyKey = PropertyKeys.Register(typeof(NumericalAxisModel), "MajorStep", ChartAreaInvalidateFlags.All);
        public const int DefaultDesiredTickCount = 8;
        internal ValueRange<double> actualRange = new ValueRange<double>(0, 1);
        internal double majorStep = 1;
        internal double dataMinimum;
        internal double dataMaximum;
        private NumericalAxisRangeExtendDirection rangeExtendDirection = NumericalAxisRangeExtendDirection.Both;
        private int desiredTickCount = DefaultDesiredTickCount;

        public double Minimum
        {
            get { return this.GetTypedValue<double>(MinimumPropertyKey, double.NegativeInfinity); }
            set { this.SetValue(MinimumPropertyKey, value); }
        }

        public double Maximum
        {
            get { return this.GetTypedValue<double>(MaximumPropertyKey, double.PositiveInfinity); }
            set { this.SetValue(MaximumPropertyKey, value); }
        }

        /// <summary>The step between major ticks; 0 lets the axis choose it.</summary>
        public double MajorStep
        {
            get { return this.GetTypedValue<double>(MajorStepPropertyKey, 0d); }
            set { this.SetValue(MajorStepPropertyKey, value); }
        }

        public ValueRange<double> ActualRange
        {
            get { return this.actualRange; }
        }

        public double ActualMajorStep
        {
            get { return this.majorStep; }
        }

        public int DesiredTickCount
        {
            get { return this.desiredTickCount; }
            set { this.desiredTickCount = Math.Max(2, value); this.Invalidate(); }
        }

        public NumericalAxisRangeExtendDirection RangeExtendDirection
        {
            get { return this.rangeExtendDirection; }
            set { this.rangeExtendDirection = value; this.Invalidate(); }
        }

        /// <summary>Stacked sums per category, set by the area when stacked series use this axis.</summary>
        internal List<KeyValuePair<double, double>> stackedRanges;

        internal override void UpdateCore(IList<DataPoint> points)
        {
            double min = double.PositiveInfinity;
            double max = double.NegativeInfinity;
            foreach (DataPoint point in points)
            {
                WaterfallDataPoint step = point as WaterfallDataPoint;
                if (step != null)
                {
                    double from, to;
                    GetWaterfallRange(step, out from, out to);
                    min = Math.Min(min, Math.Min(from, to));
                    max = Math.Max(max, Math.Max(from, to));
                    continue;
                }
                foreach (double value in this.GetNumbers(point.GetValueForAxis(this)))
                {
                    min = Math.Min(min, value);
                    max = Math.Max(max, value);
                }
            }
            if (this.stackedRanges != null)
            {
                foreach (KeyValuePair<double, double> range in this.stackedRanges)
                {
                    min = Math.Min(min, range.Key);
                    max = Math.Max(max, range.Value);
                }
            }
            if (double.IsInfinity(min))
            {
                min = 0;
                max = 1;
            }
            this.dataMinimum = min;
            this.dataMaximum = max;
            this.UpdateActualRange(min, max);
        }

        internal IEnumerable<double> GetNumbers(object value)
        {
            if (value == null)
            {
                yield break;
            }
            System.Collections.IEnumerable many = value as System.Collections.IEnumerable;
            if (many != null && !(value is string))
            {
                foreach (object item in many)
                {
                    double number;
                    if (TryGetNumber(item, out number))
                    {
                        yield return number;
                    }
                }
                yield break;
            }
            double single;
            if (TryGetNumber(value, out single))
            {
                yield return single;
            }
        }

        internal static bool TryGetNumber(object value, out double number)
        {
            number = 0;
            if (value == null || value is DBNull)
            {
                return false;
            }
            if (value is DateTime)
            {
                number = ((DateTime)value).Ticks;
                return true;
            }
            try
            {
                number = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                return !double.IsNaN(number);
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        /// <summary>Rounds the data range out to whole steps; the origin 0 is kept inside an automatic range.</summary>
        internal virtual void UpdateActualRange(double min, double max)
        {
            bool userMin = !double.IsInfinity(this.Minimum);
            bool userMax = !double.IsInfinity(this.Maximum);
            if (!userMin)
            {
                min = Math.Min(0, min);
            }
            else
            {
                min = this.Minimum;
            }
            if (!userMax)
            {
                max = Math.Max(0, max);
            }
            else
            {
                max = this.Maximum;
            }
            if (max <= min)
            {
                max = min + 1;
            }
            double step = this.MajorStep > 0 ? this.MajorStep : RadMath.NiceStep((max - min) / (this.desiredTickCount - 1));
            if (!userMin && (this.rangeExtendDirection & NumericalAxisRangeExtendDirection.Negative) != 0)
            {
                min = Math.Floor(min / step) * step;
            }
            if (!userMax && (this.rangeExtendDirection & NumericalAxisRangeExtendDirection.Positive) != 0)
            {
                double extended = Math.Ceiling(max / step) * step;
                max = extended > max || min == max ? extended : max;
                if (max <= min)
                {
                    max = min + step;
                }
            }
            this.majorStep = step;
            this.actualRange = new ValueRange<double>(min, max);
        }

        /// <summary>The place of a value on the axis, 0 at the minimum and 1 at the maximum.</summary>
        public virtual double TransformValue(double value)
        {
            double range = this.actualRange.maximum - this.actualRange.minimum;
            return range <= 0 ? 0 : (value - this.actualRange.minimum) / range;
        }

        /// <summary>The value at a place on the axis (0 to 1).</summary>
        public virtual double ReverseTransformValue(double normalized)
        {
            return this.actualRange.minimum + normalized * (this.actualRange.maximum - this.actualRange.minimum);
        }

        /// <summary>Where the bars of this axis start: the place of 0, kept inside the range.</summary>
        internal double PlotOrigin
        {
            get { return RadMath.Coerce(this.TransformValue(0), 0, 1); }
        }

        internal override IList<KeyValuePair<double, object>> GetTickValues()
        {
            List<KeyValuePair<double, object>> values = new List<KeyValuePair<double, object>>();
            double step = this.majorStep;
            double min = this.actualRange.minimum;
            double max = this.actualRange.maximum;
            int count = (int)Math.Floor((max - min) / step + 1e-9);
            for (int i = 0; i <= count && i < 1000; i++)
            {
                double value = min + i * step;
                values.Add(new KeyValuePair<double, object>(this.TransformValue(value), Math.Round(value, 10)));
            }
            return values;
        }

        /// <summary>Where a waterfall step starts and ends: a step from the running total by its value; a total from 0 to the running total; a summary from the running total back over the steps since the last summary.</summary>
        internal static void GetWaterfallRange(WaterfallDataPoint point, out double from, out double to)
        {
            double running = 0;
            double summaryStart = 0;
            from = 0;
            to = 0;
            IEnumerable<DataPoint> siblings = point.parent is ChartSeriesModel ? ((ChartSeriesModel)point.parent).Points : new DataPoint[] { point };
            foreach (DataPoint sibling in siblings)
            {
                WaterfallDataPoint step = sibling as WaterfallDataPoint;
                if (step == null)
                {
                    continue;
                }
                if (step.IsTotal)
                {
                    from = 0;
                    to = running;
                }
                else if (step.IsSummary)
                {
                    from = running;
                    to = summaryStart;
                    summaryStart = running;
                }
                else
                {
                    from = running;
                    to = running + (step.Value ?? 0);
                    running = to;
                }
                if (step == point)
                {
                    return;
                }
            }
        }

        internal override object CreatePlotInfo(DataPoint point, object value)
        {
            WaterfallDataPoint waterfall = point as WaterfallDataPoint;
            if (waterfall != null)
            {
                double from, to;
                GetWaterfallRange(waterfall, out from, out to);
                NumericalAxisWaterfallPlotInfo info = new NumericalAxisWaterfallPlotInfo();
                info.Axis = this;
                info.PlotOriginOffset = this.PlotOrigin;
                info.NormalizedFrom = this.TransformValue(from);
                info.NormalizedTo = this.TransformValue(to);
                info.NormalizedStart = info.NormalizedFrom;
                info.NormalizedEnd = info.NormalizedTo;
                info.NormalizedValue = info.NormalizedTo;
                info.NormalizedLow = Math.Min(info.NormalizedFrom, info.NormalizedTo);
                info.NormalizedHigh = Math.Max(info.NormalizedFrom, info.NormalizedTo);
                return info;
            }
            List<double> numbers = new List<double>(this.GetNumbers(value));
            if (numbers.Count == 0)
            {
                return null;
            }
            double origin = this.PlotOrigin;
            if (point is HlcDataPoint && numbers.Count >= 4)
            {
                return NumericalAxisOhlcPlotInfo.Create(this, origin, this.TransformValue(numbers[1]), this.TransformValue(numbers[0]), this.TransformValue(numbers[3]), this.TransformValue(numbers[2]));
            }
            if (point is RangeDataPoint && numbers.Count >= 2)
            {
                return NumericalAxisRangePlotInfo.Create(this, origin, this.TransformValue(numbers[1]), this.TransformValue(numbers[0]));
            }
            if (value is System.Array)
            {
                NumericalAxisPlotInfo[] infos = new NumericalAxisPlotInfo[((System.Array)value).Length];
                int i = 0;
                foreach (object item in (System.Array)value)
                {
                    double number;
                    infos[i++] = TryGetNumber(item, out number) ? NumericalAxisPlotInfo.Create(this, origin, this.TransformValue(number)) : null;
                }
                return infos;
            }
            return NumericalAxisPlotInfo.Create(this, origin, this.TransformValue(numbers[0]));
        }
    }
}
