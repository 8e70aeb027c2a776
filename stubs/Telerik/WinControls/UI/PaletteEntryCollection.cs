// Part of the stand-in for the UI library's chart engine.
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    /// <summary>The entries of a palette, in the order they are handed out.</summary>
    public class PaletteEntryCollection : Collection<PaletteEntry>
    {
    }
}
