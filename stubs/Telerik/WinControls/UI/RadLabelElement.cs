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

        // The parts the library builds a label of; this label draws itself, so they only carry settings.
        public Telerik.WinControls.Primitives.FillPrimitive LabelFill { get; } = new Telerik.WinControls.Primitives.FillPrimitive();

        public Telerik.WinControls.Primitives.BorderPrimitive LabelBorder { get; } = new Telerik.WinControls.Primitives.BorderPrimitive();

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
