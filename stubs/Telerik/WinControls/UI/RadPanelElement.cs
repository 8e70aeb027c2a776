// Part of the stand-in for the UI library (used by the diagram's settings pane): a panel's element; PanelBorder is its border.
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class RadPanelElement : LightVisualElement
    {
        public RadPanelElement()
        {
            PanelFill = new FillPrimitive();
            PanelBorder = new BorderPrimitive();
            Children.Add(PanelFill);
            Children.Add(PanelBorder);
        }

        public FillPrimitive PanelFill { get; }

        public BorderPrimitive PanelBorder { get; }
    }
}
