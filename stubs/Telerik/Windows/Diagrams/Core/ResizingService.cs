// Part of the stand-in for the UI library's diagram: the service that resizes the selected items by a corner of their bounds: each shape keeps its place and share within the bounds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class ResizingService : GraphServiceBase, IResizingService
    {
        private IList<IDiagramItem> items;
        private Dictionary<IShape, Rect> startBounds;
        private Rect initialBounds;
        private Rect currentBounds;
        private ResizeDirection direction;
        private Point startPoint;
        private double angle;

        public ResizingService(IGraphInternal graph)
            : base(graph)
        {
        }

        public event EventHandler<CancelingManipulationEventArgs> StartResizing;

        public event EventHandler<ResizingEventArgs> Resizing;

        public event EventHandler<ResizingEventArgs> CompleteResizing;

        public bool IsResizing { get; private set; }

        public virtual void InitializeResize(IEnumerable<IDiagramItem> newSelectedItems, double adornerAngle, Rect bounds, ResizeDirection resizeDirection, Point startPoint)
        {
            this.items = newSelectedItems.ToList();
            this.startBounds = this.items.OfType<IShape>().ToDictionary(s => s, s => s.Bounds);
            this.initialBounds = this.currentBounds = bounds;
            this.direction = resizeDirection;
            this.startPoint = startPoint;
            this.angle = adornerAngle;
        }

        public virtual bool StartResize(Point currentPoint)
        {
            this.IsResizing = true;
            if (this.StartResizing != null)
            {
                var e = new CancelingManipulationEventArgs(currentPoint);
                this.StartResizing(this, e);
                this.IsResizing = !e.Cancel;
            }

            return this.IsResizing;
        }

        public virtual void Resize(Point newPoint)
        {
            if (this.items == null)
            {
                return;
            }

            Point center = this.initialBounds.Center();
            Point start = this.startPoint.Rotate(center, -this.angle);
            Point current = newPoint.Rotate(center, -this.angle);
            double dx = current.X - start.X;
            double dy = current.Y - start.Y;
            double left = this.initialBounds.Left;
            double top = this.initialBounds.Top;
            double right = this.initialBounds.Right;
            double bottom = this.initialBounds.Bottom;
            double minimum = DiagramConstants.MinimumShapeSize;
            switch (this.direction)
            {
                case ResizeDirection.NorthWestSouthEast:
                    left = Math.Min(left + dx, right - minimum);
                    top = Math.Min(top + dy, bottom - minimum);
                    break;
                case ResizeDirection.NorthEastSouthWest:
                    right = Math.Max(right + dx, left + minimum);
                    top = Math.Min(top + dy, bottom - minimum);
                    break;
                case ResizeDirection.SouthEastNorthWest:
                    right = Math.Max(right + dx, left + minimum);
                    bottom = Math.Max(bottom + dy, top + minimum);
                    break;
                case ResizeDirection.SouthWestNorthEast:
                    left = Math.Min(left + dx, right - minimum);
                    bottom = Math.Max(bottom + dy, top + minimum);
                    break;
                case ResizeDirection.Left:
                    left = Math.Min(left + dx, right - minimum);
                    break;
                case ResizeDirection.Right:
                    right = Math.Max(right + dx, left + minimum);
                    break;
                case ResizeDirection.Top:
                    top = Math.Min(top + dy, bottom - minimum);
                    break;
                case ResizeDirection.Bottom:
                    bottom = Math.Max(bottom + dy, top + minimum);
                    break;
            }

            Rect newBounds = new Rect(left, top, right - left, bottom - top);
            double scaleX = this.initialBounds.Width > 0 ? newBounds.Width / this.initialBounds.Width : 1;
            double scaleY = this.initialBounds.Height > 0 ? newBounds.Height / this.initialBounds.Height : 1;
            foreach (KeyValuePair<IShape, Rect> pair in this.startBounds)
            {
                Rect old = pair.Value;
                pair.Key.Position = new Point(newBounds.X + ((old.X - this.initialBounds.X) * scaleX), newBounds.Y + ((old.Y - this.initialBounds.Y) * scaleY));
                pair.Key.Width = Math.Max(minimum, old.Width * scaleX);
                pair.Key.Height = Math.Max(minimum, old.Height * scaleY);
            }

            this.currentBounds = newBounds;
            if (this.Resizing != null)
            {
                this.Resizing(this, new ResizingEventArgs(this.items, newBounds, newPoint));
            }
        }

        public virtual void CompleteResize(Rect bounds, Point mousePoint)
        {
            this.IsResizing = false;
            foreach (IContainerShape container in this.items.Select(i => i.ParentContainer).Where(c => c != null).Distinct().ToList())
            {
                container.RefreshBounds();
            }

            if (this.CompleteResizing != null)
            {
                this.CompleteResizing(this, new ResizingEventArgs(this.items, this.currentBounds, mousePoint));
            }

            this.items = null;
        }
    }
}
