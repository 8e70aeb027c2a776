/*
 * Completes a left-button lasso drag by zooming and panning the Cartesian area so that the dragged
 * rectangle fills the plot. The mouse-down and mouse-move locations come from the base lasso
 * controller, and Point.Empty marks that no drag is in progress. New zoom factors go through
 * ClampValue with 1 and 100 as bounds, and the pan offset is bounded by the extra width or height
 * the zoom creates. The locations are then reset, and the result asks for a redraw.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;
    using Telerik.WinControls.Analytics;
    using System.Windows.Forms;
    using System.Drawing;

    public class LassoZoomController : BaseLassoController
    {
        protected internal override ActionResult OnMouseUp(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || this.MouseDownLocation == Point.Empty || this.MouseMoveLocation == Point.Empty)
            {
                return base.OnMouseUp(e);
            }
            // A click with no movement skips the zoom, but it still asks for a redraw below.
            if (this.MouseDownLocation != this.MouseMoveLocation)
            {
                this.MouseMoveLocation = this.ClipLocation(e.Location);
                #region calculcate zoom after finishing lasso

                CartesianArea targetArea = this.Area.View.GetArea<CartesianArea>();
                if (targetArea != null)
                {
                    RectangleF cartCoordPlotClip = new RectangleF();
                    IChartView view = this.Area.View;
                    cartCoordPlotClip = targetArea.GetCartesianClipRect();

                    // Sorts the corners so the rectangle stays valid for a drag in any direction.
                    Point point1 = new Point(System.Math.Min(this.MouseDownLocation.X, e.X), System.Math.Min(this.MouseDownLocation.Y, e.Y));
                    Point point2 = new Point(System.Math.Max(this.MouseDownLocation.X, e.X), System.Math.Max(this.MouseDownLocation.Y, e.Y));
                    RectangleF lassoRect = new RectangleF(point1, new SizeF(point2.X - point1.X, point2.Y - point1.Y));
                    // Scales the current zoom by plot size over lasso size. For example, a 400 px
                    // plot, zoom 1 and a 100 px lasso give a zoom of 4.
                    double newZoomWidth = view.ZoomWidth * (cartCoordPlotClip.Width / lassoRect.Width);
                    newZoomWidth = ClampValue(newZoomWidth, 1, 100);
                    // Subtracting PlotOriginX gives the lasso's left edge measured inside the
                    // already-zoomed content. With the plot at X 50, origin 0 and the lasso at X
                    // 150, the offset is 100 and the relative position is 100/400 = 0.25.
                    double lassoRectLocationOffsetX = lassoRect.X - cartCoordPlotClip.X - view.PlotOriginX;
                    double areaZoomedClientWidth = cartCoordPlotClip.Width * view.ZoomWidth;
                    double areaZoomedRelativeLocationX = lassoRectLocationOffsetX / areaZoomedClientWidth;
                    double newZoomedWidth = cartCoordPlotClip.Width * newZoomWidth;
                    // At the new zoom that edge lies at 1600 * 0.25 = 400 px. The upper bound is
                    // 400 * (4 - 1) = 1200, so 400 stays, and the pan below moves the view by
                    // -400.
                    double offsetX = newZoomedWidth * areaZoomedRelativeLocationX;
                    offsetX = ClampValue(offsetX, 0, cartCoordPlotClip.Width * (newZoomWidth - 1));

                    // The vertical axis follows the same steps as the horizontal one above, using
                    // Y, Height, ZoomHeight and PlotOriginY.
                    double newZoomHeight = view.ZoomHeight * (cartCoordPlotClip.Height / lassoRect.Height);
                    newZoomHeight = ClampValue(newZoomHeight, 1, 100);
                    double lassoRectLocationOffsetY = lassoRect.Y - cartCoordPlotClip.Y - view.PlotOriginY;
                    double areaZoomedClientHeight = cartCoordPlotClip.Height * view.ZoomHeight;
                    double areaZoomedRelativeLocationY = lassoRectLocationOffsetY / areaZoomedClientHeight;
                    double newZoomedHeight = cartCoordPlotClip.Height * newZoomHeight;
                    double offsetY = newZoomedHeight * areaZoomedRelativeLocationY;
                    offsetY = ClampValue(offsetY, 0, cartCoordPlotClip.Height * (newZoomHeight - 1));

                    // Zoom is applied before Pan, because the offsets were computed for the new
                    // zoom.
                    this.Area.View.Zoom(newZoomWidth, newZoomHeight);
                    this.Area.View.Pan(-offsetX, -offsetY);

                    // Records Zoom and Pan usage for the hosting control; this assumes the view's
                    // owner is a ChartWrapper.
                    RadControl radControl = ((ChartWrapper)(this.Area.View.Owner)).ElementTree.Control as RadControl;
                    ControlTraceMonitor.TrackAtomicFeature(radControl, "Zoom", "");
                    ControlTraceMonitor.TrackAtomicFeature(radControl, "Pan", "");
                }
                #endregion
                // Clearing both locations makes the next mouse-up without a new drag fall through
                // to the base handling.
                this.MouseMoveLocation = this.MouseDownLocation = Point.Empty;
            }
            this.Result.ShouldInvalidate = true;

            return this.Result;
        }
    }
}
