/*
 * Pans the diagram while the mouse is dragged over empty canvas, and is usually reached by holding
 * Ctrl during a press. MouseDown records the graph position and the press point. MouseMove asks
 * listeners once through a cancelable Panning event, then publishes PanDelta events at most every
 * 50 ms. MouseUp publishes PanCompleted, but only if panning actually began, and hands control
 * back to the primary tool.
 */
using System;

namespace Telerik.Windows.Diagrams.Core
{
    public class PanningTool : PrimaryMouseTool
    {
        public const string ToolName = "Panning Tool";
        /// <summary>
        /// This is the minimum interval between PanDelta events. Moves that arrive sooner are
        /// swallowed but still reported as handled.
        /// </summary>
        private static readonly TimeSpan timeDelta = TimeSpan.FromMilliseconds(50);

        private bool isPanning;
        private Point currentPoint;

        private Point originalGraphPosition = new Point(double.NaN, double.NaN);
        private Point currentGraphPosition = new Point(double.NaN, double.NaN);
        private Point updatedGraphPosition = new Point(double.NaN, double.NaN);
        /// <summary>
        /// DateTime.MinValue guarantees that the first move after activation passes the throttle.
        /// </summary>
        private DateTime stamp = DateTime.MinValue;

        public PanningTool()
            : base(ToolName)
        {
            this.Cursor = DiagramCursors.Panning;
        }

        /// <summary>
        /// Each step shifts the graph by the screen-space pointer delta since the last published
        /// step. For example, with the graph at (100,50), a last point of (10,10) and a new point
        /// of (25,5), the new position is (115,45). Only when a step is published do currentPoint
        /// and currentGraphPosition move forward, so throttled moves do not lose distance.
        /// </summary>
        public override bool MouseMove(PointerArgs e)
        {
            if (this.IsActive && this.HitItem == null && this.ToolService.IsMouseDown && (this.isPanning || this.StartPan(e)))
            {
                if (DateTime.Now - this.stamp < timeDelta)
                    return true;

                this.stamp = DateTime.Now;

                this.Graph.IsMouseCaptured = true;

                var screenPosition = e.Point;

                var x = this.currentGraphPosition.X + screenPosition.X - this.currentPoint.X;
                var y = this.currentGraphPosition.Y + screenPosition.Y - this.currentPoint.Y;
                this.updatedGraphPosition = new Point(x, y);

                var eventArgs = new PositionChangedEventArgs(this.currentGraphPosition, this.updatedGraphPosition);
                this.Graph.PublishDiagramEvent(DiagramEvent.PanDelta, eventArgs);

                this.currentPoint = screenPosition;
                this.currentGraphPosition = this.updatedGraphPosition;

                return true;
            }

            return base.MouseMove(e);
        }

        /// <summary>
        /// Panning always restarts from the graph's actual position, and the cancelable start event
        /// is raised again for every new press.
        /// </summary>
        public override bool MouseDown(PointerArgs e)
        {
            this.originalGraphPosition = this.Graph.Position;
            this.currentGraphPosition = this.originalGraphPosition;
            this.isPanning = false;
            this.InitialPoint = this.currentPoint = e.Point;
            return base.MouseDown(e);
        }

        public override bool MouseUp(PointerArgs e)
        {
            if (this.IsActive)
            {
                if (this.isPanning)
                {
                    this.Graph.PublishDiagramEvent(DiagramEvent.PanCompleted, new PositionChangedEventArgs(this.InitialPoint.Value, e.Point));
                }

                this.isPanning = false;
                this.ToolService.ActivatePrimaryTool();
            }

            return base.MouseUp(e);
        }

        /// <summary>
        /// Releasing Ctrl, or pressing any key while Ctrl is up, ends panning mode and returns
        /// true.
        /// </summary>
        public override bool KeyDown(KeyArgs key)
        {
            if (this.IsActive)
            {
                bool success = base.KeyDown(key);

                if (!this.ToolService.IsControlDown)
                {
                    this.ToolService.ActivatePrimaryTool();
                    return true;
                }

                return success;
            }

            return false;
        }

        /// <summary>
        /// The positions go back to NaN so stale coordinates cannot leak into the next activation.
        /// MouseDown sets them again anyway.
        /// </summary>
        protected override void OnDeactivated()
        {
            base.OnDeactivated();

            this.originalGraphPosition = new Point(double.NaN, double.NaN);
            this.currentGraphPosition = new Point(double.NaN, double.NaN);
            this.updatedGraphPosition = new Point(double.NaN, double.NaN);
        }

        /// <summary>
        /// Publishing the event returns whether a listener cancelled it. A cancelled start leaves
        /// isPanning false, so the next move asks again.
        /// </summary>
        private bool StartPan(PointerArgs e)
        {
            CancelingPositionChangedEventArgs eventArg = new CancelingPositionChangedEventArgs(this.currentPoint, e.Point);
            bool isCanceled = this.Graph.PublishDiagramEvent(DiagramEvent.Panning, eventArg);
            this.isPanning = !isCanceled;
            return this.isPanning;
        }
    }
}
