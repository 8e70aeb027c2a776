// Part of the stand-in for the UI library: an element that shows a text.
namespace Telerik.WinControls.UI
{
    public class RadLabelElement : LightVisualElement
    {
        public RadLabelElement()
        {
        }

        public RadLabelElement(string text)
        {
            this.Text = text;
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.Children.Add(new Telerik.WinControls.Layouts.ImageAndTextLayoutPanel { Visibility = ElementVisibility.Collapsed });
        }
    }
}
