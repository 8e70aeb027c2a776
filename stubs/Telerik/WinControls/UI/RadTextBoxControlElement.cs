// Part of the stand-in for the UI library: an element that edits a text: it shows a text box over its bounds while it is visible.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTextBoxControlElement : LightVisualElement
    {
        public bool AcceptsReturn { get; set; }

        public bool Multiline { get; set; }

        public HorizontalAlignment TextAlign { get; set; }

        public int SelectionStart { get; set; }

        public int SelectionLength { get; set; }

        public void SelectAll()
        {
            this.SelectionStart = 0;
            this.SelectionLength = this.Text == null ? 0 : this.Text.Length;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.KeyChar == '\b')
            {
                if (!string.IsNullOrEmpty(this.Text))
                {
                    this.Text = this.Text.Substring(0, this.Text.Length - 1);
                }
            }
            else if (!char.IsControl(e.KeyChar) || (e.KeyChar == '\r' && this.AcceptsReturn && this.Multiline))
            {
                this.Text = (this.Text ?? string.Empty) + (e.KeyChar == '\r' ? Environment.NewLine : e.KeyChar.ToString());
            }
        }
    }
}
