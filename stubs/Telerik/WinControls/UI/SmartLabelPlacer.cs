// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Puts the labels of series where they overlap no label placed before them: each label tries its candidate rectangles in turn.</summary>
    internal class SmartLabelPlacer
    {
        private readonly List<Rectangle> placed = new List<Rectangle>();
        private readonly Rectangle plotArea;

        public SmartLabelPlacer(Rectangle plotArea)
        {
            this.plotArea = plotArea;
        }

        public static IEnumerable<LabelElement> GetLabels(ChartSeriesCollection series)
        {
            foreach (ChartSeries item in series)
            {
                if (!item.ShowLabels || !item.IsVisible)
                {
                    continue;
                }
                foreach (UIChartElement child in item.Children)
                {
                    DataPointElement point = child as DataPointElement;
                    if (point == null)
                    {
                        continue;
                    }
                    foreach (UIChartElement labelChild in point.Children)
                    {
                        LabelElement label = labelChild as LabelElement;
                        if (label != null && !string.IsNullOrEmpty(label.Text))
                        {
                            yield return label;
                        }
                    }
                }
            }
        }

        /// <summary>The first candidate inside the plot area that overlaps nothing placed, else the first candidate.</summary>
        public Rectangle Place(IList<Rectangle> candidates)
        {
            Rectangle chosen = candidates[0];
            foreach (Rectangle candidate in candidates)
            {
                if (this.plotArea.Contains(candidate) && !this.Overlaps(candidate))
                {
                    chosen = candidate;
                    break;
                }
            }
            this.placed.Add(chosen);
            return chosen;
        }

        public bool Overlaps(Rectangle rect)
        {
            foreach (Rectangle other in this.placed)
            {
                if (other.IntersectsWith(rect))
                {
                    return true;
                }
            }
            return false;
        }

        public void Add(Rectangle rect)
        {
            this.placed.Add(rect);
        }

        /// <summary>Rectangles of a label's size round a point, at the given directions (degrees, 0 to the right, clockwise).</summary>
        public static List<Rectangle> Around(RadPoint point, Size size, int distance, params double[] angles)
        {
            List<Rectangle> result = new List<Rectangle>();
            foreach (double angle in angles)
            {
                RadPoint anchor = RadMath.GetArcPoint(angle, point, distance + size.Height / 2);
                result.Add(new Rectangle((int)(anchor.X - size.Width / 2.0), (int)(anchor.Y - size.Height / 2.0), size.Width, size.Height));
            }
            return result;
        }
    }
}
