// Part of the stand-in for the UI library's diagram: an interface the diagram's items and services are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IControllerService
    {
        IConnection CreateConnection(IShape source, IShape target);

        ICommand BeginConnectionCreation(IConnection connection);

        ICommand CompleteConnectionCreation(IConnection connection);

        IConnection CreateConnection(Point startPoint, Point endPoint);

        ITextShape CreateTextShape();

        IGeometryShape CreateGeometryShape(ref ICommand command);

        ICommand BeginShapeCreation(IShape shape);

        ICommand CompleteShapeCreation(IShape shape);
    }
}
