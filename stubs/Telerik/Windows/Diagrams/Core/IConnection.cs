// Part of the stand-in for the UI library's diagram: a connection of the diagram: a line from a source (shape or point) to a target, through its connection points.
using System;
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IConnection : IDiagramItem
    {
        event EventHandler<ManipulationPointActivatedEventArgs<IConnectionEditPoint>> ManipulationPointActivated;

        IShape Source { get; set; }

        IShape Target { get; set; }

        Point StartPoint { get; set; }

        Point EndPoint { get; set; }

        IList<Point> ConnectionPoints { get; set; }

        ConnectionType ConnectionType { get; set; }

        Geometry Geometry { get; }

        string SourceConnectorPosition { get; set; }

        string TargetConnectorPosition { get; set; }

        IConnector SourceConnectorResult { get; }

        IConnector TargetConnectorResult { get; }

        CapType SourceCapType { get; set; }

        CapType TargetCapType { get; set; }

        System.Drawing.SizeF SourceCapSize { get; set; }

        System.Drawing.SizeF TargetCapSize { get; set; }

        bool IsModified { get; set; }

        bool Route { get; set; }

        double BezierTension { get; set; }

        IEnumerable<IConnectionEditPoint> ManipulationPoints { get; }

        void Attach(IConnector source, IConnector target);

        void Update(bool isManipulating);

        void UpdateDeferredGeometry(Point startPoint, Point endPoint, Point[] connectionPoints);

        void UpdateVisualState();

        bool HitTest(System.Drawing.PointF point);
    }
}
