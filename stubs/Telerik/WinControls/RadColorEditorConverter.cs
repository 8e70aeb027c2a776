// Part of the stand-in for the UI library: converts colours for the property grid.
using System.Drawing;

namespace Telerik.WinControls
{
    public class RadColorEditorConverter : ColorConverter
    {
    }
}
