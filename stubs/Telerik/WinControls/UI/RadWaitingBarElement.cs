// Part of the stand-in for the UI library's PDF viewer: a bar that shows work going on.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    // A block that runs along the bar while waiting.
    public class RadWaitingBarElement : LightVisualElement
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private int step;

        public RadWaitingBarElement()
        {
            this.timer.Tick += (sender, e) =>
            {
                this.step = (this.step + 4) % 100;
                this.Invalidate();
            };
        }

        public bool IsWaiting
        {
            get { return this.timer.Enabled; }
        }

        public void StartWaiting()
        {
            this.timer.Start();
        }

        public void StopWaiting()
        {
            this.timer.Stop();
        }

        protected override void PaintElement(Paint.IGraphics graphics, float angle, SizeF scale)
        {
            graphics.FillRectangle(new Rectangle(Point.Empty, this.Size), Color.White);
            int width = this.Size.Width / 4;
            graphics.FillRectangle(new Rectangle((this.Size.Width - width) * this.step / 100, 2, width, this.Size.Height - 4), Color.SteelBlue);
        }

        protected override void DisposeManagedResources()
        {
            this.timer.Dispose();
            base.DisposeManagedResources();
        }
    }
}
