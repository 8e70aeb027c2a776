// Part of the stand-in for the UI library (used by the diagram's settings pane): a borderless form that draws its own border of BorderWidth pixels in BorderColor.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class ShapedForm : Form, ISupportInitialize
    {
        private Color borderColor = Color.FromArgb(59, 90, 130);
        private int borderWidth = 1;

        public ShapedForm()
        {
            FormBorderStyle = FormBorderStyle.None;
        }

        public string ThemeName { get; set; }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderWidth > 0)
            {
                using (var pen = new Pen(borderColor, borderWidth))
                {
                    e.Graphics.DrawRectangle(pen, borderWidth / 2f, borderWidth / 2f, Width - borderWidth, Height - borderWidth);
                }
            }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
