// Part of the stand-in for the UI library's diagram: the data of the end of an item's text edit.
namespace Telerik.WinControls.UI.Diagrams
{
    public class RadRoutedEditEventArgs : RoutedEventArgs
    {
        public RadRoutedEditEventArgs(RoutedEvent routedEvent, object source, object newValue, bool isCommitted)
            : base(routedEvent, source)
        {
            this.NewValue = newValue;
            this.IsCommitted = isCommitted;
        }

        public object NewValue { get; private set; }

        public bool IsCommitted { get; private set; }
    }
}
