// Part of the stand-in for the UI library's diagram: an interface the diagram's items and services are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IAdornerService
    {
        double AdornerAngle { get; }

        Rect AdornerBounds { get; }

        Rect InflatedAdornerBounds { get; }

        double ResizeActivationRadius { get; }

        double RotateActivationRadius { get; }

        Point RotationPoint();

        Point TopLeft();

        Point TopRight();

        Point BottomLeft();

        Point BottomRight();

        Point Center();

        void UpdateSelectedItems(IEnumerable<IDiagramItem> newItems);

        void UpdateAdornerBounds(Rect newBounds);

        void UpdateAdornerBounds(Point deltaPosition, double deltaWidth = 0, double deltaHeight = 0);

        void UpdateAdornerAngle(double newAngle = double.NaN);
    }
}
