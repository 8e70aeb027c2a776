// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Where a value falls on an axis, as fractions of the axis length.</summary>
    public abstract class AxisPlotInfo
    {
        public AxisModel Axis;
        public int SnapTickIndex = -1;

        /// <summary>The place along a horizontal axis in the given plot rectangle.</summary>
        public abstract double CenterX(RadRect rect);

        /// <summary>The place along a vertical axis in the given plot rectangle.</summary>
        public abstract double CenterY(RadRect rect);
    }
}
