// Part of the stand-in for the UI library: a push button.
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadButton : Button, ISupportInitialize
    {
        private RootRadElement root;

        // Mono draws a button's text only where a whole line fits in the button less 4 pixels each side,
        // and its fonts' lines are a pixel taller than Font.Height: a 24-pixel button with a 10-point font
        // showed no text. As the library's button does, the text is drawn clipped to the button instead.
        public RadButton()
        {
            FieldInfo flags = typeof(ButtonBase).GetField("text_format_flags", BindingFlags.NonPublic | BindingFlags.Instance);
            flags?.SetValue(this, (TextFormatFlags)flags.GetValue(this) & ~TextFormatFlags.TextBoxControl);
        }

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this));

        private DisplayStyle displayStyle = DisplayStyle.ImageAndText;

        // Image shows the image without the text (the text is kept); Text and ImageAndText as a button does.
        public DisplayStyle DisplayStyle
        {
            get { return displayStyle; }
            set { displayStyle = value; Invalidate(); }
        }

        public string ThemeName { get; set; }

        // The library's button element; this button is a Windows Forms button, so the element only carries settings.
        public RadButtonElement ButtonElement { get; } = new RadButtonElement();

        public ContentAlignment ImageAlignment
        {
            get { return ImageAlign; }
            set { ImageAlign = value; }
        }

        public ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (displayStyle != DisplayStyle.Image)
            {
                base.OnPaint(pevent);
                return;
            }
            bool pressed = MouseButtons == MouseButtons.Left && ClientRectangle.Contains(PointToClient(MousePosition));
            ControlPaint.DrawButton(pevent.Graphics, ClientRectangle, !Enabled ? ButtonState.Inactive : pressed ? ButtonState.Pushed : ButtonState.Normal);
            if (Image == null) return;
            var bounds = Rectangle.Inflate(ClientRectangle, -3, -3);
            var at = new Point(bounds.X + (bounds.Width - Image.Width) / 2, bounds.Y + (bounds.Height - Image.Height) / 2);
            if (Enabled) pevent.Graphics.DrawImage(Image, at);
            else ControlPaint.DrawImageDisabled(pevent.Graphics, Image, at.X, at.Y, BackColor);
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
