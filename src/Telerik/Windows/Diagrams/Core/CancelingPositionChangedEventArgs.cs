namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents positon changed event data.
    /// </summary>
    public class CancelingPositionChangedEventArgs : CancelingManipulationEventArgs
    {
        /// <summary>
        /// The current position goes to the base and is exposed as MousePosition. Only the start
        /// position is stored here.
        /// </summary>
        public CancelingPositionChangedEventArgs(Point startMousePosition, Point currentMousePosition)
            : base(currentMousePosition)
        {
            this.StartMousePosition = startMousePosition;
        }

        /// <summary>
        /// The starting position of the mouse (when the drag &amp; drop operation started)
        /// </summary>
        public Point StartMousePosition { get; private set; }
    }
}
