// Part of the stand-in for the UI library: the message hooks a message listener wants.
using System;

namespace Telerik.WinControls
{
    [Flags]
    public enum InstalledHook
    {
        None = 0,
        GetMessage = 1,
        CallWndProc = 2,
        SystemMessage = 4
    }
}
