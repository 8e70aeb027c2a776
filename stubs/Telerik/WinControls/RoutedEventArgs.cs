// Part of the stand-in for the UI library: the data of an event passed up the element tree.
using System;

namespace Telerik.WinControls
{
    public class RoutedEventArgs : EventArgs
    {
        public RoutedEventArgs(EventArgs originalArgs, RoutedEvent routedEvent)
        {
            this.OriginalEventArgs = originalArgs;
            this.RoutedEvent = routedEvent;
        }

        public EventArgs OriginalEventArgs { get; set; }

        public RoutedEvent RoutedEvent { get; set; }

        public bool Canceled { get; set; }

        /// <summary>The object that raised the event first.</summary>
        public object Source { get; set; }
    }
}
