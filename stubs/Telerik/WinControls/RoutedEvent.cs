// Part of the stand-in for the UI library: an event that an element passes up to its parents.
namespace Telerik.WinControls
{
    public class RoutedEvent
    {
        public RoutedEvent(string eventName)
        {
            this.EventName = eventName;
        }

        public string EventName { get; private set; }

        public override string ToString()
        {
            return this.EventName;
        }
    }
}
