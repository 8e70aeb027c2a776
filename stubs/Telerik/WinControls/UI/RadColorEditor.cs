// Part of the stand-in for the UI library's chart engine.
using System.Drawing.Design;

namespace Telerik.WinControls.UI
{
    /// <summary>The designer's colour editor of chart colours (the standard colour editor).</summary>
    public class RadColorEditor : ColorEditor
    {
    }
}
