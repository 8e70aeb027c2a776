// Part of the stand-in for the UI library (used by the diagram's settings pane): the data of a toggle state change that a handler may cancel.
using System.ComponentModel;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class StateChangingEventArgs : CancelEventArgs
    {
        public StateChangingEventArgs(ToggleState oldValue, ToggleState newValue, bool cancel)
            : base(cancel)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public ToggleState OldValue { get; }

        public ToggleState NewValue { get; }
    }
}
