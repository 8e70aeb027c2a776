/*
 * Lets the user place and drag straight indicator lines across a Cartesian chart, and reads the
 * value a line series has where an indicator crosses it. Indicators live in a collection:
 * mouse-down hit-tests them, mouse-move moves the grabbed one and raises StillIndicatorMoving, and
 * mouse-up raises StillIndicatorMoved and releases it. OnDraw and OnMouseMove both return one
 * shared ViewResult that wraps the nested view, and its ShouldInvalidate flag decides whether the
 * chart repaints. Indicator points are stored relative to the plot origin, so input handling
 * subtracts PlotOriginX/Y and rendering adds them back. Areas that are not Cartesian are ignored
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Charting;
#pragma warning disable CSE0003 // Use expression-bodied members
#pragma warning disable CSE0017 // Use object initializers
namespace Telerik.WinControls.UI
{
    public class ChartStillIndicatorsController : ChartViewController
    {
        /// <summary>
        /// Shared by OnDraw and OnMouseMove. IsDirtyHost is set once in the constructor, while
        /// ShouldInvalidate is set again on each event.
        /// </summary>
        protected ViewResult result;
        /// <summary>
        /// Set by OnMouseDown when a hit band is struck and cleared by OnMouseUp. While it is
        /// non-null, mouse moves drag it and stop later controllers from processing the event.
        /// </summary>
        protected ChartStillIndicator draggedIndicator;

        private ChartStillIndicatorCollection indicators;
        /// <summary>
        /// Extra pixels added on each side of an indicator's pen width when hit-testing. With the
        /// default 3 and a width of 2, the grab band is 2 + 2*3 = 8 pixels wide.
        /// </summary>
        private float additionalHitTestArea = 3;

        #region Indicators event handlers

        /// <summary>
        /// Backing delegates for the two events below, changed only through compare-exchange loops.
        /// </summary>
        private StillIndicatorEventHandler stillIndicatorMovingHandler;
        private StillIndicatorEventHandler stillIndicatorMovedHandler;

        #endregion

        public ChartStillIndicatorsController()
            : base()
        {
            result = new ViewResult(new StillIndicatorsView(this));
            result.IsDirtyHost = true;
            indicators = new ChartStillIndicatorCollection();
        }

        public ChartStillIndicatorCollection Indicators
        {
            get
            {
                return indicators;
            }
        }

        public float AdditionalHitTestArea
        {
            get
            {
                return additionalHitTestArea;
            }
            set
            {
                additionalHitTestArea = value;
            }
        }

        /// <summary>
        /// Returns null when the area is not Cartesian. With vertical orientation the indicator is
        /// drawn as a vertical line and read by its X; otherwise it is horizontal and read by its
        /// Y.
        /// </summary>
        public double? GetIndicatorValue(ChartStillIndicator indicator, LineSeriesBase series)
        {
            CartesianArea area = this.Area as CartesianArea;
            if (area == null) return null;
            if (area.Orientation == Orientation.Vertical)
                return this.GetVerticalIndicatorValue(indicator, series);
            else
                return this.GetHorizontalIndicatorValue(indicator, series);
        }

        /// <summary>
        /// Finds the two consecutive data points whose layout slots straddle the indicator's Y
        /// (offset by 40). It intersects the segment between them with the horizontal indicator
        /// line and interpolates a value from the crossing's X.
        /// </summary>
        private double? GetHorizontalIndicatorValue(ChartStillIndicator indicator, LineSeriesBase series)
        {
            CategoricalDataPoint dp1 = null, dp2 = null;
            // Points are walked in series order. dp1 keeps updating while points are still on the
            // near side, and the first point past the threshold becomes dp2 and ends the loop. If
            // the first point is already past, or no point is, one of them stays null and the
            // method returns null.
            foreach (CategoricalDataPoint dp in series.DataPoints)
            {
                if (dp.LayoutSlot.Y + 40d > indicator.Point.Y)
                {
                    dp1 = dp;
                }
                else
                {
                    dp2 = dp;
                    break;
                }
            }

            // Null is also returned when either neighbour is an empty point, so callers must
            // handle gaps in the series.
            if (dp1 == null || dp2 == null || (dp1.CheckIsEmpty() || dp2.CheckIsEmpty())) return null;
            // The segment line is segmentA*x + segmentB*y = segmentC, and the indicator line is
            // 0*x + 11*y = 11*(Y - 40). Cramer's rule gives crossX, the x where they meet. The
            // factor 11 cancels, so any nonzero value gives the same result.
            double segmentA = dp2.layoutSlot.Y - dp1.layoutSlot.Y;
            double segmentB = dp1.layoutSlot.X - dp2.layoutSlot.X;
            double segmentC = segmentA * dp1.layoutSlot.X + segmentB * dp1.layoutSlot.Y;
            double lineA = 0;
            double lineB = 11;
            double lineC = lineB * (indicator.Point.Y - 40f);
            double determinant = segmentA * lineB - lineA * segmentB;
            // determinant is zero when both points share a Y. Such a segment cannot meet the
            // horizontal indicator line once, so this throws instead of returning null.
            if (determinant == 0)
                throw new ArgumentException("Lines are parallel");
            double crossX = (lineB * segmentC - segmentB * lineC) / determinant;
            double minValue = Math.Min(dp1.Value.Value, dp2.Value.Value);
            double maxValue = Math.Max(dp1.Value.Value, dp2.Value.Value);
            double minX = Math.Min(dp1.LayoutSlot.X, dp2.LayoutSlot.X);
            double maxX = Math.Max(dp1.LayoutSlot.X, dp2.LayoutSlot.X);
            // The crossing's X is mapped linearly onto the value range, with maxValue at maxX and
            // minValue at minX. Example: X 0 and 100 with values 10 and 20, and crossX 25, give 20
            // - 10*75/100 = 12.5. A zero xSpan yields maxValue.
            double valueSpan = maxValue - minValue;
            double distanceFromMax = maxX - crossX;
            double xSpan = maxX - minX;
            double value = xSpan == 0 ? maxValue : maxValue - valueSpan * distanceFromMax / xSpan;
            return new double?(value);
        }

        /// <summary>
        /// Mirrors the horizontal case for a vertical indicator. Points are split by their X
        /// against the indicator's X (offset by 40), and the segment is crossed with the vertical
        /// line x = X - 40.
        /// </summary>
        private double? GetVerticalIndicatorValue(ChartStillIndicator indicator, LineSeriesBase series)
        {
            CategoricalDataPoint dp1 = null, dp2 = null;
            // dp1 is the last point left of the threshold and dp2 the first point at or right of
            // it. If either is null, the method returns null below.
            foreach (CategoricalDataPoint dp in series.DataPoints)
            {
                if (dp.LayoutSlot.X + 40d < indicator.Point.X)
                {
                    dp1 = dp;
                }
                else
                {
                    dp2 = dp;
                    break;
                }
            }

            if (dp1 == null || dp2 == null || (dp1.CheckIsEmpty() || dp2.CheckIsEmpty())) return null;
            // The indicator line here is 11*x + 0*y = 11*(X - 40), and crossY is the y where the
            // segment crosses it. determinant is zero when both points share an X.
            double segmentA = dp2.layoutSlot.Y - dp1.layoutSlot.Y;
            double segmentB = dp1.layoutSlot.X - dp2.layoutSlot.X;
            double segmentC = segmentA * dp1.layoutSlot.X + segmentB * dp1.layoutSlot.Y;
            double lineA = 11;
            double lineB = 0;
            double lineC = lineA * (indicator.Point.X - 40f);
            double determinant = segmentA * lineB - lineA * segmentB;
            if (determinant == 0)
                throw new ArgumentException("Lines are parallel");
            // Cramer's rule for the y unknown. Here the determinant equals -11 times the X
            // difference of the two points.
            double crossY = (segmentA * lineC - lineA * segmentC) / determinant;
            double minValue = Math.Min(dp1.Value.Value, dp2.Value.Value);
            double maxValue = Math.Max(dp1.Value.Value, dp2.Value.Value);
            double minY = Math.Min(dp1.LayoutSlot.Y, dp2.LayoutSlot.Y);
            double maxY = Math.Max(dp1.LayoutSlot.Y, dp2.LayoutSlot.Y);
            double valueSpan = maxValue - minValue;
            double distanceFromMax = maxY - crossY;
            double ySpan = maxY - minY;
            // maxY maps to minValue and minY maps to maxValue. Example: Y 200 with value 0 and Y
            // 100 with value 50, and crossY 150, give 50*50/100 + 0 = 25. A zero ySpan yields
            // minValue.
            double value = ySpan == 0 ? minValue : valueSpan * distanceFromMax / ySpan + minValue;
            return new double?(value);
        }

        /// <summary>
        /// Ensures at least one indicator exists. When the collection is empty, it adds a black
        /// indicator of width 2 at the viewport centre; existing indicators are kept as they are.
        /// It then marks the result for repaint and invalidates the area.
        /// </summary>
        protected internal override void ControllerAdded(ChartView view)
        {
            base.ControllerAdded(view);

            if (Indicators.Count == 0)
            {
                ChartStillIndicator defaultIndicator = new ChartStillIndicator("Default", Color.Black, 2f);
                defaultIndicator.Point = new PointF((float)View.Viewport.Center.X, (float)View.Viewport.Center.Y);
                indicators.Add(defaultIndicator);
            }

            this.result.ShouldInvalidate = true;
            this.Area.Invalidate();
        }

        protected internal override void ControllerRemoved()
        {
            base.ControllerRemoved();
            // Forces a repaint of the area after detaching.
            this.result.ShouldInvalidate = true;
            this.Area.Invalidate();
        }

        protected internal override ActionResult OnMouseDown(MouseEventArgs e)
        {
            if (!(this.Area is CartesianArea)) return Controller.Empty;
            // ProcessNext starts as true, so the press passes on to later controllers unless an
            // indicator is grabbed.
            this.ProcessNext = true;
            CartesianArea area = this.Area as CartesianArea;
            RectangleF clipBounds = area.GetCartesianClipRect();

            // Walks from last to first. Where bands overlap, the indicator added last, which
            // Render also draws last, is the one grabbed.
            for (int i = this.indicators.Count - 1; i >= 0; i--)
            {
                var indicator = this.indicators[i];

                if (area.Orientation == Orientation.Vertical)
                {
                    // For a vertical indicator, the band spans the clip rectangle's full height
                    // and is Width + 2*AdditionalHitTestArea wide. It is centred on the
                    // indicator's X, converted to control coordinates by adding PlotOriginX.
                    RectangleF hitBand = new RectangleF(indicator.Point.X - (indicator.Width / 2 + AdditionalHitTestArea) + (float)area.View.PlotOriginX, clipBounds.Y,
                        indicator.Width + 2 * AdditionalHitTestArea, clipBounds.Height);

                    if (hitBand.Contains(e.Location))
                    {
                        this.draggedIndicator = indicator;
                        this.ProcessNext = false;
                        break;
                    }
                }
                else
                {
                    // For a horizontal indicator, the same band is turned sideways: it spans the
                    // clip width, centred on Y + PlotOriginY.
                    RectangleF hitBand = new RectangleF(clipBounds.X, indicator.Point.Y - (indicator.Width / 2 + AdditionalHitTestArea) + (float)area.View.PlotOriginY,
                        clipBounds.Width, indicator.Width + AdditionalHitTestArea * 2);

                    if (hitBand.Contains(e.Location))
                    {
                        this.draggedIndicator = indicator;
                        this.ProcessNext = false;
                        break;
                    }
                }
            }

            return base.OnMouseDown(e);
        }

        protected internal override ActionResult OnMouseMove(MouseEventArgs e)
        {
            if (!(this.Area is CartesianArea)) return Controller.Empty;
            base.OnMouseMove(e);

            // With nothing being dragged, returns the shared result without a repaint and lets
            // other controllers handle the move.
            if (this.draggedIndicator == null)
            {
                this.result.ShouldInvalidate = false;
                this.ProcessNext = true;
                return this.result;
            }

            // Stores the cursor relative to the plot origin, the inverse of the offset Render
            // adds. Both coordinates are kept, though only one is used for a given orientation.
            this.draggedIndicator.Point = new PointF(e.Location.X - (float)this.Area.View.PlotOriginX, e.Location.Y - (float)this.Area.View.PlotOriginY);
            // Raised after the point is updated, so handlers read the new position.
            this.OnStillIndicatorMoving(new StillIndicatorEventArgs(this.draggedIndicator));
            
            this.ProcessNext = false;
            this.result.ShouldInvalidate = true;

            return this.result;
        }

        protected internal override ActionResult OnMouseUp(MouseEventArgs e)
        {
            if (!(this.Area is CartesianArea)) return Controller.Empty;
            if (this.draggedIndicator != null)
            {
                // Moved is raised before the reference is cleared, so handlers receive the
                // indicator. ProcessNext is then restored so later controllers get following
                // events.
                this.OnStillIndicatorMoved(new StillIndicatorEventArgs(this.draggedIndicator));
                this.draggedIndicator = null;
                this.ProcessNext = true;
            }

            return base.OnMouseUp(e);
        }

        protected internal override ActionResult OnDraw(EventArgs e)
        {
            // Returns the shared result whose view draws all indicators; other area types draw
            // nothing.
            if (this.Area is CartesianArea)
            {
                return this.result;
            }
            return Controller.Empty;
        }

        #region Indicators events

        public event StillIndicatorEventHandler StillIndicatorMoving
        {
            add
            {
                StillIndicatorEventHandler current = null;
                StillIndicatorEventHandler comparand = null;

                // Lock-free subscribe: builds the combined delegate from a snapshot and retries
                // until no other thread has replaced the field in between.
                do
                {
                    current = this.stillIndicatorMovingHandler;
                    StillIndicatorEventHandler updated = (StillIndicatorEventHandler)Delegate.Combine(current, value);
                    comparand = System.Threading.Interlocked.CompareExchange<StillIndicatorEventHandler>(ref this.stillIndicatorMovingHandler, updated, current);
                }
                while (comparand != current);
            }
            remove
            {
                StillIndicatorEventHandler current = null;
                StillIndicatorEventHandler comparand = null;
                // Same retry loop for unsubscribing, using Delegate.Remove.
                do
                {
                    current = this.stillIndicatorMovingHandler;
                    StillIndicatorEventHandler updated = (StillIndicatorEventHandler)Delegate.Remove(current, value);
                    comparand = System.Threading.Interlocked.CompareExchange<StillIndicatorEventHandler>(ref this.stillIndicatorMovingHandler, updated, current);
                }
                while (comparand != current);
            }
        }

        /// <summary>
        /// Raised on every drag step from OnMouseMove, and only when at least one handler is
        /// attached.
        /// </summary>
        protected virtual void OnStillIndicatorMoving(StillIndicatorEventArgs e)
        {
            if (this.stillIndicatorMovingHandler != null)
            {
                this.stillIndicatorMovingHandler(this, e);
            }
        }

        public event StillIndicatorEventHandler StillIndicatorMoved
        {
            add
            {
                StillIndicatorEventHandler current = null;
                StillIndicatorEventHandler comparand = null;

                do
                {
                    current = this.stillIndicatorMovedHandler;
                    StillIndicatorEventHandler updated = (StillIndicatorEventHandler)Delegate.Combine(current, value);
                    comparand = System.Threading.Interlocked.CompareExchange<StillIndicatorEventHandler>(ref this.stillIndicatorMovedHandler, updated, current);
                }
                while (comparand != current);
            }
            remove
            {
                StillIndicatorEventHandler current = null;
                StillIndicatorEventHandler comparand = null;
                do
                {
                    current = this.stillIndicatorMovedHandler;
                    StillIndicatorEventHandler updated = (StillIndicatorEventHandler)Delegate.Remove(current, value);
                    comparand = System.Threading.Interlocked.CompareExchange<StillIndicatorEventHandler>(ref this.stillIndicatorMovedHandler, updated, current);
                }
                while (comparand != current);
            }
        }

        /// <summary>
        /// Raised once per drag from OnMouseUp, and only when a handler is attached.
        /// </summary>
        protected virtual void OnStillIndicatorMoved(StillIndicatorEventArgs e)
        {
            if (this.stillIndicatorMovedHandler != null)
            {
                this.stillIndicatorMovedHandler(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Draws each indicator as a straight line across the Cartesian clip rectangle. A new pen
        /// is built from the indicator's colour and width and disposed after drawing.
        /// </summary>
        private class StillIndicatorsView : IView
        {
            private ChartStillIndicatorsController owner;

            public StillIndicatorsView(ChartStillIndicatorsController owner)
            {
                this.owner = owner;
            }

            public void Render(object context)
            {
                Graphics graphics = context as Graphics;

                if(!(this.owner.Area is CartesianArea))
                {
                    return;
                }

                foreach (ChartStillIndicator indicator in this.owner.Indicators)
                {
                    using (Pen pen = new Pen(indicator.Color, indicator.Width))
                    {
                        CartesianArea area = this.owner.Area as CartesianArea;
                        RectangleF rect = area.GetCartesianClipRect();
                        IChartView view = area.View;

                        float plotOriginX = (float)view.PlotOriginX;
                        float plotOriginY = (float)view.PlotOriginY;

                        PointF p1, p2;
                        if (area.Orientation == Orientation.Vertical)
                        {
                            // The ends are inset 1 pixel inside the clip rectangle, and the stored
                            // X is shifted by PlotOriginX into control coordinates.
                            p1 = new PointF(indicator.Point.X + plotOriginX, rect.Y + 1);
                            p2 = new PointF(indicator.Point.X + plotOriginX, rect.Bottom - 1);
                        }
                        else
                        {
                            // Horizontal case: the line spans the clip width at the shifted Y.
                            p1 = new PointF(rect.X + 1, indicator.Point.Y + plotOriginY);
                            p2 = new PointF(rect.Right - 1, indicator.Point.Y + plotOriginY);
                        }

                        graphics.DrawLine(pen, p1, p2);
                    }
                }
            }
        }
    }
}
