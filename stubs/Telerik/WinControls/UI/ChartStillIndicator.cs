// Part of the stand-in for the UI library's chart engine.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    /// <summary>A fixed vertical line the user can drag over a chart.</summary>
    public class ChartStillIndicator
    {
        public ChartStillIndicator(string name, Color color, float width)
        {
            this.Name = name;
            this.Color = color;
            this.Width = width;
        }

        public string Name { get; set; }
        public Color Color { get; set; }
        public float Width { get; set; }
        public PointF Point { get; set; }
    }
}
