// Part of the stand-in for the UI library: which value layers a reset clears.
using System;

namespace Telerik.WinControls
{
    [Flags]
    public enum ValueResetFlags
    {
        None = 0,
        Local = 1,
        DefaultValueOverride = 2,
        Style = 4,
        Animation = 8,
        Binding = 16,
        All = Local | DefaultValueOverride | Style | Animation | Binding
    }
}
