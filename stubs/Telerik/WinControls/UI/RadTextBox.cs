// Part of the stand-in for the UI library: a text box with a hint text for when it is empty.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTextBox : TextBox, ISupportInitialize
    {
        private RootRadElement root;

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this));

        private string nullText;

        // Drawn in grey while the box is empty and not focused (also when focused with ShowNullText).
        public string NullText
        {
            get { return nullText; }
            set { nullText = value; Invalidate(); }
        }

        public string ThemeName { get; set; }

        public bool ShowNullText { get; set; }

        public bool AutoScroll { get; set; }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_PAINT = 0x000F;
            if (m.Msg != WM_PAINT || TextLength > 0 || string.IsNullOrEmpty(nullText) || (Focused && !ShowNullText)) return;
            using (var g = CreateGraphics())
                TextRenderer.DrawText(g, nullText, Font, ClientRectangle, SystemColors.GrayText, BackColor, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.TextBoxControl);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
