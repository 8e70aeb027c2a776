// Part of the stand-in for the UI library: a primitive that shows an image and sizes itself to it.
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.Primitives
{
    public class ImagePrimitive : BasePrimitive, IImageElement
    {
        public static readonly RadProperty ImageProperty = LightVisualElement.ImageProperty;
        public static readonly RadProperty ImageIndexProperty = LightVisualElement.ImageIndexProperty;
        public static readonly RadProperty ImageKeyProperty = LightVisualElement.ImageKeyProperty;
        public static readonly RadProperty ImageLayoutProperty = LightVisualElement.ImageLayoutProperty;

        public Image Image
        {
            get { return (Image)this.GetValue(ImageProperty); }
            set { this.SetValue(ImageProperty, value); }
        }

        public int ImageIndex
        {
            get { return (int)this.GetValue(ImageIndexProperty); }
            set { this.SetValue(ImageIndexProperty, value); }
        }

        public string ImageKey
        {
            get { return (string)this.GetValue(ImageKeyProperty); }
            set { this.SetValue(ImageKeyProperty, value); }
        }

        public ImageLayout ImageLayout
        {
            get { return (ImageLayout)this.GetValue(ImageLayoutProperty); }
            set { this.SetValue(ImageLayoutProperty, value); }
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            SizeF size = base.MeasureOverride(availableSize);
            Image image = this.Image;
            return image == null ? size : new SizeF(System.Math.Max(size.Width, image.Width + this.Padding.Horizontal), System.Math.Max(size.Height, image.Height + this.Padding.Vertical));
        }

        public override void PaintPrimitive(IGraphics graphics, float angle, SizeF scale)
        {
            new ImagePrimitiveImpl(this).PaintImage(graphics, this.Image, this.GetClientRectangle(this.Size), this.ImageLayout, this.Alignment, 1f, false);
        }
    }
}
