// Part of the stand-in for the UI library's chart engine.
using System.Drawing;

namespace Telerik.WinControls.UI
{
    /// <summary>Leaves each label where it is unless it overlaps one placed before it; then moves it up above that one.</summary>
    public class VerticalAdjusmentLabelsStrategy : SmartLabelsStrategyBase
    {
        public override void CalculateLocations(ChartSeriesCollection series, Rectangle plotArea)
        {
            SmartLabelPlacer placer = new SmartLabelPlacer(plotArea);
            foreach (LabelElement label in SmartLabelPlacer.GetLabels(series))
            {
                Rectangle rect = ChartRenderer.ToRectangle(label.GetLayoutSlot());
                int tries = 0;
                while (placer.Overlaps(rect) && tries++ < 50)
                {
                    rect.Y -= rect.Height + this.DistanceToLabel;
                }
                placer.Add(rect);
                label.SmartRectangle = rect;
            }
        }
    }
}
