// Part of the stand-in for the UI library's diagram: an interface the diagram's items and services are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IManipulationPointService
    {
        event EventHandler<ManipulationEventArgs> ManipulationCompleted;

        event EventHandler<ManipulationEventArgs> ManipulationStarted;

        event EventHandler Manipulating;

        IConnectionEditPoint ManipulationPoint { get; set; }

        int PointIndex { get; set; }

        IList<Point> InitialPoints { get; set; }

        IConnection Connection { get; set; }

        bool IsManipulating { get; }

        void InitializeManipulation( IConnectionEditPoint manipulationPoint );

        bool StartManipulate( Point currentPoint );

        bool CompleteManipulation( Point currentPoint );

        void Manipulate( Point newPoint );

        void CleanManipulation();

        bool OnManipulationCompleted( ManipulationEventArgs args );

        bool OnManipulationStarted( IConnectionEditPoint editPoint, IConnector connector, Point currentPosition );
    }
}
