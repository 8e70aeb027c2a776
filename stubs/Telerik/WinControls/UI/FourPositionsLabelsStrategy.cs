// Part of the stand-in for the UI library's chart engine.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    /// <summary>Puts each point label above, right of, below or left of its point, the first place free of other labels.</summary>
    public class FourPositionsLabelsStrategy : SmartLabelsStrategyBase
    {
        protected virtual double[] Angles
        {
            get { return new double[] { 270, 0, 90, 180 }; }
        }

        public override void CalculateLocations(ChartSeriesCollection series, Rectangle plotArea)
        {
            SmartLabelPlacer placer = new SmartLabelPlacer(plotArea);
            foreach (LabelElement label in SmartLabelPlacer.GetLabels(series))
            {
                Size size = ChartRenderer.ToRectangle(label.GetLayoutSlot()).Size;
                if (size.IsEmpty)
                {
                    size = System.Drawing.Size.Ceiling(RadGdiGraphicsMeasure.MeasureString(label.Text, label.Font));
                }
                label.SmartRectangle = placer.Place(SmartLabelPlacer.Around(label.DataPoint.LayoutSlot.Center, size, this.DistanceToLabel, this.Angles));
            }
        }
    }
}
