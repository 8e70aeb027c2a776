/*
 * Ends a lasso drag: when the left button is released after a real drag, every data point of every
 * series in the Cartesian area is selected or deselected by whether its layout-slot location lies
 * inside the dragged rectangle, and LassoSelectedPointsChanged is raised with the selected points.
 * MouseDownLocation and MouseMoveLocation, filled by the base class's mouse-down and mouse-move
 * handlers, are read here and then reset to Point.Empty, which ends the drag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    /// <summary>
    /// The lasso selection controller.
    /// </summary>
    public class LassoSelectionController : BaseLassoController
    {
        /// <summary>
        /// One list is reused for every selection; it is cleared at the start of each lasso before
        /// being refilled.
        /// </summary>
        private IList<DataPoint> selectedPoints;

        /// <summary>
        /// Initializes a new instance of the <see cref="LassoSelectionController"/> class.
        /// </summary>
        public LassoSelectionController()
        {
            this.selectedPoints = new List<DataPoint>();
        }

        /// <summary>
        /// Raises the <see cref="LassoSelectedPointsChanged"/> event.
        /// </summary>
        /// <param name="e">Data points event arguments</param>
        protected virtual void OnLassoSelectedPointsChanged(ChartDataPointsEventArgs e)
        {
            if (LassoSelectedPointsChanged != null)
            {
                LassoSelectedPointsChanged(this, e);
            }
        }

        /// <summary>
        /// Handle the OnMouseUp Event of Chart.
        /// </summary>
        /// <param name="e">The mouse event arguments. </param>
        /// <returns>The action result of the lasso controller.</returns>
        protected internal override ActionResult OnMouseUp(MouseEventArgs e)
        {
            // Point.Empty in either location means no drag is in progress, so the release falls
            // through to the base handler.
            if (e.Button == MouseButtons.Left && this.MouseDownLocation != Point.Empty && this.MouseMoveLocation != Point.Empty)
            {
                // Equal locations mean a click without movement; no selection happens, but the
                // chart is still invalidated below.
                if (this.MouseDownLocation != this.MouseMoveLocation)
                {
                    this.MouseMoveLocation = this.ClipLocation(e.Location);

                    CartesianArea cartesianArea = this.Area.View.GetArea<CartesianArea>();

                    if (cartesianArea != null)
                    {
                        this.selectedPoints.Clear();

                        RectangleF cartesianClipRect = cartesianArea.GetCartesianClipRect();

                        IChartView viewport = this.Area.View;

                        // Normalizes the corners so any drag direction works: dragging from
                        // (200,50) to (100,150) gives upperLeft (100,50), lowerRight (200,150),
                        // size 100x100.
                        Point upperLeft = new Point(Math.Min(this.MouseDownLocation.X, e.X), Math.Min(this.MouseDownLocation.Y, e.Y));
                        Point lowerRight = new Point(Math.Max(this.MouseDownLocation.X, e.X), Math.Max(this.MouseDownLocation.Y, e.Y));

                        // Moves the rectangle from control coordinates into the space of
                        // point.LayoutSlot by removing the plot origin and the view's left and top
                        // margins.
                        var selectionRectangle = new RectangleF(
                            new PointF(
                                upperLeft.X - (float)viewport.PlotOriginX - cartesianArea.View.Margin.Left,
                                upperLeft.Y - (float)viewport.PlotOriginY - cartesianArea.View.Margin.Top),
                            new SizeF(lowerRight.X - upperLeft.X, lowerRight.Y - upperLeft.Y));
                        foreach (var series in cartesianArea.View.Series)
                        {
                            foreach (var point in series.DataPoints)
                            {
                                // Only the slot's top-left corner is tested; RectangleF.Contains
                                // includes the left and top edges but excludes the right and
                                // bottom ones.
                                if (selectionRectangle.Contains(new PointF((float)point.LayoutSlot.Location.X, (float)point.LayoutSlot.Location.Y)))
                                {
                                    point.IsSelected = true;
                                    this.selectedPoints.Add(point);
                                }
                                else
                                {
                                    // Points outside are cleared, so each lasso replaces the
                                    // previous selection rather than adding to it.
                                    point.IsSelected = false;
                                }
                            }
                        }

                        // Raised whenever a Cartesian area exists, even when no point fell inside.
                        var args = new ChartDataPointsEventArgs(this.selectedPoints);
                        this.OnLassoSelectedPointsChanged(args);
                    }

                    // Clearing both locations makes the base OnDraw stop drawing the lasso
                    // rectangle.
                    this.MouseDownLocation = this.MouseMoveLocation = Point.Empty;
                }

                this.Result.ShouldInvalidate = true;
                return this.Result;
            }

            return base.OnMouseUp(e);
        }

        /// <summary>
        /// Occurs when the points that are selected by the lasso are changed.
        /// </summary>
        public event ChartDataPointsEventHandler LassoSelectedPointsChanged;
    }
}
