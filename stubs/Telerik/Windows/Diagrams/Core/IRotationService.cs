// Part of the stand-in for the UI library's diagram: an interface the diagram's items and services are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IRotationService
    {
        event EventHandler<CancelingManipulationEventArgs> StartRotating;

        event EventHandler<RotatingEventArgs> Rotating;

        event EventHandler<RotatingEventArgs> CompleteRotating;

        bool IsRotating { get; }

        Point RotationOrigin { get; set; }

        void InitializeRotate(IEnumerable<IDiagramItem> newSelectedItems, double adornerAngle, Rect bounds);

        bool StartRotate(Point currentPoint);

        void CompleteRotate(Point mousePoint);

        void Rotate(Point mousePosition);
    }
}
