/*
 * Draws a bitmap decoded from a BitmapImage's stream. Setting Source disposes the previously
 * decoded image, decodes the new stream and requests a new measure. PaintCore then draws the
 * decoded image, if there is one, stretched to the element's Width and Height at its own origin
 * and using its Opacity.
 */
namespace Telerik.WinControls.UI.Diagrams
{
    using System.Drawing;
    using Telerik.WinControls.Paint;

    public class Image : FrameworkElement
    {
        private BitmapImage source;
        private System.Drawing.Image image;

        /// <summary>
        /// AutoSize is off, so the element keeps the size it is given rather than sizing to the
        /// picture; mouse input is enabled for it.
        /// </summary>
        protected override void InitializeFields()
        {
            base.InitializeFields();

            AutoSize = false;
            ShouldHandleMouseInput = true;
        }

        public BitmapImage Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;

                if (this.image != null)
                {
                    this.image.Dispose();
                }

                // A null source, a source without a stream, or a stream that fails to decode all
                // leave no image, so nothing is painted.
                if (this.source != null && this.source.StreamSource != null)
                {
                    try
                    {
                        this.image = System.Drawing.Image.FromStream(this.source.StreamSource);
                    }
                    catch
                    {
                        this.image = null;
                    }
                }
                else
                {
                    this.image = null;
                }

                this.InvalidateMeasure();
            }
        }

        public Stretch Stretch { get; set; }

        protected override void PaintCore(IPaintingContext context)
        {
            base.PaintCore(context);

            if (image != null)
            {
                context.DrawImage(image, new RectangleF(PointF.Empty, new System.Drawing.SizeF((float)Width, (float)Height)), this.Opacity);
            }
        }
    }
}
