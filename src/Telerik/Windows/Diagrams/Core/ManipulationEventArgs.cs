// ReSharper disable CheckNamespace

namespace Telerik.Windows.Diagrams.Core
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Represents an event data for connection editing - Start/End.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Type: {ManipulationStatus}")]
    public sealed class ManipulationEventArgs : CancelingEventArgs
    {
        /// <summary>
        /// Connection is taken from the edit point and Shape from the connector, so each is null
        /// when its source is null. Otherwise each holds the value read at construction and is not
        /// refreshed later.
        /// </summary>
        public ManipulationEventArgs(IConnectionEditPoint manipulationPoint, IConnector connector, Point currentPosition, ManipulationStatus status)
        {
            this.ManipulationPoint = manipulationPoint;
            this.Connection = manipulationPoint == null ? null : manipulationPoint.Connection;
            this.Connector = connector;
            this.Shape = connector == null ? null : connector.Shape;
            // The status and position are stored as given, and only the constructor can set them.
            this.ManipulationStatus = status;
            this.CurrentPosition = currentPosition;
        }

        public IConnection Connection { get; private set; }

        public IConnectionEditPoint ManipulationPoint { get; private set; }

        public IShape Shape { get; private set; }

        public Point CurrentPosition { get; private set; }

        public ManipulationStatus ManipulationStatus { get; private set; }

        public IConnector Connector { get; private set; }
    }
}
