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

        public RadAutoSizeMode AutoSizeMode { get; set; } = RadAutoSizeMode.WrapAroundChildren;

        public bool SerializeChildren { get; set; }

        public System.Windows.Forms.Orientation TextOrientation { get; set; } = System.Windows.Forms.Orientation.Horizontal;

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.Children.Add(new Telerik.WinControls.Layouts.ImageAndTextLayoutPanel { Visibility = ElementVisibility.Collapsed });
        }
    }
}
