// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>The grid of a polar area: circles at the value ticks and rays at the angle ticks.</summary>
    public class PolarChartGridModel : ChartElement
    {
        internal readonly List<RadPolarVector> polarLines = new List<RadPolarVector>();
        internal readonly List<RadCircle> radialLines = new List<RadCircle>();

        /// <summary>Spokes at the angle ticks and circles at the value ticks.</summary>
        internal void Update(PolarChartAreaModel area, RadRect plot)
        {
            this.polarLines.Clear();
            this.radialLines.Clear();
            RadPoint center = plot.Center;
            double radius = plot.Width / 2;
            if (area.AngleAxis != null)
            {
                foreach (AxisTickModel tick in area.AngleAxis.ticks)
                {
                    double angle = area.NormalizeAngle(tick.normalizedValue * 360);
                    this.polarLines.Add(new RadPolarVector(center, RadMath.GetArcPoint(angle, center, radius), angle));
                }
            }
            if (area.PolarAxis != null)
            {
                foreach (AxisTickModel tick in area.PolarAxis.ticks)
                {
                    this.radialLines.Add(new RadCircle(center, tick.normalizedValue * radius));
                }
            }
        }
    }
}
