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
            List<LabelElement> right = new List<LabelElement>();
            List<LabelElement> left = new List<LabelElement>();
            foreach (LabelElement label in SmartLabelPlacer.GetLabels(series))
            {
                PieDataPoint point = label.DataPoint as PieDataPoint;
                if (point == null)
                {
                    continue;
                }
                double middle = (point.StartAngle + point.SweepAngle / 2) % 360;
                (middle > 90 && middle < 270 ? left : right).Add(label);
            }
            this.PlaceColumn(right, plotArea, true);
            this.PlaceColumn(left, plotArea, false);
        }

        private void PlaceColumn(List<LabelElement> labels, Rectangle plotArea, bool rightSide)
        {
            int y = plotArea.Y;
            if (labels.Count == 0)
            {
                return;
            }
            int total = 0;
            foreach (LabelElement label in labels)
            {
                total += Size.Ceiling(RadGdiGraphicsMeasure.MeasureString(label.Text, label.Font)).Height + this.DistanceToLabel;
            }
            y = plotArea.Y + Math.Max(0, (plotArea.Height - total) / 2);
            foreach (LabelElement label in labels)
            {
                Size size = Size.Ceiling(RadGdiGraphicsMeasure.MeasureString(label.Text, label.Font));
                size.Width += label.Padding.Horizontal;
                size.Height += label.Padding.Vertical;
                int x = rightSide ? plotArea.Right - size.Width : plotArea.X;
                label.SmartRectangle = new Rectangle(x, y, size.Width, size.Height);
                y += size.Height + this.DistanceToLabel;
            }
        }
    }
}
