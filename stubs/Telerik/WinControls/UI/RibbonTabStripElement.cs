// Part of the stand-in for the UI library (used by the diagram's ribbon bar): the row of a ribbon's tab headers.
namespace Telerik.WinControls.UI
{
    public class RibbonTabStripElement : StackLayoutElement
    {
        public RibbonTabStripElement()
        {
            ItemContainer = this;
            ElementSpacing = 2;
        }

        /// <summary>The element holding the headers (the strip itself here).</summary>
        public RadElement ItemContainer { get; }
    }
}
