// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A line series whose area down to the axis is filled.</summary>
    public class AreaSeries : LineSeries, Telerik.WinControls.Primitives.IImageElement
    {
        public AreaSeries()
        {
            this.SetDefaultValueOverride(PointSizeProperty, SizeF.Empty);
        }

        public AreaSeries(string valueMember)
            : base(valueMember)
        {
            this.SetDefaultValueOverride(PointSizeProperty, SizeF.Empty);
        }

        public AreaSeries(string valueMember, string categoryMember)
            : base(valueMember, categoryMember)
        {
            this.SetDefaultValueOverride(PointSizeProperty, SizeF.Empty);
        }

        public AreaSeriesStrokeMode StrokeMode { get; set; } = AreaSeriesStrokeMode.All;

        public Image Image { get; set; }

        public int ImageIndex { get; set; } = -1;

        public string ImageKey { get; set; }

        public ImageLayout ImageLayout { get; set; } = ImageLayout.None;

        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleCenter;

        public float ImageOpacity { get; set; } = 1;

        protected override void OnApplyPalette()
        {
            base.OnApplyPalette();
            PaletteEntry entry = this.Palette;
            if (entry != null)
            {
                this.SetValue(BackColorProperty, Color.FromArgb(160, entry.Fill));
            }
        }
    }
}
