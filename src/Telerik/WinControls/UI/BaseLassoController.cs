using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Provide methods related to Lasso Selection/Zoom.
    /// </summary>
    public class BaseLassoController : ChartViewController
    {
        /// <summary>
        /// One result instance is reused for every event. Its ShouldInvalidate flag is changed on
        /// each event instead of a new result being created.
        /// </summary>
        private ViewResult result;

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseLassoController"/> class.
        /// </summary>
        public BaseLassoController()
        {
            // The result wraps a view that draws the box from this controller's current
            // MouseDownLocation and MouseMoveLocation.
            this.result = new ViewResult(new LassoZoomView(this));
        }

        /// <summary>
        /// Gets or sets the start location of the Lasso
        /// </summary>
        public virtual Point MouseDownLocation { get; set; }

        /// <summary>
        /// Gets or sets the end location of the Lasso
        /// </summary>
        public virtual Point MouseMoveLocation { get; set; }

        /// <summary>
        /// Gets the result of the lasso controller operation.
        /// </summary>
        protected virtual ViewResult Result
        {
            get
            {
                return this.result;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether zooming out happens under the mouse pointer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(false)]
        public bool ZoomOutUnderMouse { get; set; }

        /// <summary>
        /// Handle the MouseDown Event of Chart.
        /// </summary>
        /// <param name="e">The mouse event arguments. </param>
        /// <returns>The action result of the lasso controller.</returns>
        protected internal override ActionResult OnMouseDown(MouseEventArgs e)
        {
            // Only the left button starts a lasso. The start is clipped so the box cannot begin
            // outside the plot.
            if (e.Button == MouseButtons.Left)
            {
                this.MouseDownLocation = this.ClipLocation(e.Location);
                this.result.ShouldInvalidate = true;
            }

            return base.OnMouseDown(e);
        }

        /// <summary>
        /// Draws the lasso screen
        /// </summary>
        /// <param name="e">The event arguments.</param>
        /// <returns>The action result of the lasso controller.</returns>
        protected internal override ActionResult OnDraw(EventArgs e)
        {
            // The box is drawn only while the left button is held and both corners are set.
            // Point.Empty (0,0) stands for "not set", so a corner exactly at the origin counts as
            // unset.
            if ((Control.MouseButtons & MouseButtons.Left) == 0 || this.MouseDownLocation == Point.Empty || this.MouseMoveLocation == Point.Empty)
            {
                return base.OnDraw(e);
            }

            // When the chart is hosted in a ChartWrapper whose parent does not contain the mouse,
            // no box is drawn.
            if (this.Area.Owner != null && this.Area.Owner.Parent != null && this.Area.Owner.Parent is ChartWrapper && !((ChartWrapper)this.Area.Owner.Parent).Parent.ContainsMouse)
            {
                return base.OnDraw(e);
            }

            // Drawing does not itself request another repaint. Otherwise every draw would trigger
            // a new one.
            this.result.ShouldInvalidate = false;
            return this.result;
        }

        /// <summary>
        /// Handle the OnMouseMove Event of Chart.
        /// </summary>
        /// <param name="e">The mouse event arguments. </param>
        /// <returns>The action result of the lasso controller.</returns>
        protected internal override ActionResult OnMouseMove(MouseEventArgs e)
        {
            // Dragging with the left button updates the end corner and asks for a repaint. Any
            // other move is passed on to base.
            if (e.Button == MouseButtons.Left)
            {
                this.MouseMoveLocation = this.ClipLocation(e.Location);
                this.result.ShouldInvalidate = true;
                return this.result;
            }
            else
            {
                return base.OnMouseMove(e);
            }
        }

        /// <summary>
        /// Resets <see cref="MouseDownLocation"/> and <see cref="MouseMoveLocation"/> when Escape is pressed,
        /// Chart should be invalidated.
        /// </summary>
        /// <param name="e">The key press event arguments</param>
        /// <returns>The action result of the lasso controller.</returns>
        protected internal override ActionResult OnKeyPress(KeyPressEventArgs e)
        {
            // Character code 27 is Escape. Clearing both corners hides the box and cancels the
            // lasso, because OnDraw and OnMouseUp require both corners to be set.
            if (e.KeyChar == (char)27)
            {
                this.MouseDownLocation = Point.Empty;
                this.MouseMoveLocation = Point.Empty;
                this.result.ShouldInvalidate = true;
                return this.result;
            }

            return base.OnKeyPress(e);
        }

        internal Point ClipLocation(Point point)
        {
            // Without a cartesian area the point is returned unchanged.
            CartesianArea cartesianArea = this.Area.View.GetArea<CartesianArea>();
            if (cartesianArea != null)
            {
                RectangleF clipRect = cartesianArea.GetCartesianClipRect();

                // The point is clamped to the plot clip rectangle. The bounds are truncated to
                // int, so a clip X of 10.7 gives 10.
                if (point.X < clipRect.X)
                {
                    point = new Point((int)clipRect.X, point.Y);
                }

                if (point.X > clipRect.Width + clipRect.X)
                {
                    point = new Point((int)clipRect.Width + (int)clipRect.X, point.Y);
                }

                if (point.Y < clipRect.Y)
                {
                    point = new Point(point.X, (int)clipRect.Y);
                }

                if (point.Y > clipRect.Height + clipRect.Y)
                {
                    point = new Point(point.X, (int)clipRect.Height + (int)clipRect.Y);
                }
            }

            return point;
        }

        /// <summary>
        /// Zoom with the distance from pointer to the bound of the plot area, then pan to
        /// the distance between the left plot area to the pointer given.
        /// </summary>
        /// <param name="from">The mouse down Location</param>
        /// <param name="to">The mouse move Location</param>
        public virtual void ZoomAndPan(Point from, Point to)
        {
            if (from == to)
            {
                return;
            }

            // The pixel X values are converted to percentages of the viewport width. For example,
            // with a width of 800, from 200 and to 400 become 25 and 50.
            this.ZoomAndPan((float)from.X / this.Area.View.Viewport.Width * 100F, (float)to.X / this.Area.View.Viewport.Width * 100F);
        }

        /// <summary>
        /// Zoom with the distance from pointer to the bound of the plot area, then pan to
        /// the distance between the left plot area to the pointer given.
        /// </summary>
        /// <param name="from">The mouse down Location</param>
        /// <param name="to">The mouse move Location</param>
        public virtual void ZoomAndPan(float from, float to)
        {
            // Equal values are rejected here because the zoom factor below divides by their
            // difference.
            if (from == to)
            {
                return;
            }

            // Continuing the example, a span of 25 gives a zoom of 4, and the pan is 800*4/100*25
            // = 800. This moves the left edge of the selection to the left edge of the view.
            double zoomFactor = 100F / Math.Abs(to - from);
            double panValue = (this.Area.View.Viewport.Width * zoomFactor / 100D) * Math.Min(from, to);

            this.Area.View.Zoom(this.TruncateZoom((float)zoomFactor), 1D);
            this.Area.View.Pan(-panValue, 0D);

            // This requires the view's Owner to be a ChartWrapper whose control is a RadControl.
            // Otherwise the cast gives null.
            var rendererControl = (this.Area.View.Owner as ChartWrapper).ElementTree.Control as RadControl;
            Telerik.WinControls.Analytics.ControlTraceMonitor.TrackAtomicFeature(rendererControl, "Zoom", "");
            Telerik.WinControls.Analytics.ControlTraceMonitor.TrackAtomicFeature(rendererControl, "Pan", "");
        }

        /// <summary>
        /// Creates the lasso rectangle spanned by <see cref="MouseDownLocation"/> and <see cref="MouseMoveLocation"/>.
        /// </summary>
        /// <returns>The <see cref="Rectangle"/></returns>
        public virtual Rectangle CreateLassoRectangle()
        {
            Point location = this.MouseDownLocation;
            Point isZoomIn = this.MouseMoveLocation;
            // Using Min and Abs keeps the width and height non-negative whatever the drag
            // direction.
            return new Rectangle(Math.Min(location.X, isZoomIn.X), Math.Min(location.Y, isZoomIn.Y), Math.Abs(location.X - isZoomIn.X), Math.Abs(location.Y - isZoomIn.Y));
        }

        /// <summary>
        /// Zooms or pans the view when the mouse wheel is used
        /// </summary>
        /// <param name="e">Event arguments</param>
        /// <returns>Result of the action</returns>
        protected internal override ActionResult OnMouseWheel(MouseEventArgs e)
        {
            Telerik.Charting.IChartView view = Area.View;
            double zoomAmountX = view.ZoomWidth;
            // A single wheel notch (delta 120) changes both zoom amounts by 0.1.
            zoomAmountX += (e.Delta / 1200D);
            double zoomAmountY = view.ZoomHeight;
            zoomAmountY += (e.Delta / 1200D);

            // the following code computes an offset (and clamps it in a certain range)
            // which would bring the zoomed point back under the cursor
            // x coordinate
            // get the mouse x coordinate in the range [0; view port width]
            double mouseXNormalized = e.X - Area.AreaModel.LayoutSlot.X - view.PlotOriginX;
            // get the current view port width
            double viewportX = Area.AreaModel.LayoutSlot.Width * view.ZoomWidth;
            // normalize the mouse position to the range [0; 1]
            double normalizedMousePositionX = mouseXNormalized / viewportX;

            // get the new view port width
            var newViewportWidthX = Area.AreaModel.LayoutSlot.Width * zoomAmountX;

            // calculate the value of the newViewportWidthX coordinate of the zoomed point
            double zoomedMousePointXCoordinate = newViewportWidthX * normalizedMousePositionX;

            // calculate the horizontal offset which would bring the zoomed point back under the cursor
            double offsetX = zoomedMousePointXCoordinate - (e.X - Area.AreaModel.LayoutSlot.X);

            // clamp the value in the range [0; (zoomedWidthX - 1) * area width]
            offsetX = this.ClampValue(offsetX, 0, (Area.AreaModel.LayoutSlot.Width * (zoomAmountX - 1)));

            // y coordinate
            // get the mouse y coordinate in the range [0; view port height]
            double mouseYNormalized = e.Y - Area.AreaModel.LayoutSlot.Y - view.PlotOriginY;
            // get the current view port height
            double viewportY = Area.AreaModel.LayoutSlot.Height * view.ZoomHeight;
            // normalize the mouse position to the range [0; 1]
            double normalizedMousePositionY = mouseYNormalized / viewportY;

            // get the new view port height
            var newViewportHeightY = Area.AreaModel.LayoutSlot.Height * zoomAmountY;

            // calculate the value of the newViewportHeightY coordinate of the zoomed point
            double zoomedMousePointYCoordinate = newViewportHeightY * normalizedMousePositionY;

            // calculate the vertical offset which would bring the zoomed point back under the cursor
            double offsetY = zoomedMousePointYCoordinate - (e.Y - Area.AreaModel.LayoutSlot.Y);

            // clamp the value in the range [0; (zoomedHeightY - 1) * area height]
            offsetY = this.ClampValue(offsetY, 0, (Area.AreaModel.LayoutSlot.Height * (zoomAmountY - 1)));

            // The zoom is clamped to [1, 100] after the offsets have been computed, the same range
            // used by TruncateZoom.
            zoomAmountX = this.ClampValue(zoomAmountX, 1, 100);
            zoomAmountY = this.ClampValue(zoomAmountY, 1, 100);

            // The zoom is applied before the pan, so the offsets apply to the new scale.
            view.Zoom(zoomAmountX, zoomAmountY);
            view.Pan(-offsetX, -offsetY);

            return base.OnMouseWheel(e);
        }

        /// <summary>
        /// Truncates the zooming factor with an effective lower and upper bound.
        /// </summary>
        /// <param name="value">The value<see cref="float"/></param>
        /// <returns>The <see cref="float"/></returns>
        protected virtual float TruncateZoom(float value)
        {
            // The factor is limited to [1, 100], so no zoom-out below the full view and no zoom
            // beyond 100x.
            if (value < 1F)
            {
                return 1F;
            }
            else if (value > 100F)
            {
                return 100F;
            }

            return value;
        }

        /// <summary>
        /// Clamps the given value in the range [minValue, maxValue]
        /// </summary>
        /// <param name="value">value to clamp</param>
        /// <param name="minValue">minimum value</param>
        /// <param name="maxValue">maximum value</param>
        /// <returns>clamped value</returns>
        internal double ClampValue(double value, double minValue, double maxValue)
        {
            return Math.Max(minValue, Math.Min(value, maxValue));
        }

        private class LassoZoomView : IView
        {
            private BaseLassoController owner;

            public LassoZoomView(BaseLassoController owner)
            {
                this.owner = owner;
            }

            public void Render(object context)
            {
                // The context is expected to be a Graphics.
                Graphics graphics = context as Graphics;
                // The fill uses alpha 127 of 255, so it is about half transparent. The brush is
                // disposed after each render.
                using (SolidBrush fillBrush = new SolidBrush(Color.FromArgb(127, Color.LightBlue)))
                {
                    Rectangle rect = this.owner.CreateLassoRectangle();
                    graphics.FillRectangle(fillBrush, rect);
                    graphics.DrawRectangle(Pens.LightBlue, rect);
                }
            }
        }
    }
}
