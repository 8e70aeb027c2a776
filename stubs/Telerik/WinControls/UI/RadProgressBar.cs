// Part of the stand-in for the UI library: a progress bar that draws its bar and its text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadProgressBar : Control, ISupportInitialize
    {
        private RootRadElement root;

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this));

        private int minimum, maximum = 100, value1, value2;

        public RadProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        // Values outside Minimum..Maximum are held at the nearer bound.
        public int Value1
        {
            get { return value1; }
            set
            {
                value1 = Math.Max(minimum, Math.Min(maximum, value));
                Invalidate();
            }
        }

        public int Value2
        {
            get { return value2; }
            set
            {
                value2 = Math.Max(minimum, Math.Min(maximum, value));
                Invalidate();
            }
        }

        public bool ShowProgressIndicators { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            g.Clear(BackColor);
            int range = maximum - minimum;
            if (range > 0)
            {
                g.FillRectangle(SystemBrushes.ControlDark, 1, 1, (Width - 2) * (value2 - minimum) / range, Height - 2);
                g.FillRectangle(SystemBrushes.Highlight, 1, 1, (Width - 2) * (value1 - minimum) / range, Height - 2);
            }
            g.DrawRectangle(SystemPens.ControlDarkDark, bounds);
            TextRenderer.DrawText(g, Text, Font, bounds, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
