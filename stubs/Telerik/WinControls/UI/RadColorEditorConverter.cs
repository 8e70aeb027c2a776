// Part of the stand-in for the UI library's chart engine.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    /// <summary>Converts chart colours to and from text (as the standard colour converter).</summary>
    public class RadColorEditorConverter : ColorConverter
    {
    }
}
