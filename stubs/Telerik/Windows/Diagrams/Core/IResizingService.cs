// Part of the stand-in for the UI library's diagram: the service that resizes the selected items.
using System;
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IResizingService
    {
        event EventHandler<CancelingManipulationEventArgs> StartResizing;

        event EventHandler<ResizingEventArgs> Resizing;

        event EventHandler<ResizingEventArgs> CompleteResizing;

        bool IsResizing { get; }

        void InitializeResize(IEnumerable<IDiagramItem> newSelectedItems, double adornerAngle, Rect bounds, ResizeDirection resizeDirection, Point startPoint);

        bool StartResize(Point currentPoint);

        void Resize(Point newPoint);

        void CompleteResize(Rect bounds, Point mousePoint);
    }
}
