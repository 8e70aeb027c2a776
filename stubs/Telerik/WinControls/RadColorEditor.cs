// Part of the stand-in for the UI library: the property grid's colour editor.
using System.Drawing.Design;

namespace Telerik.WinControls
{
    public class RadColorEditor : UITypeEditor
    {
    }
}
