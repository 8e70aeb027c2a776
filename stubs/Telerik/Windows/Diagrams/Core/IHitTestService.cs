// Part of the stand-in for the UI library's diagram: an interface the diagram's items and services are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IHitTestService
    {
        IShape ShapeUnderMouse { get; }

        IDiagramItem ItemUnderMouse { get; }

        IEnumerable<IShape> GetTopShapesUnderPoint( Point point );

        IEnumerable<IConnection> GetTopConnectionsUnderPoint( Point point );

        IEnumerable<IShape> GetShapesNearPoint( Point point, double delta );

        IEnumerable<IDiagramItem> GetItemsNearPoint( Point point, double delta );

        IDiagramItem GetTopItemNearPoint( Point point, double delta );

        IEnumerable<IShape> GetShapesUnderRect( Rect rect );

        IEnumerable<IConnection> GetConnectionsUnderRect( Rect rect );

        IEnumerable<IDiagramItem> GetItemsUnderRect( Rect rect );
    }
}
