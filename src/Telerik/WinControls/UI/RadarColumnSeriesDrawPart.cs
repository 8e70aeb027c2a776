/*
 * Paints radar column series as pie wedges around the series' layout center. DrawSeriesParts first
 * groups the categorical points of every RadarColumnSeries in the area by category, so columns of
 * several series share each category's angle. Each point of this series then gets a wedge whose
 * radius is its distance from the center and whose angle comes from its category's position and
 * its rank within the category.
 */
namespace Telerik.WinControls.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Telerik.Charting;
    using Telerik.WinControls.Primitives;
    using Telerik.WinControls.Paint;

    public class RadarColumnSeriesDrawPart : RadarPointSeriesDrawPart
    {
        public RadarColumnSeriesDrawPart(RadarColumnSeries series, IChartRenderer renderer) :
            base(series, renderer)
        {
        }

        public override void DrawSeriesParts()
        {
            PolarRenderer rend = (PolarRenderer)this.Renderer;
            Dictionary<object, List<DataPoint>> categories = new Dictionary<object, List<DataPoint>>();
            foreach (ChartSeries ser in rend.Area.Series)
            {
                RadarColumnSeries series = ser as RadarColumnSeries;
                if (series != null)
                {
                    // Each point of a radar column series is expected to be a
                    // CategoricalDataPoint; points keep series order inside each category list.
                    foreach (CategoricalDataPoint p in ser.DataPoints)
                    {
                        if (!categories.ContainsKey(p.Category))
                        {
                            categories[p.Category] = new List<DataPoint>();
                        }
                        categories[p.Category].Add(p);
                    }
                }
            }



            List<object> keys = new List<object>(categories.Keys);


            Telerik.WinControls.Paint.RadGdiGraphics graphics = new Telerik.WinControls.Paint.RadGdiGraphics(rend.Graphics);
            PointF[] positions = this.GetPointsPositionsArray();
            RadarColumnSeries columnSeries = this.Element as RadarColumnSeries;

            RadRect area = columnSeries.Model.LayoutSlot;
            Point center = new Point((int)(area.X + area.Width / 2), (int)(area.Y + area.Height / 2));

            float startAngle = 0;

            // Each category gets an equal share of the circle: four categories give 90 degrees
            // each.
            float categoryAngle = 360f / categories.Count;

            // positions[i] is taken as the position of Children[i], so both must follow the same
            // order.
            for (int i = 0; i < positions.Length; ++i)
            {
                RadarPointElement element = this.Element.Children[i] as RadarPointElement;
                CategoricalDataPoint p = element.DataPoint as CategoricalDataPoint;

                float sweepAngle = categoryAngle / categories[p.Category].Count;
                // Example: with four categories, a point ranked second of two in the category at
                // key index 1 gets a sweep of 45 and a start of 90 * 3 + 45 * 1 = 315.
                startAngle = categoryAngle * (keys.Count - keys.IndexOf(p.Category)) + sweepAngle * categories[p.Category].IndexOf(p);

                Point diff = new Point((int)positions[i].X, (int)positions[i].Y);
                int a = Math.Abs(center.X - diff.X);
                int b = Math.Abs(center.Y - diff.Y);
                // The radius is the center-to-point distance, truncated to whole pixels.
                int radius = (int)Math.Pow(a * a + b * b, 0.5);

                Rectangle rect = new Rectangle(center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                // Wedges with zero radius or with a value that isn't positive are not painted.
                if (!(rect.Width > 0 && rect.Height > 0) || !(p.Value > 0))
                {
                    startAngle -= sweepAngle;
                    continue;
                }
                path.AddPie(rect, startAngle, sweepAngle);
                FillPrimitiveImpl fill = new FillPrimitiveImpl(element, null);
                fill.PaintFill(graphics, path, rect);
                BorderPrimitiveImpl border = new BorderPrimitiveImpl(element, null);
                border.PaintBorder(graphics, null, path, rect);
            }
        }
    }
}
