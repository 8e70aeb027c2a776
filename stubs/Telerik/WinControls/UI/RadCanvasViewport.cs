// Part of the stand-in for the UI library: an element whose children are placed where their bounds say.
namespace Telerik.WinControls.UI
{
    public class RadCanvasViewport : LightVisualElement
    {
    }
}
