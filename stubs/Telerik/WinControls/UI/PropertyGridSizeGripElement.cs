// Part of the stand-in for the UI library's PDF viewer: the grip that sizes a side panel.
namespace Telerik.WinControls.UI
{
    public class PropertyGridSizeGripElement : LightVisualElement
    {
    }
}
