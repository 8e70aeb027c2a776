// Part of the stand-in for the UI library: how a property follows the property it is bound to.
using System;

namespace Telerik.WinControls
{
    [Flags]
    public enum PropertyBindingOptions
    {
        OneWay = 1,
        TwoWay = 2,
        NoChangeNotify = 4,
        PreserveAsLocalValue = 8
    }
}
