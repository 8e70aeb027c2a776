// Part of the stand-in for the UI library's chart engine.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    /// <summary>The title over the legend's items.</summary>
    public class LegendTitleElement : LightVisualElement
    {
        public LegendTitleElement()
        {
            this.TextAlignment = ContentAlignment.MiddleCenter;
        }
    }
}
