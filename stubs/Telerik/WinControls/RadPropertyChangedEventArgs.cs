// Part of the stand-in for the UI library: tells which property changed, from which value to which.
using System;

namespace Telerik.WinControls
{
    public class RadPropertyChangedEventArgs : EventArgs
    {
        public RadPropertyChangedEventArgs(RadProperty property, RadPropertyMetadata metadata, object oldValue, object newValue)
        {
            this.Property = property;
            this.Metadata = metadata;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public RadProperty Property { get; private set; }

        public RadPropertyMetadata Metadata { get; private set; }

        public object OldValue { get; private set; }

        public object NewValue { get; private set; }

        public ValueSource OldValueSource { get; internal set; }

        public ValueSource NewValueSource { get; internal set; }

        public bool IsNewValueSet
        {
            get { return this.NewValue != RadProperty.UnsetValue; }
        }
    }
}
