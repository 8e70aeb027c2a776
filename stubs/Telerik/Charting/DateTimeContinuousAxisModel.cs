// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>A time line: dates are placed by their time, ticks fall on whole units of time.</summary>
    public class DateTimeContinuousAxisModel : AxisModel
    {
        internal ValueRange<DateTime> actualRange;
        private readonly List<DateTime> dates = new List<DateTime>();

        public DateTimeContinuousAxisModel()
        {
            this.MaximumTicks = 31;
            this.Minimum = DateTime.MinValue;
            this.Maximum = DateTime.MaxValue;
            this.GapLength = 0.3;
        }

        /// <summary>The dates of the points, in order.</summary>
        public List<DateTimePoint> DateTimePoints { get; } = new List<DateTimePoint>();

        /// <summary>The plotted range in ticks, with the room (Extend) added round it.</summary>
        public DateTimePlotInfo PlotInformation { get; } = new DateTimePlotInfo();

        public DateTime? TickOrigin { get; set; }

        public int MaximumTicks { get; set; }
        public bool MaximumTicksFlag { get; set; }
        public DateTime Minimum { get; set; }
        public DateTime Maximum { get; set; }
        public double MajorStep { get; set; }
        public TimeInterval MajorStepUnit { get; set; }
        public double GapLength { get; set; }
        public AxisPlotMode PlotMode { get; set; }

        public AxisPlotMode ActualPlotMode
        {
            get { return this.PlotMode; }
        }

        public ValueRange<DateTime> ActualRange
        {
            get { return this.actualRange; }
        }

        internal override void UpdateCore(IList<DataPoint> points)
        {
            this.dates.Clear();
            foreach (DataPoint point in points)
            {
                object value = point.GetValueForAxis(this);
                if (value is DateTime)
                {
                    this.dates.Add((DateTime)value);
                }
            }
            this.dates.Sort();
            DateTime min = this.Minimum != DateTime.MinValue ? this.Minimum : (this.dates.Count > 0 ? this.dates[0] : DateTime.Today);
            DateTime max = this.Maximum != DateTime.MaxValue ? this.Maximum : (this.dates.Count > 0 ? this.dates[this.dates.Count - 1] : min.AddDays(1));
            if (max <= min)
            {
                max = min.AddDays(1);
            }
            this.actualRange = new ValueRange<DateTime>(min, max);
            this.DateTimePoints.Clear();
            foreach (DateTime date in this.dates)
            {
                this.DateTimePoints.Add(new DateTimePoint(date));
            }
            this.PlotInformation.Min = min.Ticks;
            this.PlotInformation.Max = max.Ticks;
            this.PlotInformation.Extend = this.dates.Count > 1 ? (decimal)(max.Ticks - min.Ticks) / (this.dates.Count - 1) : 0;
        }

        private double Transform(DateTime date)
        {
            double span = (this.actualRange.maximum - this.actualRange.minimum).Ticks;
            double inner = this.PlotMode == AxisPlotMode.BetweenTicks ? 1 - 1.0 / Math.Max(2, this.dates.Count) : 1;
            double offset = (1 - inner) / 2;
            return span <= 0 ? 0.5 : offset + inner * (date - this.actualRange.minimum).Ticks / span;
        }

        /// <summary>Dates show as short dates unless a label format is given.</summary>
        internal override object FormatLabelContent(object value)
        {
            if (string.IsNullOrEmpty(this.LabelFormat) && value is DateTime)
            {
                return ((DateTime)value).ToShortDateString();
            }
            return base.FormatLabelContent(value);
        }

        internal override IList<KeyValuePair<double, object>> GetTickValues()
        {
            List<KeyValuePair<double, object>> values = new List<KeyValuePair<double, object>>();
            TimeSpan span = this.actualRange.maximum - this.actualRange.minimum;
            // This stub spaces ticks evenly over the range, with at most eight spans however high
            // MaximumTicks is, and ignores MajorStep and MajorStepUnit. The library's date-time
            // continuous axis instead spaces its ticks by the major step in its unit and lets
            // MaximumTicks limit how many ticks it shows.
            int count = Math.Max(1, Math.Min(this.MaximumTicks, 8));
            for (int i = 0; i <= count; i++)
            {
                DateTime date = this.actualRange.minimum + TimeSpan.FromTicks(span.Ticks / count * i);
                values.Add(new KeyValuePair<double, object>(this.Transform(date), date));
            }
            return values;
        }

        internal override object CreatePlotInfo(DataPoint point, object value)
        {
            if (!(value is DateTime))
            {
                return null;
            }
            double step = 1.0 / Math.Max(1, this.dates.Count);
            double length = step * (1 - this.GapLength);
            return CategoricalAxisPlotInfo.Create(this, this.Transform((DateTime)value) - length / 2, length, value);
        }
    }
}
