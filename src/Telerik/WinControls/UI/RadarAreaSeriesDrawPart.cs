/*
 * Draws a radar area series as a filled region with an outline and markers. It reuses the closed
 * line path and the point positions from RadarLineSeriesDrawPart. The fill image is clipped to
 * that path.
 */
using Telerik.WinControls.Paint;
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.Primitives;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    public class RadarAreaSeriesDrawPart : RadarLineSeriesDrawPart
    {
        public RadarAreaSeriesDrawPart(RadarAreaSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        /// <summary>
        /// Fill and outline need at least two positions, but markers are drawn even for one point.
        /// </summary>
        public override void DrawSeriesParts()
        {
            PointF[] points = this.GetPointsPositionsArray();

            if (points.Length > 1)
            {
                this.DrawArea();
                this.DrawLine();
            }

            this.DrawPoints();
        }

        /// <summary>
        /// Paints the series image inside the line path only when the element is a RadarAreaSeries
        /// with a non-null Image.
        /// </summary>
        protected override void DrawAreaImage()
        {
            RadarAreaSeries radarSeries = this.Element as RadarAreaSeries;

            if (radarSeries != null && radarSeries.Image != null)
            {
                PolarRenderer renderer = (PolarRenderer)Renderer;
                Graphics g = renderer.Graphics;
                RadGdiGraphics radGraphics = new RadGdiGraphics(g);
    

                GraphicsPath clip = this.GetLinePath();
                // The image is laid out against the paint rectangle that the renderer computes
                // from the path points.
                RectangleF paintRectangle = renderer.GetPaintRectangle(clip.PathPoints);
                // The clip limits the image to the polygon or curve, so image areas outside the
                // outline are not painted.
                g.SetClip(clip);

                ImagePrimitiveImpl image = new ImagePrimitiveImpl(radarSeries);
                image.PaintImage(radGraphics, radarSeries.Image, paintRectangle, radarSeries.ImageLayout, radarSeries.ImageAlignment,
                    radarSeries.ImageOpacity, false);

                // The clip is cleared after painting so later drawing on the same Graphics is not
                // clipped to this series.
                g.ResetClip();
            }
        }
    }
}
