// Part of the stand-in for the UI library: what a change of an element property affects.
using System;

namespace Telerik.WinControls
{
    [Flags]
    public enum ElementPropertyOptions
    {
        None = 0,
        AffectsLayout = 1,
        AffectsMeasure = 2,
        AffectsArrange = 4,
        AffectsParentMeasure = 8,
        AffectsParentArrange = 16,
        AffectsDisplay = 32,
        AffectsTheme = 64,
        CanInheritValue = 128,
        InvalidatesLayout = 256,
        Cancelable = 512
    }
}
