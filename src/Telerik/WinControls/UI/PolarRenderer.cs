/*
 * Builds the ordered list of draw parts for a polar chart area and hands painting and hit testing
 * to that list. Initialize rebuilds the list in paint order: grid, annotations below the series,
 * each series followed by its labels, annotations above the series, and then axes. Draw may re-run
 * the area's layout first, rebuilds the list, calls the base renderer and then draws every part in
 * list order. HitTest asks the parts in the same order and returns the first data point any part
 * reports.
 */
using System.Collections.Generic;

using Telerik.Charting;
using System.Drawing.Drawing2D;
using System.Drawing;

using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class PolarRenderer : ChartRenderer
    {
        private PolarArea area;
        /// <summary>
        /// Counts layout passes started by Draw. It gates the layout check and is reset to 0 at the
        /// end of each Draw.
        /// </summary>
        private int renderPass;
        /// <summary>
        /// The order of this list is the paint order: a part later in the list is drawn over
        /// earlier ones.
        /// </summary>
        private List<IDrawPart> drawParts = new List<IDrawPart>();

        public PolarRenderer(PolarArea area)
            :base(area)
        { 
            this.area = area;
            // Building the parts in the constructor lets HitTest work before the first Draw.
            this.Initialize();
        }

        public PolarArea View
        {
            get
            {
                return this.Area;
            }
        }

        public PolarArea Area
        {
            get
            {
                return this.area;
            }
        }

        protected List<IDrawPart> DrawParts
        {
            get
            {
                return this.drawParts;
            }
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Clearing first keeps repeated Initialize calls, which happen on every Draw, from
            // adding the same parts again.
            this.drawParts.Clear();
            
            this.InitializeGrid();
            this.InitializeAnnotations(AnnotationDrawMode.BelowSeries);
            this.InitializeSeries();
            this.InitializeAnnotations(AnnotationDrawMode.AboveSeries);
            this.InitializeAxes();
        }

        private void InitializeGrid()
        {
            // Only a PolarGrid gets a grid part; for any other grid type no grid is drawn.
            if (this.Area.Grid is PolarGrid)
            {
                this.drawParts.Add(new PolarGridDrawPart((PolarGrid)this.Area.Grid, this));
            }
        }

        private void InitializeSeries()
        {
            // Series are walked from last to first, so the first series in the collection is
            // painted last, on top. The first type that matches decides the draw part.
            for (int i = this.Area.Series.Count - 1; i >= 0; --i)
            {
                if (this.Area.Series[i] is PolarAreaSeries)
                { 
                    this.drawParts.Add(new PolarAreaSeriesDrawPart((PolarAreaSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is PolarLineSeries)
                {
                    this.drawParts.Add(new PolarLineSeriesDrawPart((PolarLineSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is PolarPointSeries)
                {
                    this.drawParts.Add(new PolarPointSeriesDrawPart((PolarPointSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is RadarAreaSeries)
                {
                    this.drawParts.Add(new RadarAreaSeriesDrawPart((RadarAreaSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is RadarLineSeries)
                {
                    this.drawParts.Add(new RadarLineSeriesDrawPart((RadarLineSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is RadarColumnSeries)
                {
                    this.drawParts.Add(new RadarColumnSeriesDrawPart((RadarColumnSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is RadarPointSeries)
                {
                    this.drawParts.Add(new RadarPointSeriesDrawPart((RadarPointSeries)this.Area.Series[i], this));
                }

                // A label part is added for every series, including one that matches none of the
                // types above. Each series' labels are painted above that series but below series
                // painted after it. The cast needs every series to be a PolarSeries.
                this.drawParts.Add(new PolarLabelElementDrawPart((PolarSeries)this.Area.Series[i], this));
            }
        }

        private void InitializeAxes()
        {
            // Holds the index of the most recently added PolarAxisDrawPart, or -1 while none has
            // been added.
            int axisIndex = -1;
            IEnumerator<Axis> axisEnumerator = this.Area.Axes.GetRenderEnumerator();
            while (axisEnumerator.MoveNext())
            {
                if (axisEnumerator.Current is PolarAxis)
                {
                    this.drawParts.Add(new PolarAxisDrawPart((PolarAxis)axisEnumerator.Current, this));
                    axisIndex = this.drawParts.Count - 1;
                    this.drawParts.Add(new AxisLabelDrawPart(axisEnumerator.Current, this));
                    this.drawParts.Add(new AxisTitleDrawPart(axisEnumerator.Current, this));
                }
                if(axisEnumerator.Current is RadialAxis)
                {
                    // A radial axis found after a polar axis has its line and labels inserted just
                    // before that polar axis part, so they are painted beneath it. For example,
                    // [.., P, PL, PT] with P at index k becomes [.., R, RL, P, PL, PT].
                    if (axisIndex > -1)
                    {
                        this.drawParts.Insert(axisIndex, new RadialAxisDrawPart((RadialAxis)axisEnumerator.Current, this));
                        this.drawParts.Insert(axisIndex + 1, new AxisLabelDrawPart(axisEnumerator.Current, this));
                    }
                    else
                    {
                        this.drawParts.Add(new RadialAxisDrawPart((RadialAxis)axisEnumerator.Current, this));
                        this.drawParts.Add(new AxisLabelDrawPart(axisEnumerator.Current, this));
                    }
                }
            }
        }

        private void InitializeAnnotations(AnnotationDrawMode drawMode)
        {
            // This runs once for each draw mode, so each annotation of the five handled types
            // lands in exactly one of the two passes.
            for (int i = 0; i < this.Area.Annotations.Count; i++)
            {
                if (this.Area.Annotations[i] is PolarAxisGridLineAnnotation && this.Area.Annotations[i].DrawMode == drawMode)
                {
                    this.drawParts.Add(new PolarAxisGridLineAnnotationDrawPart(this.Area.Annotations[i] as PolarAxisGridLineAnnotation, this));
                }
                else if (this.Area.Annotations[i] is PolarAxisPlotBandAnnotation && this.Area.Annotations[i].DrawMode == drawMode)
                {
                    this.drawParts.Add(new PolarAxisPlotBandAnnotationDrawPart(this.Area.Annotations[i] as PolarAxisPlotBandAnnotation, this));
                }
                else if (this.Area.Annotations[i] is RadialAxisGridLineAnnotation && this.Area.Annotations[i].DrawMode == drawMode)
                {
                    this.drawParts.Add(new RadialAxisGridLineAnnotationDrawPart(this.Area.Annotations[i] as RadialAxisGridLineAnnotation, this));
                }
                else if (this.Area.Annotations[i] is RadialAxisPlotBandAnnotation && this.Area.Annotations[i].DrawMode == drawMode)
                {
                    this.drawParts.Add(new RadialAxisPlotBandAnnotationDrawPart(this.Area.Annotations[i] as RadialAxisPlotBandAnnotation, this));
                }
                else if (this.Area.Annotations[i] is PolarMarkedZoneAnnotation && this.Area.Annotations[i].DrawMode == drawMode)
                {
                    this.drawParts.Add(new PolarMarkedZoneAnnotationDrawPart(this.Area.Annotations[i] as PolarMarkedZoneAnnotation, this));
                }
            }
        }

        public override void Draw(object context)
        {
            // When the control has no Site and fewer than two passes have been counted, one
            // visible series with an invalid arrange is enough to re-run the area's layout once.
            // The counter goes back to 0 at the end of Draw.
            if (this.renderPass < 2 && this.Area.View.Owner.Control.Site == null)
            {
                for (int i = 0; i < this.Area.Series.Count; i++)
                {
                    if(this.Area.Series[i].IsVisible && !this.Area.Series[i].Model.IsArrangeValid)
                    {
                        this.Area.View.Layout(false);
                        this.renderPass++;
                        break;
                    }
                }
            }

            // Rebuilding after any layout means the parts match the current series, axes and
            // annotations.
            this.Initialize();
            base.Draw(context);
            for (int i = 0; i < this.drawParts.Count; i++)
            {
                this.drawParts[i].Draw();
            }
            this.renderPass = 0;
        }

        /// <summary>
        /// Returns the axis-aligned bounding box of the points. For example, (1, 5) and (4, 2) give
        /// x 1, y 2, width 3 and height 3. With no points, the origin stays at float.MaxValue and
        /// the size becomes negative infinity.
        /// </summary>
        public virtual RectangleF GetPaintRectangle(PointF[] points)
        {
            float x = float.MaxValue;
            float y = float.MaxValue;
            float right = float.MinValue;
            float bottom = float.MinValue;
            for (int i = 0; i < points.Length; i++)
            {
                if (x > points[i].X)
                {
                    x = points[i].X;
                }
                if (y > points[i].Y)
                {
                    y = points[i].Y;
                }
                if (right < points[i].X)
                {
                    right = points[i].X;
                }
                if (bottom < points[i].Y)
                {
                    bottom = points[i].Y;
                }
            }
            return new RectangleF(x, y, right - x, bottom - y);
        }

        public override DataPoint HitTest(int x, int y)
        {
            // The first part that returns a point wins, in paint order. The base renderer is asked
            // only when no part reports a hit.
            for (int i = 0; i < this.DrawParts.Count; i++)
            {
                DataPoint point = this.DrawParts[i].HitTest(new Point(x, y));
                if (point != null)
                {
                    return point;
                }
            }

            return base.HitTest(x, y);
        }
    }
}
