// Part of the stand-in for the UI library: the data of a toggle state change.
using System;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState)
        {
            this.ToggleState = toggleState;
        }

        public ToggleState ToggleState { get; private set; }
    }
}
