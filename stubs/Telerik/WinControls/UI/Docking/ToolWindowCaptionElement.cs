// Part of the stand-in for the UI library: the caption of a tool tab strip, showing the active window's text.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public class ToolWindowCaptionElement : Label
    {
        public ToolWindowCaptionElement()
        {
            Dock = DockStyle.Top;
            Height = 20;
            BackColor = SystemColors.ActiveCaption;
            ForeColor = SystemColors.ActiveCaptionText;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>The caption's bounds in the strip.</summary>
        public Rectangle ControlBoundingRectangle => Bounds;
    }
}
