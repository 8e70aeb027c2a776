// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.Charting;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>Draws the angle axis of a polar area: the circle round the plot and a tick at each angle.</summary>
    public class RadialAxisDrawPart : AxisDrawPart
    {
        public RadialAxisDrawPart(RadialAxis axis, IChartRenderer renderer)
            : base(axis, renderer)
        {
        }

        protected override RectangleF GetClipRect()
        {
            RectangleF rect = this.Element.Model.chartArea.plotArea.layoutSlot.ToRectangleF();
            rect.Inflate(this.Element.TickLength + 2, this.Element.TickLength + 2);
            return rect;
        }

        protected override void DrawAxis()
        {
            RectangleF plot = this.Element.Model.chartArea.plotArea.layoutSlot.ToRectangleF();
            RadGdiGraphics graphics = new RadGdiGraphics(this.Renderer.Surface as Graphics);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(plot);
                new BorderPrimitiveImpl(this.Element, null).PaintBorder(graphics, null, path, plot);
            }
        }

        protected override void DrawTicks()
        {
            RadRect plot = this.Element.Model.chartArea.plotArea.layoutSlot;
            RadPoint center = plot.Center;
            double radius = plot.Width / 2;
            Graphics g = this.Renderer.Surface as Graphics;
            using (Pen pen = new Pen(this.Element.BorderColor, this.Element.TickWidth))
            {
                foreach (AxisTickModel tick in this.Element.Model.Ticks)
                {
                    RadPoint from = tick.LayoutSlot.Location;
                    double angle = System.Math.Atan2(from.Y - center.Y, from.X - center.X) * RadMath.RadToDegFactor;
                    RadPoint to = RadMath.GetArcPoint(angle, center, radius + this.Element.TickLength);
                    g.DrawLine(pen, (float)from.X, (float)from.Y, (float)to.X, (float)to.Y);
                }
            }
        }
    }
}
