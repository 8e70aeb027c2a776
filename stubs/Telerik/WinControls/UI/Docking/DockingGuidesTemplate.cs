// Part of the stand-in for the UI library: how the docking guides and the docking hint look.
using System.Drawing;

namespace Telerik.WinControls.UI.Docking
{
    public class DockingGuidesTemplate
    {
        /// <summary>The side of one guide button.</summary>
        public int GuideSize { get; set; } = 30;

        public Color GuideBackColor { get; set; } = Color.FromArgb(232, 236, 244);

        public Color GuideArrowColor { get; set; } = Color.FromArgb(60, 100, 170);

        public Color DockingHintBackColor { get; set; } = Color.FromArgb(150, 180, 230);
    }
}
