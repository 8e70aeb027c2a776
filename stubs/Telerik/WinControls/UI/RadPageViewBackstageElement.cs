// Part of the stand-in for the UI library: a page view's backstage mode: the page items in a panel
// down the left side (its first child).
namespace Telerik.WinControls.UI
{
    public class RadPageViewBackstageElement : RadPageViewElement
    {
        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            Children.Add(new LightVisualElement { Name = "ItemsPanel" });
        }
    }
}
