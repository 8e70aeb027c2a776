// Part of the stand-in for the UI library (used by the diagram's ribbon bar): a number element between MinValue and MaxValue; a click on its upper half adds Step, on its lower half takes it away; ValueChanged follows every change.
using System;
using System.Drawing;
using System.Globalization;

namespace Telerik.WinControls.UI
{
    public class RadSpinElement : LightVisualElement
    {
        private decimal value;

        public RadSpinElement()
        {
            DrawBorder = true;
            MinSize = new Size(50, 20);
            Text = "0";
        }

        public event EventHandler ValueChanged;

        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; } = 100;

        public decimal Step { get; set; } = 1;

        public bool ReadOnly { get; set; }

        public bool ShowBorder
        {
            get { return DrawBorder; }
            set { DrawBorder = value; }
        }

        /// <summary>Kept between MinValue and MaxValue.</summary>
        public decimal Value
        {
            get { return value; }
            set
            {
                decimal clamped = Math.Max(MinValue, Math.Min(MaxValue, value));
                if (clamped == this.value)
                {
                    return;
                }

                this.value = clamped;
                Text = clamped.ToString(CultureInfo.CurrentCulture);
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ReadOnly)
            {
                return;
            }

            Rectangle bounds = ControlBoundingRectangle;
            Value += e.Y < bounds.Top + bounds.Height / 2 ? Step : -Step;
        }
    }
}
