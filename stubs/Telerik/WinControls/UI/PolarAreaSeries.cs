// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>Polar points joined by a line with the area inside filled.</summary>
    public class PolarAreaSeries : PolarLineSeries, Telerik.WinControls.Primitives.IImageElement
    {
        public Image Image { get; set; }

        public int ImageIndex { get; set; } = -1;

        public string ImageKey { get; set; }

        public ImageLayout ImageLayout { get; set; } = ImageLayout.None;

        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleCenter;

        public float ImageOpacity { get; set; } = 1;

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new PolarAreaPointElement(point);
        }
    }
}
