// Part of the stand-in for the UI library's diagram: the data of a position change.
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class PositionChangedRoutedEventArgs : RoutedEventArgs
    {
        public PositionChangedRoutedEventArgs(Point oldPosition, Point newPosition)
        {
            this.OldPosition = oldPosition;
            this.NewPosition = newPosition;
        }

        public Point OldPosition { get; private set; }

        public Point NewPosition { get; private set; }

        public bool Cancel { get; set; }
    }
}
