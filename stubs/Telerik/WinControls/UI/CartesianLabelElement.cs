// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The label of a point of a cartesian series: above a bar's top (or inside it, by the bar label mode), or above a line point.</summary>
    public class CartesianLabelElement : LabelElement
    {
        public const double Gap = 3;

        public CartesianLabelElement(DataPointElement dataPointElement)
            : base(dataPointElement)
        {
        }

        /// <summary>Hidden also while a zoomed plot's pan leaves the label's point outside the plot.</summary>
        public override bool IsVisible
        {
            get
            {
                CartesianSeries series = this.DataPointElement.Parent as CartesianSeries;
                ChartView view = series != null && series.area != null ? series.area.View : null;
                if (!base.IsVisible || view == null)
                {
                    return base.IsVisible;
                }
                RadRect plot = view.Area.AreaModel.PlotArea.LayoutSlot;
                RadPoint center = this.DataPoint.LayoutSlot.Center;
                double x = center.X + view.PlotOriginX, y = center.Y + view.PlotOriginY;
                return x > plot.X - 0.5 && x < plot.Right + 0.5 && y > plot.Y - 0.5 && y < plot.Bottom + 0.5;
            }
            set { base.IsVisible = value; }
        }

        public override RadRect GetLayoutSlot()
        {
            string text = this.Text;
            if (string.IsNullOrEmpty(text))
            {
                return RadRect.Empty;
            }
            SizeF size = RadGdiGraphicsMeasure.MeasureString(text, this.Font);
            double width = Math.Ceiling(size.Width) + this.Padding.Horizontal;
            double height = Math.Ceiling(size.Height) + this.Padding.Vertical;
            RadRect slot = this.DataPoint.LayoutSlot;
            RadPoint center = slot.Center;
            BarSeries bar = this.DataPointElement.Parent as BarSeries;
            CartesianArea area = bar != null ? bar.area as CartesianArea : null;
            bool horizontal = area != null && area.Orientation == Orientation.Horizontal;
            if (bar != null && bar.LabelMode == BarLabelModes.Center)
            {
                return new RadRect(center.X - width / 2, center.Y - height / 2, width, height);
            }
            if (bar != null && bar.LabelMode == BarLabelModes.InsideBase)
            {
                return horizontal
                    ? new RadRect(slot.X + Gap, center.Y - height / 2, width, height)
                    : new RadRect(center.X - width / 2, slot.Bottom - height - Gap, width, height);
            }
            bool positive = this.DataPoint is CategoricalDataPoint ? ((CategoricalDataPoint)this.DataPoint).isPositive : true;
            if (horizontal)
            {
                double x = positive ? slot.Right + Gap : slot.X - width - Gap;
                return new RadRect(x, center.Y - height / 2, width, height);
            }
            double y = positive ? slot.Y - height - Gap : slot.Bottom + Gap;
            return new RadRect(center.X - width / 2, y, width, height);
        }
    }
}
