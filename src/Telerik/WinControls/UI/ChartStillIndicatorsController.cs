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
        protected ViewResult result;
        /// <summary>
        /// Set on a press that hits a line and cleared on release. While it is set, mouse moves
        /// drag that line.
        /// </summary>
        protected ChartStillIndicator draggedIndicator;

        private ChartStillIndicatorCollection indicators;
        private float additionalHitTestArea = 3;

        #region Indicators event handlers

        private StillIndicatorEventHandler stillIndicatorMovingHandler;
        private StillIndicatorEventHandler stillIndicatorMovedHandler;

        #endregion

        public ChartStillIndicatorsController()
            : base()
        {
            // A single view result is reused for every draw and move. Only its ShouldInvalidate
            // flag changes.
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

        public double? GetIndicatorValue(ChartStillIndicator indicator, LineSeriesBase series)
        {
            CartesianArea area = this.Area as CartesianArea;
            if (area == null) return null;
            if (area.Orientation == Orientation.Vertical)
                return this.GetVerticalIndicatorValue(indicator, series);
            else
                return this.GetHorizontalIndicatorValue(indicator, series);
        }

        private double? GetHorizontalIndicatorValue(ChartStillIndicator indicator, LineSeriesBase series)
        {
            CategoricalDataPoint dp1 = null, dp2 = null;
            // The series must hold CategoricalDataPoint items, or the foreach cast throws. dp1
            // becomes the last point that passes the test and dp2 the first that fails it, so the
            // pair should bracket the indicator when points are ordered along the axis.
            foreach (CategoricalDataPoint dp in (IEnumerable<DataPoint>)series.DataPoints)
            {
                // The same 40 offset is subtracted from the indicator coordinate below. Both must
                // stay equal or the bracket and the intersection disagree.
                if (dp.LayoutSlot.Y + 40d > (double)indicator.Point.Y)
                {
                    dp1 = dp;
                }
                else
                {
                    dp2 = dp;
                    break;
                }
            }

            // Returns null when the indicator lies before the first point, past the last, or on an
            // empty point.
            if (dp1 == null || dp2 == null || (dp1.CheckIsEmpty() || dp2.CheckIsEmpty())) return null;
            // The segment line is num1*x + num2*y = num3, and the indicator line is 0*x + 11*y =
            // 11*(Y - 40). Cramer's rule gives num7, the x where they meet. The factor 11 cancels,
            // so any nonzero value gives the same result.
            double num1 = dp2.layoutSlot.Y - dp1.layoutSlot.Y;
            double num2 = dp1.layoutSlot.X - dp2.layoutSlot.X;
            double num3 = num1 * dp1.layoutSlot.X + num2 * dp1.layoutSlot.Y;
            double x1 = 0;
            double x2 = 11;
            double num5 = x2 * (indicator.Point.Y - 40f);
            double num6 = num1 * x2 - x1 * num2;
            // num6 is zero when both points share a Y. Such a segment cannot meet the horizontal
            // indicator line once, so this throws instead of returning null.
            if (num6 == 0)
                throw new ArgumentException("Lines are parallel");
            double num7 = (x2 * num3 - num2 * num5) / num6;
            double tmpMin = Math.Min(dp1.Value.Value, dp2.Value.Value);
            double tmpMax = Math.Max(dp1.Value.Value, dp2.Value.Value);
            double num9 = Math.Min(dp1.LayoutSlot.X, dp2.LayoutSlot.X);
            double num10 = Math.Max(dp1.LayoutSlot.X, dp2.LayoutSlot.X);
            double num13 = tmpMax - tmpMin;
            double num14 = num10 - num7;
            double num15 = num10 - num9;
            // Maps the intersection x linearly onto the two values, with the larger x taking the
            // larger value. Example: X 100 and 200, values 10 and 30, x = 150 gives 30 - 20*50/100
            // = 20.
            double num16 = num15 == 0 ? tmpMax : tmpMax - num13 * num14 / num15;
            return new double?(num16);
        }

        private double? GetVerticalIndicatorValue(ChartStillIndicator indicator, LineSeriesBase series)
        {
            CategoricalDataPoint dp1 = null, dp2 = null;
            // Same bracketing as the horizontal case, along X, with the same 40 offset applied
            // below.
            foreach (CategoricalDataPoint dp in (IEnumerable<DataPoint>)series.DataPoints)
            {
                if (dp.LayoutSlot.X + 40d < (double)indicator.Point.X)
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
            // The indicator line here is 11*x + 0*y = 11*(X - 40), and num8 is the y where the
            // segment crosses it. num6 is zero when both points share an X.
            double num1 = dp2.layoutSlot.Y - dp1.layoutSlot.Y;
            double num2 = dp1.layoutSlot.X - dp2.layoutSlot.X;
            double num3 = num1 * dp1.layoutSlot.X + num2 * dp1.layoutSlot.Y;
            double x2 = 11;
            double x1 = 0;
            double num5 = x2 * (indicator.Point.X - 40f);
            double num6 = num1 * x1 - x2 * num2;
            if (num6 == 0)
                throw new ArgumentException("Lines are parallel");
            double num8 = (num1 * num5 - x2 * num3) / num6;
            double tmpMin = Math.Min(dp1.Value.Value, dp2.Value.Value);
            double tmpMax = Math.Max(dp1.Value.Value, dp2.Value.Value);
            double num9 = Math.Min(dp1.LayoutSlot.Y, dp2.LayoutSlot.Y);
            double num10 = Math.Max(dp1.LayoutSlot.Y, dp2.LayoutSlot.Y);
            double num13 = tmpMax - tmpMin;
            double num14 = num10 - num8;
            double num15 = num10 - num9;
            // A larger y maps to the smaller value. Example: Y 100 and 300, values 10 and 30, y =
            // 200 gives 20*(300-200)/200 + 10 = 20.
            double num16 = num15 == 0 ? tmpMin : num13 * num14 / num15 + tmpMin;
            return new double?(num16);
        }

        protected internal override void ControllerAdded(ChartView view)
        {
            base.ControllerAdded(view);

            // A default line is added only when the collection is empty, so lines kept from an
            // earlier attach are reused.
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
            this.result.ShouldInvalidate = true;
            this.Area.Invalidate();
        }

        protected internal override ActionResult OnMouseDown(MouseEventArgs e)
        {
            if (!(this.Area is CartesianArea)) return Controller.Empty;
            this.ProcessNext = true;
            CartesianArea area = this.Area as CartesianArea;
            RectangleF clipBounds = area.GetCartesianClipRect();

            // Scans in reverse because Render draws in collection order. The topmost line
            // therefore wins when lines overlap.
            for (int i = this.indicators.Count - 1; i >= 0; i--)
            {
                var indicator = this.indicators[i];

                if (area.Orientation == Orientation.Vertical)
                {
                    // Point is stored relative to the plot origin, so the origin is added back to
                    // compare with the mouse. The band extends AdditionalHitTestArea beyond each
                    // side of the pen: width 2 with 3 extra gives an 8 px band.
                    RectangleF result = new RectangleF(indicator.Point.X - (indicator.Width / 2 + AdditionalHitTestArea) + (float)((IChartView)area.View).PlotOriginX, clipBounds.Y,
                        indicator.Width + 2 * AdditionalHitTestArea, clipBounds.Height);

                    if (result.Contains(e.Location))
                    {
                        this.draggedIndicator = indicator;
                        this.ProcessNext = false;
                        break;
                    }
                }
                else
                {
                    RectangleF result = new RectangleF(clipBounds.X, indicator.Point.Y - (indicator.Width / 2 + AdditionalHitTestArea) + (float)((IChartView)area.View).PlotOriginY,
                        clipBounds.Width, indicator.Width + AdditionalHitTestArea * 2);

                    if (result.Contains(e.Location))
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

            if (this.draggedIndicator == null)
            {
                // With nothing dragged, the move does not force a redraw.
                this.result.ShouldInvalidate = false;
                this.ProcessNext = true;
                return this.result;
            }

            // Stored relative to the plot origin, the inverse of Render and the hit test.
            this.draggedIndicator.Point = new PointF(e.Location.X - (float)((IChartView)this.Area.View).PlotOriginX, e.Location.Y - (float)((IChartView)this.Area.View).PlotOriginY);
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
                // Moved fires before the drag reference is cleared, so handlers still get the
                // line.
                this.OnStillIndicatorMoved(new StillIndicatorEventArgs(this.draggedIndicator));
                this.draggedIndicator = null;
                this.ProcessNext = true;
            }

            return base.OnMouseUp(e);
        }

        protected internal override ActionResult OnDraw(EventArgs e)
        {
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
                StillIndicatorEventHandler stillIndicatorMovingHandler = null;
                StillIndicatorEventHandler comparand = null;

                // Retries until no other thread replaced the delegate between the read and the
                // swap, so concurrent subscribers are not lost.
                do
                {
                    stillIndicatorMovingHandler = this.stillIndicatorMovingHandler;
                    StillIndicatorEventHandler handler3 = (StillIndicatorEventHandler)Delegate.Combine(stillIndicatorMovingHandler, value);
                    comparand = System.Threading.Interlocked.CompareExchange<StillIndicatorEventHandler>(ref this.stillIndicatorMovingHandler, handler3, stillIndicatorMovingHandler);
                }
                while (comparand != stillIndicatorMovingHandler);
            }
            remove
            {
                StillIndicatorEventHandler stillIndicatorMovingHandler = null;
                StillIndicatorEventHandler comparand = null;
                // Same retry loop as add, using Delegate.Remove.
                do
                {
                    stillIndicatorMovingHandler = this.stillIndicatorMovingHandler;
                    StillIndicatorEventHandler handler3 = (StillIndicatorEventHandler)Delegate.Remove(stillIndicatorMovingHandler, value);
                    comparand = System.Threading.Interlocked.CompareExchange<StillIndicatorEventHandler>(ref this.stillIndicatorMovingHandler, handler3, stillIndicatorMovingHandler);
                }
                while (comparand != stillIndicatorMovingHandler);
            }
        }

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
                StillIndicatorEventHandler stillIndicatorMovedHandler = null;
                StillIndicatorEventHandler comparand = null;

                do
                {
                    stillIndicatorMovedHandler = this.stillIndicatorMovedHandler;
                    StillIndicatorEventHandler handler3 = (StillIndicatorEventHandler)Delegate.Combine(stillIndicatorMovedHandler, value);
                    comparand = System.Threading.Interlocked.CompareExchange<StillIndicatorEventHandler>(ref this.stillIndicatorMovedHandler, handler3, stillIndicatorMovedHandler);
                }
                while (comparand != stillIndicatorMovedHandler);
            }
            remove
            {
                StillIndicatorEventHandler stillIndicatorMovedHandler = null;
                StillIndicatorEventHandler comparand = null;
                do
                {
                    stillIndicatorMovedHandler = this.stillIndicatorMovedHandler;
                    StillIndicatorEventHandler handler3 = (StillIndicatorEventHandler)Delegate.Remove(stillIndicatorMovedHandler, value);
                    comparand = System.Threading.Interlocked.CompareExchange<StillIndicatorEventHandler>(ref this.stillIndicatorMovedHandler, handler3, stillIndicatorMovedHandler);
                }
                while (comparand != stillIndicatorMovedHandler);
            }
        }

        protected virtual void OnStillIndicatorMoved(StillIndicatorEventArgs e)
        {
            if (this.stillIndicatorMovedHandler != null)
            {
                this.stillIndicatorMovedHandler(this, e);
            }
        }

        #endregion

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
                            // Inset by one pixel from the clip rectangle at both ends.
                            p1 = new PointF(indicator.Point.X + plotOriginX, rect.Y + 1);
                            p2 = new PointF(indicator.Point.X + plotOriginX, rect.Bottom - 1);
                        }
                        else
                        {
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
