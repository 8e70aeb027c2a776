// Part of the stand-in for the UI library's chart engine.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    /// <summary>The grid of an area: lines and stripes at the ticks of its axes.</summary>
    public abstract class ChartGrid : UIChartElement
    {
        public static readonly RadProperty AlternatingBackColorProperty = RadProperty.Register("AlternatingBackColor", typeof(Color), typeof(ChartGrid), new RadPropertyMetadata(Color.FromArgb(20, Color.Gray)));

        protected ChartGrid()
        {
            this.SetDefaultValueOverride(BorderColorProperty, Color.FromArgb(60, Color.Gray));
            this.SetDefaultValueOverride(BackColorProperty, Color.Transparent);
        }

        public Color AlternatingBackColor
        {
            get { return (Color)this.GetValue(AlternatingBackColorProperty); }
            set { this.SetValue(AlternatingBackColorProperty, value); }
        }

        public Color AlternatingBackColor2 { get; set; } = Color.FromArgb(20, Color.Gray);
    }
}
