// Part of the stand-in for the UI library (used by the diagram's settings pane): a caption strip with an icon, the text and a close button at the right end; a press on the close button clicks the element's CloseButton.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTitleBar : Control, ISupportInitialize
    {
        private const int ButtonWidth = 28;
        private RootRadElement root;

        public RadTitleBar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            TitleBarElement = new RadTitleBarElement();
            TitleBarElement.SystemButtons.MinSize = new Size(ButtonWidth, 0);
            TitleBarElement.SystemButtons.Size = new Size(ButtonWidth, 0);
        }

        public RadTitleBarElement TitleBarElement { get; }

        public RootRadElement RootElement => root ?? (root = new ControlRootElement(this, TitleBarElement));

        public RadElement GetChildAt(int index) => RootElement.Children[index];

        public bool AllowResize { get; set; } = true;

        /// <summary>
        /// Only stored here. In Telerik, when this is true, the bar minimizes, maximizes, closes
        /// and moves the form that owns it; this stub never touches a form.
        /// </summary>
        public bool CanManageOwnerForm { get; set; } = true;

        public Icon ImageIcon { get; set; }

        protected override Size DefaultSize => new Size(200, 28);

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only the close button answers a click here, and minimize and maximize are neither
            // drawn nor reachable, unlike in Telerik's title bar.
            if (e.Button == MouseButtons.Left && e.X >= Width - ButtonWidth)
            {
                TitleBarElement.CloseButton.PerformClick();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 4;
            Image icon = TitleBarElement.IconPrimitive.Image;
            if (icon != null)
            {
                e.Graphics.DrawImage(icon, x, (Height - 16) / 2, 16, 16);
                x += 20;
            }

            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(x, 0, Math.Max(0, Width - x - ButtonWidth), Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, TitleBarElement.CloseButton.Text, Font, new Rectangle(Width - ButtonWidth, 0, ButtonWidth, Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
