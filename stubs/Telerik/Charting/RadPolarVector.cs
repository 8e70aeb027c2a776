// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A ray from a center to a point at an angle (degrees).</summary>
    public struct RadPolarVector
    {
        public RadPoint Center;
        public RadPoint Point;
        public double Angle;

        public RadPolarVector(RadPoint center, RadPoint point, double angle)
        {
            this.Center = center;
            this.Point = point;
            this.Angle = angle;
        }
    }
}
