// Part of the stand-in for the UI library: a list view's main element.
namespace Telerik.WinControls.UI
{
    public class RadListViewElement : LightVisualElement
    {
        public BaseListViewElement ViewElement { get; } = new BaseListViewElement();
    }
}
