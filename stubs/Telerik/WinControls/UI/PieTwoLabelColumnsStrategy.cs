// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Puts pie labels in two columns beside the pie, right for slices on the right half and left for the others, one under another in angle order.</summary>
    public class PieTwoLabelColumnsStrategy : SmartLabelsStrategyBase
    {
        public override void CalculateLocations(ChartSeriesCollection series, Rectangle plotArea)
        {
            foreach (ChartSeries item in series)
            {
                PieSeries pie = item as PieSeries;
                if (pie == null || !pie.ShowLabels)
                {
                    continue;
                }
                List<LabelElement> right = new List<LabelElement>();
                List<LabelElement> left = new List<LabelElement>();
                foreach (UIChartElement child in pie.Children)
                {
                    DataPointElement point = child as DataPointElement;
                    PieDataPoint data = point != null ? point.DataPoint as PieDataPoint : null;
                    LabelElement label = point != null && point.Children.Count > 0 ? point.Children[0] as LabelElement : null;
                    if (data == null || label == null || string.IsNullOrEmpty(label.Text))
                    {
                        continue;
                    }
                    double middle = (data.StartAngle + data.SweepAngle / 2) % 360;
                    (middle > 90 && middle < 270 ? left : right).Add(label);
                }
                RadRect slot = pie.Model.LayoutSlot;
                double radius = System.Math.Min(slot.Width, slot.Height) * pie.RadiusFactor / 2;
                RadPoint center = slot.Center;
                this.PlaceColumn(right, plotArea, (int)(center.X + radius) + this.DistanceToLabel, true);
                this.PlaceColumn(left, plotArea, (int)(center.X - radius) - this.DistanceToLabel, false);
            }
        }

        /// <summary>One column beside the pie: labels one under another, the whole column centred on the plot's height.</summary>
        private void PlaceColumn(List<LabelElement> labels, Rectangle plotArea, int edge, bool rightSide)
        {
            List<Size> sizes = new List<Size>();
            int total = 0;
            foreach (LabelElement label in labels)
            {
                Size size = Size.Ceiling(RadGdiGraphicsMeasure.MeasureString(label.Text, label.Font));
                size.Width += label.Padding.Horizontal;
                size.Height += label.Padding.Vertical;
                sizes.Add(size);
                total += size.Height + this.DistanceToLabel;
            }
            int y = plotArea.Y + Math.Max(0, (plotArea.Height - total) / 2);
            for (int i = 0; i < labels.Count; i++)
            {
                int x = rightSide ? edge : edge - sizes[i].Width;
                labels[i].SmartRectangle = new Rectangle(x, y, sizes[i].Width, sizes[i].Height);
                y += sizes[i].Height + this.DistanceToLabel;
            }
        }
    }
}
