// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.Charting
{
    /// <summary>A property of a chart node changed.</summary>
    public class RadPropertyEventArgs : EventArgs
    {
        public RadPropertyEventArgs(int key, object oldValue, object newValue)
        {
            this.Key = key;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public int Key { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
        public bool Cancel { get; set; }
    }
}
