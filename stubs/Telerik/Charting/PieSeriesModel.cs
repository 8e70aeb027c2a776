// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.Charting
{
    /// <summary>Pie slices: each point's sweep is its share of the series total of the range's sweep.</summary>
    public class PieSeriesModel : DataPointSeriesModel<PieDataPoint>
    {
        public static readonly int RangePropertyKey = PropertyKeys.Register(typeof(PieSeriesModel), "Range", ChartAreaInvalidateFlags.InvalidateSeries);

        public AngleRange Range
        {
            get { return this.GetTypedValue<AngleRange>(RangePropertyKey, AngleRange.Default); }
            set { this.SetValue(RangePropertyKey, value); }
        }

        /// <summary>Room kept round the pie for its labels, on each side.</summary>
        public RadSize LabelMargin { get; set; }

        /// <summary>The square the pie is drawn in, centred in the rectangle less the room for labels.</summary>
        internal override RadRect ArrangeOverride(RadRect rect)
        {
            this.UpdateAngles();
            double width = Math.Max(0, rect.Width - 2 * this.LabelMargin.Width);
            double height = Math.Max(0, rect.Height - 2 * this.LabelMargin.Height);
            double side = Math.Min(width, height);
            RadRect slot = new RadRect(rect.X + (rect.Width - side) / 2, rect.Y + (rect.Height - side) / 2, side, side);
            foreach (PieDataPoint point in this.DataPoints)
            {
                point.Arrange(slot, false);
            }
            return slot;
        }

        /// <summary>Sets each point's share, start and sweep; negative and empty values count as nothing.</summary>
        internal void UpdateAngles()
        {
            double total = 0;
            foreach (PieDataPoint point in this.DataPoints)
            {
                if (point.Value.HasValue && point.Value.Value > 0)
                {
                    total += point.Value.Value;
                }
            }
            AngleRange range = this.Range;
            double start = range.StartAngle;
            foreach (PieDataPoint point in this.DataPoints)
            {
                double value = point.Value.HasValue && point.Value.Value > 0 ? point.Value.Value : 0;
                point.normalizedValue = total > 0 ? value / total : 0;
                point.startAngle = start;
                point.sweepAngle = point.normalizedValue * range.SweepAngle;
                start += point.sweepAngle;
            }
        }

        internal override void OnDataPointsModified()
        {
            base.OnDataPointsModified();
            this.UpdateAngles();
        }
    }
}
