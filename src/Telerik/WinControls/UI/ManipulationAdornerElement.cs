/*
 * Element that hosts one LightVisualElement child, the adorner point, which can show a centered
 * image. CreateChildElements adds that child with a green border and a 5×5 minimum size, and the
 * image constructor styles it and can set its own minimum. When no image is set and the element is
 * visible, PaintElement draws the element itself as a white rectangle with a ForeColor border.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls.UI.Diagrams;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Telerik.WinControls.UI.Diagrams;

    public class ManipulationAdornerElement : FrameworkElement
    {
        /// <summary>
        /// Created by the field initializer, which runs before any base constructor, so the child
        /// exists whenever CreateChildElements runs.
        /// </summary>
        private LightVisualElement adornerPoint = new LightVisualElement();

        public ManipulationAdornerElement()
        {
            this.SmoothingMode = SmoothingMode.HighQuality;
        }

        public ManipulationAdornerElement(System.Drawing.Image image, int width = 0, int height = 0)
        {
            this.adornerPoint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.adornerPoint.BackgroundImage = image;

            this.adornerPoint.ClipDrawing = false;

            this.adornerPoint.DrawBorder = false;
            // A size is applied only when both width and height are positive; with the default of
            // 0 the minimum size is left as it is.
            if (width > 0 && height > 0)
            {
                this.adornerPoint.MinSize = new System.Drawing.Size(width, height);
            }
        }

        protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
        {
            base.PaintElement(graphics, angle, scale);
            if (this.adornerPoint.BackgroundImage == null && Visibility == Telerik.WinControls.ElementVisibility.Visible)
            {
                // Casts to RadGdiGraphics to reach the underlying GDI+ Graphics, so this branch
                // needs GDI-based graphics; the quality settings then apply to the two drawing
                // calls that follow.
                var gdi = ((RadGdiGraphics)graphics).Graphics;
                gdi.SmoothingMode = SmoothingMode.HighQuality;
                gdi.InterpolationMode = InterpolationMode.HighQualityBicubic;
                gdi.CompositingQuality = CompositingQuality.HighQuality;
                gdi.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawRectangle(new System.Drawing.Rectangle(0, 0, (int)Width, (int)Height), this.ForeColor);
                graphics.FillRectangle(new System.Drawing.Rectangle(0, 0, (int)Width, (int)Height), Color.White);
            }
        }

        public LightVisualElement AdornerPoint
        {
            get
            {
                return this.adornerPoint;
            }
            set
            {
                this.adornerPoint = value;
            }
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            // Neither this element nor its child stretches, so both keep their own sizes within
            // the parent.
            this.StretchHorizontally = this.StretchVertically = false;
            this.adornerPoint.BorderColor = Color.Green;
            this.adornerPoint.MinSize = new Size(5, 5);
            this.adornerPoint.StretchHorizontally = this.adornerPoint.StretchVertically = false;

            this.Children.Add(this.adornerPoint);
        }
    }
}
