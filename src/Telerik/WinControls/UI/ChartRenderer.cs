namespace Telerik.WinControls.UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Telerik.WinControls.Paint;
    using Telerik.WinControls.Primitives;
    using Telerik.Charting;
    
    /// <summary>
    /// This class is used to draw a <see cref="ChartArea">ChartArea</see>
    /// and its <see cref="ChartElement">elements</see>.
    /// </summary>
    public class ChartRenderer : IChartRenderer
    {
        private object surface;
        private ChartArea area;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartRenderer"/> class.
        /// </summary>
        /// <param name="area">Chart area to be drawn</param>
        public ChartRenderer(ChartArea area)
        {
            this.area = area;
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected virtual void Initialize()
        {
            // Only the first SmartLabelsController in the view is used. The loop returns as soon
            // as it has placed the labels.
            SmartLabelsController controller = null;
            for (int i = 0; i < this.area.View.Controllers.Count; i++)
            {
                controller = this.area.View.Controllers[i] as SmartLabelsController;
                if (controller != null)
                {
                    // The plot area is the viewport grown by the view margins and truncated to
                    // ints. For example, viewport (10,10,200,100) with a margin of 5 on every side
                    // gives (5,5,210,110).
                    Rectangle plotArea = new Rectangle(
                        (int)(this.area.View.Viewport.X - this.area.View.Margin.Left),
                        (int)(this.area.View.Viewport.Y - this.area.View.Margin.Top),
                        (int)(this.area.View.Viewport.Width + this.area.View.Margin.Horizontal),
                        (int)(this.area.View.Viewport.Height + this.area.View.Margin.Vertical));
                    controller.CalculateLabelsPositions(this.area.View.Series, plotArea);
                    return;
                }
            }
        }

        /// <summary>
        /// Draws data-bound visuals on a specified surface.
        /// </summary>
        /// <param name="context">Target surface where visuals will be rendered.</param>
        public virtual void Draw(object context)
        {
            // A null context keeps the previous surface, so Draw(null) repaints onto the last one.
            if (context != null)
            {
                this.surface = context;
            }
        }

        /// <summary>
        /// Gets or sets the surface on which to draw.
        /// </summary>
        public object Surface
        {
            get
            {
                return this.surface;
            }
            internal set
            {
                this.surface = value;
            }
        }

        /// <summary>
        /// Gets the graphics device used for drawing.
        /// </summary>
        public Graphics Graphics
        {
            get
            {
                // This is null whenever the surface is not a GDI+ Graphics.
                return this.Surface as Graphics;
            }
        }
        
        /// <summary>
        /// Measures the size of the text using the specified context.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="context">The context.</param>
        public virtual RadSize MeasureText(string text, object context)
        {
            SizeF size = Size.Empty;
            // Measuring uses a screen graphics, so it works before any paint surface exists. The
            // context must be a Font, or the cast throws.
            Graphics graphics = Graphics.FromHwnd(IntPtr.Zero);
            try
            {
                size = graphics.MeasureString(text, (Font)context);
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
            return new RadSize(size.Width, size.Height);
        }
        
        /// <summary>
        /// The algorithm for measurement of the rotated labels is as follows:
        ///        - measure the dimensions of the label.
        ///        - calculating the length of the label when rotated (it will be the new height)
        /// </summary>
        public virtual RadSize MeasureRotatedLabels(string text, object context, double rotationAngle)
        {
            RadSize size = this.MeasureText(text, context);
            // The result starts at half the text height. The angle is reduced modulo 180, and
            // angles of zero or below (for example -30) add nothing more.
            double height = size.Height / 2;
            rotationAngle = rotationAngle % 180;
            if (rotationAngle > 0)
            {
                double angleInRadians = rotationAngle * Math.PI / 180;

                if (rotationAngle > 90)
                {
                    // Above 90 degrees the projection mirrors. The same label at 120 degrees gives
                    // 10 + sin60·60 + sin30·20 ≈ 72.0. The width is returned unrotated.
                    height += Math.Sin(Math.PI - angleInRadians) * size.Width + Math.Sin(angleInRadians - Math.PI / 2) * size.Height;
                }
                else
                {
                    // For 0 to 90 degrees the text height and width are projected. For a 60 by 20
                    // label at 30 degrees: 10 + cos30·20 + sin30·60 ≈ 57.3.
                    height += Math.Cos(angleInRadians) * size.Height + Math.Sin(angleInRadians) * size.Width;
                }
            }
            return new RadSize(size.Width, height);
        }

        /// <summary>
        /// Invalidates the renderer and causes a visual refresh.
        /// </summary>
        /// <param name="model">The model.</param>
        public virtual void Invalidate(object model)
        {
        }

        /// <summary>
        /// Gets the distance between two points.
        /// </summary>
        /// <param name="start">The start.</param>
        /// <param name="end">The end.</param>
        public float GetDistanceBetweenPoints(PointF start, PointF end)
        {
            // This is the Euclidean distance; (0,0) to (3,4) gives 5.
            return (float)Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2));
        }
        
        /// <summary>
        /// Performs a hit test.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        public virtual DataPoint HitTest(int x, int y)
        {
            return null;
        }

        /// <summary>
        /// Converts a telerik <see cref="RadRect" /> to a <see cref="RectangleF" />
        /// </summary>
        /// <param name="rect">The telerik rectangle</param>
        public static RectangleF ToRectangleF(RadRect rect)
        {
            return new RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
        }

        /// <summary>
        /// Converts a telerik <see cref="RadRect" /> to a <see cref="System.Drawing.Rectangle" />
        /// </summary>
        /// <param name="rect">The telerik rectangle</param>
        public static Rectangle ToRectangle(RadRect rect)
        {
            // Each value is rounded away from zero on its own (2.5 → 3, not 2). So X 0.5 with
            // Width 0.5 becomes X 1, Width 1, a right edge of 2 instead of 1.
            return new Rectangle(
                (int)(Math.Round(rect.X, MidpointRounding.AwayFromZero)),
                (int)(Math.Round(rect.Y, MidpointRounding.AwayFromZero)),
                (int)(Math.Round(rect.Width, MidpointRounding.AwayFromZero)),
                (int)(Math.Round(rect.Height, MidpointRounding.AwayFromZero)));
        }

        /// <summary>
        /// Converts a telerik <see cref="RadSize" /> to a <see cref="SizeF" />
        /// </summary>
        /// <param name="size">The size</param>
        public static SizeF ToSizeF(RadSize size)
        {
            return new SizeF((float)size.Width, (float)size.Height);
        }


        /// <summary>
        /// Converts a telerik <see cref="RadSize" /> to a <see cref="Size" />
        /// </summary>
        /// <param name="size">The size</param>
        public static Size ToSize(RadSize size)
        {
            return new Size((int)(Math.Round(size.Width, MidpointRounding.AwayFromZero)), (int)(Math.Round(size.Height, MidpointRounding.AwayFromZero)));
        }

        /// <summary>
        /// Converts a telerik <see cref="RadPoint" /> to a <see cref="Point" />
        /// </summary>
        /// <param name="point">The telerik point</param>
        public static Point ToPoint(RadPoint point)
        {
            return new Point((int)(Math.Round(point.X, MidpointRounding.AwayFromZero)), (int)(Math.Round(point.Y, MidpointRounding.AwayFromZero)));
        }

        /// <summary>
        /// Converts a telerik <see cref="RadPoint" /> to a <see cref="PointF" />
        /// </summary>
        /// <param name="point">The telerik point</param>
        public static PointF ToPointF(RadPoint point)
        {
            return new PointF((float)point.X, (float)point.Y);
        }
    }
}
