// Part of the stand-in for the UI library: a split panel's element: its fill (first child) and its
// border (second child), which the panel draws while they are visible.
namespace Telerik.WinControls.UI
{
    public class SplitPanelElement : LightVisualElement
    {
        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            Children.Add(new LightVisualElement { Name = "Fill" });
            Children.Add(new LightVisualElement { Name = "Border" });
        }
    }
}
