namespace Telerik.WinControls.UI
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Telerik.WinControls.Paint;
    using Telerik.WinControls.Primitives;
    using Telerik.Charting;

    /// <summary>
    /// This class is used to draw a <see cref="FunnelArea">FunnelArea</see>
    /// and its <see cref="ChartElement">elements</see>.
    /// </summary>
    public class FunnelRenderer : ChartRenderer
    {
        private FunnelArea area;
        private int renderPass;
        private List<IDrawPart> drawParts = new List<IDrawPart>();
        /// <summary>
        /// Initializes a new instance of the FunnelRenderer class.
        /// </summary>
        /// <param name="area">Chart area to be drawn</param>
        public FunnelRenderer(FunnelArea area)
            : base(area)
        {
            this.area = area;
            // Initialize is virtual and runs from the constructor, so the area field must be
            // assigned first.
            this.Initialize();
        }

        /// <summary>
        /// Gets the associated FunnelArea instance.
        /// </summary>
        public FunnelArea Area
        {
            get
            {
                return this.area;
            }
        }

        /// <summary>
        /// Gets the draw parts for the renderer.
        /// </summary>
        protected List<IDrawPart> DrawParts
        {
            get
            {
                return drawParts;
            }
        }

        /// <summary>
        /// Performs a hit test on element's visuals.
        /// </summary>
        public override DataPoint HitTest(int x, int y)
        {
            // Draw parts are asked in list order; the first non-null point wins.
            for (int i = 0; i < this.drawParts.Count; i++)
            {
                DataPoint point = this.drawParts[i].HitTest(new Point(x, y));
                if (point != null)
                {
                    return point;
                }
            }

            return base.HitTest(x, y);
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // Initialize runs on every Draw, so the list is cleared to stop parts from piling up.
            this.drawParts.Clear();

            for (int i = 0; i < this.Area.Series.Count; i++)
            {
                if (this.Area.Series[i] is FunnelSeries)
                {
                    this.drawParts.Add(new FunnelSeriesDrawPart((FunnelSeries)this.Area.Series[i], this));
                }

                // A label part is added for every funnel series, after that series' segments. A later
                // series' segments can therefore cover earlier labels.
                if (this.Area.Series[i] is FunnelSeries)
                {
                    this.drawParts.Add(new FunnelLabelElementDrawPart((FunnelSeries)this.Area.Series[i], this));
                }
            }
        }

        /// <summary>
        /// Draws data-bound visuals on a specified surface.
        /// </summary>
        /// <param name="context">Target surface where visuals will be rendered.</param>
        public override void Draw(object context)
        {
            // A visible series with an invalid arrange forces one re-layout, except in the
            // designer (Site set). renderPass is reset at the end of every Draw, so the cap of
            // three only limits calls that reach here again before that reset.
            if (this.renderPass < 3)
            {
                for (int i = 0; i < this.Area.Series.Count; i++)
                {
                    if (this.Area.Series[i].IsVisible && !this.Area.Series[i].Model.IsArrangeValid && this.Area.View.Owner.Control.Site == null)
                    {
                        this.Area.View.Layout(false);
                        this.renderPass++;
                        break;
                    }
                }
            }

            // Draw parts are rebuilt after any layout so they, and the smart label positions,
            // reflect the new arrangement.
            this.Initialize();
            base.Draw(context);
            
            for (int i = 0; i < this.drawParts.Count; i++)
            {
                this.drawParts[i].Draw();
            }
            this.renderPass = 0;
        }
    }
}
