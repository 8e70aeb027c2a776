// Part of the stand-in for the UI library (used by the diagram's ribbon bar): a colour swatch element; a click picks another colour in a colour dialog; ValueChanged follows every change.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadColorBoxElement : LightVisualElement
    {
        private Color value = Color.White;

        public RadColorBoxElement()
        {
            DrawFill = true;
            DrawBorder = true;
            GradientStyle = GradientStyles.Solid;
            BackColor = value;
            MinSize = new Size(40, 20);
        }

        public event EventHandler ValueChanged;

        /// <summary>A read-only box opens no colour dialog.</summary>
        public bool ReadOnly { get; set; }

        public HorizontalAlignment TextAlign { get; set; }

        public Color Value
        {
            get { return this.value; }
            set
            {
                if (this.value == value)
                {
                    return;
                }

                this.value = value;
                BackColor = value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>At least a line of text high, as a colour box with its text field is.</summary>
        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            SizeF size = base.MeasureOverride(availableSize);
            return new SizeF(size.Width, Math.Max(size.Height, Font.Height + 4));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            PickColor();
        }

        /// <summary>Lets the user pick another colour in a colour dialog (not when read-only).</summary>
        public void PickColor()
        {
            if (ReadOnly)
            {
                return;
            }

            using (var dialog = new ColorDialog { Color = Value })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Value = dialog.Color;
                }
            }
        }
    }
}
