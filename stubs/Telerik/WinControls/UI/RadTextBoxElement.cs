// Part of the stand-in for the UI library: the element of a text box.
namespace Telerik.WinControls.UI
{
    public class RadTextBoxElement : LightVisualElement
    {
    }
}
