/*
 * Paints each funnel segment of a series and finds which segment lies under a point. Drawing and
 * hit testing both walk the series element's children in order, using each data point's Path as
 * the segment shape and its LayoutSlot as the bounding rectangle. Each segment is painted in a
 * fixed order so later layers sit on top: an optional background shape clipped to the path, then
 * the fill, then the border, then an optional image clipped to the path.
 */
namespace Telerik.WinControls.UI
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Telerik.WinControls.Paint;
    using Telerik.WinControls.Primitives;
    using Telerik.Charting;

    /// <summary>
    /// Draws the segments of a <see cref="FunnelSeries"/>.
    /// </summary>
    public class FunnelSeriesDrawPart : ChartSeriesDrawPart
    {
        /// <summary>
        /// Starts empty in the constructor and is exposed through PointPaths; drawing and hit
        /// testing here read each data point's own Path instead.
        /// </summary>
        private Dictionary<FunnelDataPoint, GraphicsPath> pointPaths;

        /// <summary>
        /// Initializes a new instance of the <see cref="FunnelSeriesDrawPart"/> class.
        /// </summary>
        /// <param name="series">The series.</param>
        /// <param name="renderer">The renderer.</param>
        public FunnelSeriesDrawPart(FunnelSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
            this.pointPaths = new Dictionary<FunnelDataPoint, System.Drawing.Drawing2D.GraphicsPath>();
        }

        /// <summary>
        /// Draws the series parts.
        /// </summary>
        public override void DrawSeriesParts()
        {
            Graphics graphics = this.Renderer.Surface as Graphics;
            RadGdiGraphics radGdiGraphics = new RadGdiGraphics(graphics);

            // The foreach casts every child to FunnelPointElement, so a child of any other type
            // throws an InvalidCastException.
            foreach (FunnelPointElement element in this.Element.Children)
            {
                FunnelDataPoint dataPoint = element.DataPoint as FunnelDataPoint;
                RectangleF rect = ChartRenderer.ToRectangleF(dataPoint.LayoutSlot);
                GraphicsPath path = dataPoint.Path;
                
                if (element.BackgroundShape != null)
                {
                    // Clipping to the segment path keeps the rectangular background shape inside
                    // the funnel segment; ResetClip afterwards lets the fill and border draw
                    // unclipped.
                    graphics.SetClip(path);
                    element.BackgroundShape.Paint(graphics, rect);
                    graphics.ResetClip();
                }

                FillPrimitiveImpl fillPrimitive = new FillPrimitiveImpl(element, null);
                fillPrimitive.PaintFill(radGdiGraphics, path, rect);

                BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(element, null);
                borderPrimitive.PaintBorder(radGdiGraphics, null, path, rect);

                if (element.Image != null)
                {
                    graphics.SetClip(path);
                    ImagePrimitiveImpl image = new ImagePrimitiveImpl(element);
                    image.PaintImage(radGdiGraphics, element.Image, rect,
                        element.ImageLayout, element.ImageAlignment, element.ImageOpacity, false);
                    graphics.ResetClip();
                }
            }
        }

        /// <summary>
        /// Gets the point paths.
        /// </summary>
        /// <value>The point paths.</value>
        public Dictionary<FunnelDataPoint, GraphicsPath> PointPaths
        {
            get { return pointPaths; }
        }

        /// <summary>
        /// Hits the test.
        /// </summary>
        /// <param name="location">The location.</param>
        public override DataPoint HitTest(Point location)
        {
            foreach (FunnelPointElement element in this.Element.Children)
            {
                FunnelDataPoint dataPoint = element.DataPoint as FunnelDataPoint;
                // The first child whose path contains the location wins, so earlier children take
                // precedence where paths overlap; with no match the base hit test decides.
                if (dataPoint.Path.IsVisible(location))
                {
                    return element.DataPoint;
                }
            }

            return base.HitTest(location);
        }
    }
}
