// Part of the stand-in for the UI library: a property name and the name a data filter shows for it (the handler may change it).
using System;

namespace Telerik.WinControls.UI
{
    public class PropertyDisplayNameNeededEventArgs : EventArgs
    {
        public PropertyDisplayNameNeededEventArgs(string propertyName)
        {
            PropertyName = propertyName;
            DisplayName = propertyName;
        }

        public string PropertyName { get; }

        public string DisplayName { get; set; }
    }
}
