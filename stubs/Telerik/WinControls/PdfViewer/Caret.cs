// Part of the stand-in for the UI library's PDF viewer: the blinking text caret on a page.
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Fixed.Text;

namespace Telerik.WinControls.PdfViewer
{
    public class Caret
    {
        private readonly RadFixedPageElement owner;
        private readonly Timer timer = new Timer { Interval = 500 };
        private bool shown;
        private bool blinkOn;
        private RectangleF bounds;

        public Caret(RadFixedPageElement owner)
        {
            this.owner = owner;
            this.timer.Tick += (sender, e) =>
            {
                this.blinkOn = !this.blinkOn;
                this.owner.Invalidate();
            };
        }

        public void Show()
        {
            this.shown = this.blinkOn = true;
            this.timer.Start();
            this.owner.Invalidate();
        }

        public void Hide()
        {
            this.shown = false;
            this.timer.Stop();
            this.owner.Invalidate();
        }

        // A line as high as the character after the position, in page units.
        public void UpdateUI(TextPosition position)
        {
            if (position == null || position.TextPage == null || position.TextPage.Length == 0)
            {
                this.bounds = RectangleF.Empty;
                return;
            }

            int index = position.Index < position.TextPage.Length ? position.Index : position.TextPage.Length - 1;
            System.Windows.Rect box = position.TextPage.GetBox(index);
            System.Windows.Point location = position.Location;
            this.bounds = new RectangleF((float)location.X, (float)box.Top, 1, (float)box.Height);
            this.owner.Invalidate();
        }

        public void Paint(IGraphics graphics)
        {
            if (!this.shown || !this.blinkOn || this.bounds.IsEmpty || this.owner.PdfViewerElement == null)
            {
                return;
            }

            float scale = this.owner.PdfViewerElement.ScaleFactor;
            graphics.FillRectangle(Rectangle.Round(new RectangleF(this.bounds.X * scale, this.bounds.Y * scale, 1, this.bounds.Height * scale)), Color.Black);
        }
    }
}
