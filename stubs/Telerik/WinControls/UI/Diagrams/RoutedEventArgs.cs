// Part of the stand-in for the UI library's diagram: the data of an event raised by a diagram element.
using System;

namespace Telerik.WinControls.UI.Diagrams
{
    public class RoutedEventArgs : EventArgs
    {
        public RoutedEventArgs()
        {
        }

        public RoutedEventArgs(RoutedEvent routedEvent)
        {
            this.RoutedEvent = routedEvent;
        }

        public RoutedEventArgs(RoutedEvent routedEvent, object source)
        {
            this.RoutedEvent = routedEvent;
            this.Source = source;
        }

        public RoutedEvent RoutedEvent { get; set; }

        public object Source { get; set; }

        public object OriginalSource { get; set; }

        public bool Handled { get; set; }
    }
}
