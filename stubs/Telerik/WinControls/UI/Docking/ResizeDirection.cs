// Part of the stand-in for the UI library: the edges a window may be resized or snapped at.
using System;

namespace Telerik.WinControls.UI.Docking
{
    [Flags]
    public enum ResizeDirection
    {
        None = 0,
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8
    }
}
