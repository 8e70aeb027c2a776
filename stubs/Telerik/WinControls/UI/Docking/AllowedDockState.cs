// Part of the stand-in for the UI library: the dock states a drag may end in.
using System;

namespace Telerik.WinControls.UI.Docking
{
    [Flags]
    public enum AllowedDockState
    {
        None = 0,
        Docked = 1,
        TabbedDocument = 2,
        AutoHide = 4,
        Floating = 8,
        Hidden = 16,
        All = Docked | TabbedDocument | AutoHide | Floating | Hidden
    }
}
