/*
 * Builds and runs the drawing of a CartesianArea as an ordered list of draw parts. The list holds,
 * in order: grid, annotations below series, series, annotations above series, axes, then series
 * labels. Initialize rebuilds this list from the area's current grid, series, annotations and axes
 * on every Draw, so later parts paint over earlier ones. HitTest walks the same list from the
 * front and returns the first point that a part reports. Before drawing, Draw may call View.Layout
 * again if a visible series has no valid arrange. GetAxisOffset and ContainWithinChartArea shift
 * an axis to the location of a value on another axis, clamped inside the area.
 */
using System.Collections.Generic;
using Telerik.Charting;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public class CartesianRenderer : ChartRenderer
    {
        private CartesianArea area;
        /// <summary>
        /// Filled only by Initialize; its order is both the paint order and the hit-test order.
        /// </summary>
        private List<IDrawPart> drawParts = new List<IDrawPart>();
        /// <summary>
        /// Counts the relayouts that Draw has triggered; it is reset to zero at the end of every
        /// Draw.
        /// </summary>
        int renderPass;

        public CartesianRenderer(CartesianArea area)
            : base(area)
        {
            this.area = area;
            // Building the parts in the constructor lets HitTest work before the first Draw.
            this.Initialize();
        }

        public CartesianArea Area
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
            // Cleared first so that each rebuild starts empty and no part is listed twice.
            this.drawParts.Clear();

            // order is relevant
            this.InitializeGrid();
            this.InitializeAnnotations(AnnotationDrawMode.BelowSeries);
            this.InitializeSeries();
            this.InitializeAnnotations(AnnotationDrawMode.AboveSeries);
            this.InitializeAxes();
            this.InitializeSeriesLabels();
        }

        protected virtual void InitializeGrid()
        {
            // No grid part is added when the area's grid is not a CartesianGrid.
            if (this.Area.Grid is CartesianGrid)
            {
                this.drawParts.Add(new CartesianGridDrawPart((CartesianGrid)this.Area.Grid, this));
            }
        }

        protected virtual void InitializeSeries()
        {
            // Walks the series backwards, so the last series is painted first and the first series
            // ends up on top.
            for (int i = this.Area.Series.Count - 1; i >= 0; i--)
            {
                // The checks run top to bottom and the first match wins, so a more specific series
                // type must stay above any type it derives from. A series that matches none gets
                // no draw part, though InitializeSeriesLabels still adds a label part for it.
                if (this.Area.Series[i] is AreaSeries)
                {
                    this.drawParts.Add(new AreaSeriesDrawPart((AreaSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is SteplineSeries)
                {
                    this.drawParts.Add(new SteplineDrawPart((SteplineSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is LineSeriesBase)
                {
                    if (this.Area.Series[i] is FastLineSeries)
                    {
                        this.drawParts.Add(new FastLineSeriesDrawPart((FastLineSeries)this.Area.Series[i], this));
                    }
                    else
                    {
                        // A series that implements IParentIndicator gets a part for its child
                        // indicator before its own part, so its own line paints over the child's.
                        if (this.Area.Series[i] is IParentIndicator)
                        {
                            this.drawParts.Add(new LineSeriesDrawPart(((IParentIndicator)this.Area.Series[i]).ChildIndicator, this));
                        }

                        this.drawParts.Add(new LineSeriesDrawPart((LineSeriesBase)this.Area.Series[i], this));
                    }
                }
                else if (this.Area.Series[i] is BarSeries)
                {
                    this.drawParts.Add(new BarSeriesDrawPart((BarSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is BezierSeries)
                {
                    this.drawParts.Add(new BezierSeriesDrawPart((BezierSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is ScatterAreaSeries)
                {
                    this.drawParts.Add(new ScatterAreaSeriesDrawPart((ScatterAreaSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is ScatterLineSeries)
                {
                    this.drawParts.Add(new ScatterLineSeriesDrawPart((ScatterLineSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is BubbleSeries)
                {
                    this.drawParts.Add(new BubbleSeriesDrawPart((BubbleSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is ScatterSeries)
                {
                    this.drawParts.Add(new ScatterSeriesDrawPart((ScatterSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is CandlestickSeries)
                {
                    this.drawParts.Add(new CandlestickSeriesDrawPart((CandlestickSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is OhlcSeries)
                {
                    this.drawParts.Add(new OhlcSeriesDrawPart((OhlcSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is HlcSeries)
                {
                    this.drawParts.Add(new HlcSeriesDrawPart((HlcSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is RangeSeries)
                {
                    this.drawParts.Add(new RangeSeriesDrawPart((RangeSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is RangeBarSeries)
                {
                    this.drawParts.Add(new RangeBarSeriesDrawPart((RangeBarSeries)this.Area.Series[i], this));
                }
                else if (this.Area.Series[i] is WaterfallSeries)
                {
                    this.drawParts.Add(new WaterfallSeriesDrawPart((WaterfallSeries)this.Area.Series[i], this));
                }
            }

        }

        protected virtual void InitializeAxes()
        {
            // Axes follow the collection's render enumerator, not its plain order.
            IEnumerator<Axis> axisEnumertor = this.Area.Axes.GetRenderEnumerator();
            while (axisEnumertor.MoveNext())
            {
                // Each axis gets three parts in this order: axis line, labels, title; the cast
                // requires every axis to be a CartesianAxis.
                this.drawParts.Add(new CartesianAxisDrawPart((CartesianAxis)axisEnumertor.Current, this));
                this.drawParts.Add(new AxisLabelDrawPart(axisEnumertor.Current, this));
                this.drawParts.Add(new AxisTitleDrawPart(axisEnumertor.Current, this));
            }
        }

        protected virtual void InitializeSeriesLabels()
        {
            for (int i = 0; i < this.Area.Series.Count; i++)
            {
                // Bar and OHLC series use bar-style label placement; every other series, including
                // one with no series draw part, uses point labels.
                if (this.Area.Series[i] is BarSeries || this.Area.Series[i] is OhlcSeries)
                {
                    this.drawParts.Add(new BarLabelElementDrawPart(this.Area.Series[i], this));
                }
                else
                {
                    this.drawParts.Add(new PointLabelElementDrawPart(this.Area.Series[i], this));
                }
            }
        }

        protected virtual void InitializeAnnotations(AnnotationDrawMode drawMode)
        {
            for (int i = 0; i < this.Area.Annotations.Count; i++)
            {
                // This method is called twice, once for each draw mode, and adds only the
                // annotations whose DrawMode matches. Annotations of any other type get no draw
                // part.
                if (this.Area.Annotations[i] is CartesianGridLineAnnotation && this.Area.Annotations[i].DrawMode == drawMode)
                {
                    this.drawParts.Add(new CartesianGridLineAnnotationDrawPart(this.Area.Annotations[i] as CartesianGridLineAnnotation, this));
                }
                else if (this.Area.Annotations[i] is CartesianMarkedZoneAnnotation && this.Area.Annotations[i].DrawMode == drawMode)
                {
                    this.drawParts.Add(new CartesianMarkedZoneAnnotationDrawPart(this.Area.Annotations[i] as CartesianMarkedZoneAnnotation, this));
                }
                else if (this.Area.Annotations[i] is CartesianPlotBandAnnotation && this.Area.Annotations[i].DrawMode == drawMode)
                {
                    this.drawParts.Add(new CartesianPlotBandAnnotationDrawPart(this.Area.Annotations[i] as CartesianPlotBandAnnotation, this));
                }
            }
        }

        public override void Draw(object context)
        {
            //This condition checks if all series are correctly positioned and if not calls View.Layout again.

            if (this.renderPass < 2 && this.Area.View.Owner.Control.Site == null)
            {
                // Runs only while fewer than two relayouts have been counted and the control has
                // no Site. On the first visible series whose model arrange is not valid, it lays
                // out again once and stops scanning.
                for (int j = 0; j < this.Area.Series.Count; j++)
                {
                    if (this.Area.Series[j].IsVisible && !this.Area.Series[j].Model.IsArrangeValid)
                    {
                        this.Area.View.Layout(false);
                        this.renderPass++;
                        break;
                    }
                }
            }

            base.Draw(context);
            // The parts are rebuilt after base.Draw on every call, so series, axes and annotations
            // added since the last draw are drawn.
            this.Initialize();

            for (int i = 0; i < this.drawParts.Count; i++)
            {
                this.drawParts[i].Draw();
            }

            // Resetting allows the next Draw to trigger a relayout again.
            this.renderPass = 0;
        }

        public virtual float OffsetX
        {
            get
            {
                // Adds the viewport origin and the plot origin to map plot coordinates into the
                // control.
                return (float)(this.Area.View.Viewport.X + this.Area.View.PlotOriginX);
            }
        }

        public virtual float OffsetY
        {
            get
            {
                return (float)(this.Area.View.Viewport.Y + this.Area.View.PlotOriginY);
            }
        }

        public override DataPoint HitTest(int x, int y)
        {
            // The first non-null hit wins, in list order; base.HitTest runs only when no part
            // reports a point.
            for (int i = 0; i < this.drawParts.Count; i++)
            {
                DataPoint hit = this.drawParts[i].HitTest(new Point(x, y));
                if (hit != null)
                {
                    return hit;
                }
            }

            return base.HitTest(x, y);
        }

        public virtual SizeF GetAxisOffset(CartesianAxis axis)
        {
            // An axis without both a start axis and a start value stays where layout put it.
            if (axis.StartPositionAxis == null || axis.StartPositionValue == null)
            {
                return SizeF.Empty;
            }

            CartesianAxis startAxis = axis.StartPositionAxis as CartesianAxis;
            if (startAxis == null)
            {
                return SizeF.Empty;
            }

            // The position on the other axis where this axis should sit, in that axis's
            // coordinates.
            double axisPosition = startAxis.GetLocationOfValue(axis.StartPositionValue);
            CartesianArea cartesianArea = (CartesianArea)axis.View.Area;
            // Vertical orientation with a First axis, or horizontal with a Second, means the axis
            // lies horizontally and can only move up or down; any other case moves it left or
            // right.
            if ((cartesianArea.Orientation == System.Windows.Forms.Orientation.Vertical
                && axis.AxisType == AxisType.First)
                || (cartesianArea.Orientation == System.Windows.Forms.Orientation.Horizontal
                && axis.AxisType == AxisType.Second))
            {
                // Example: the start value maps to y 150 and the axis slot begins at y 270, so the
                // suggested offset is -120, which moves the axis up by 120 before it is clamped.
                double suggestedTopOffset = axisPosition - axis.Model.LayoutSlot.Y;
                //check if the offset is valid
                suggestedTopOffset = this.ContainWithinChartArea(axis, suggestedTopOffset, true);
                return new SizeF(0, (float)(suggestedTopOffset));
            }
            else
            {
                double suggestedLeftOffset = axisPosition - axis.Model.LayoutSlot.X;
                //check if the offset is valid
                suggestedLeftOffset = this.ContainWithinChartArea(axis, suggestedLeftOffset, false);
                return new SizeF((float)suggestedLeftOffset, 0);
            }
        }

        protected virtual double ContainWithinChartArea(CartesianAxis axis, double suggestedOffset, bool isVertical)
        {
            // The name topOffset is used for both directions; the returned value is a shift along
            // whichever axis isVertical selects.
            double topOffset = suggestedOffset;

            if (isVertical)
            {
                if (axis.VerticalLocation == AxisVerticalLocation.Top)
                {
                    // Subtracting the height makes the axis's bottom edge, not its top, land on
                    // the position. Example: position 100, slot Y 0 and height 30 give 70, so the
                    // bottom edge ends at 100.
                    topOffset -= axis.Model.LayoutSlot.Height;
                    // A top axis may only move down, so negative offsets become 0.
                    if (topOffset < 0)
                    {
                        topOffset = 0;
                    }

                    // If the moved slot would end below the area's bottom, the offset is cut so
                    // the slot's bottom sits on the area's bottom.
                    if ((this.Area.View.Viewport.Y + axis.Model.LayoutSlot.Bottom + topOffset) > this.Area.AreaModel.LayoutSlot.Bottom)
                    {
                        topOffset = this.Area.AreaModel.LayoutSlot.Bottom - this.Area.View.Viewport.Y - axis.Model.LayoutSlot.Height;
                    }
                }
                else
                {
                    // A bottom axis may only move up, so positive offsets become 0, and the slot's
                    // top is then kept at or below the area's top.
                    if (topOffset > 0)
                    {
                        topOffset = 0;
                    }

                    if (this.Area.View.Viewport.Y + axis.Model.LayoutSlot.Y + topOffset < this.Area.AreaModel.LayoutSlot.Y)
                    {
                        topOffset = this.Area.AreaModel.LayoutSlot.Y - this.Area.View.Viewport.Y - axis.Model.LayoutSlot.Y;
                    }
                }
            }
            else
            {
                if (axis.HorizontalLocation == AxisHorizontalLocation.Left)
                {
                    // Mirrors the top-axis case: the width is subtracted so the right edge lands
                    // on the position, the axis may only move right, and it stops at the area's
                    // right edge.
                    topOffset -= axis.Model.LayoutSlot.Width;
                    if (topOffset < 0)
                    {
                        topOffset = 0;
                    }

                    if ((this.Area.View.Viewport.X + axis.Model.LayoutSlot.Right + topOffset) > this.Area.AreaModel.LayoutSlot.Right)
                    {
                        topOffset = this.Area.AreaModel.LayoutSlot.Right - this.Area.View.Viewport.X - axis.Model.LayoutSlot.Width;
                    }
                }
                else
                {
                    // A right axis may only move left, and its slot's left edge is kept at or
                    // right of the area's left edge.
                    if (topOffset > 0)
                    {
                        topOffset = 0;
                    }

                    if (this.Area.View.Viewport.X + axis.Model.LayoutSlot.X + topOffset < this.Area.AreaModel.LayoutSlot.X)
                    {
                        topOffset = this.Area.AreaModel.LayoutSlot.X - this.Area.View.Viewport.X - axis.Model.LayoutSlot.X;
                    }
                }
            }

            return topOffset;
        }

    }
}
