// Part of the stand-in for the UI library's diagram: a shape of the diagram: a sized, turnable item connections attach to.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Telerik.WinControls;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IShape : IDiagramItem
    {
        Rect ActualBounds { get; }

        double Width { get; set; }

        double Height { get; set; }

        double MinWidth { get; set; }

        double MinHeight { get; set; }

        double MaxWidth { get; set; }

        double MaxHeight { get; set; }

        double RotationAngle { get; set; }

        Point RenderTransformOrigin { get; set; }

        bool UseGlidingConnector { get; set; }

        GlidingStyle GlidingStyle { get; set; }

        IList<IConnector> Connectors { get; }

        IEnumerable<IConnection> IncomingLinks { get; }

        IEnumerable<IConnection> OutgoingLinks { get; }
    }
}
