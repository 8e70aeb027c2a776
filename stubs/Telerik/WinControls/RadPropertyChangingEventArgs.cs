// Part of the stand-in for the UI library: a property is about to change; a handler may cancel it.
using System.ComponentModel;

namespace Telerik.WinControls
{
    public class RadPropertyChangingEventArgs : CancelEventArgs
    {
        public RadPropertyChangingEventArgs(RadProperty property, object oldValue, object newValue)
        {
            this.Property = property;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public RadProperty Property { get; private set; }

        public object OldValue { get; private set; }

        public object NewValue { get; set; }
    }
}
