// Part of the stand-in for the UI library (used by the diagram's settings pane): a colour swatch; a click picks another colour in a colour dialog; ValueChanged follows every change.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadColorBox : Control, ISupportInitialize
    {
        public RadColorBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(100, 20);
            ColorBoxElement = new RadColorBoxElement();
            ColorBoxElement.ValueChanged += (s, e) =>
            {
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        public event EventHandler ValueChanged;

        /// <summary>The element holding the colour.</summary>
        public RadColorBoxElement ColorBoxElement { get; }

        public Color Value
        {
            get { return ColorBoxElement.Value; }
            set { ColorBoxElement.Value = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ColorBoxElement.PickColor();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var swatch = new Rectangle(2, 2, Math.Max(0, Width - 5), Math.Max(0, Height - 5));
            using (var brush = new SolidBrush(Value))
            {
                e.Graphics.FillRectangle(brush, swatch);
            }

            e.Graphics.DrawRectangle(Pens.Gray, swatch);
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
