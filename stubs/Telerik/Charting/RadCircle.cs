// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A circle in the chart's layout space.</summary>
    public struct RadCircle
    {
        public RadPoint Center;
        public double Radius;

        public RadCircle(RadPoint center, double radius)
        {
            this.Center = center;
            this.Radius = radius;
        }

        public RadRect Bounds
        {
            get { return new RadRect(this.Center.X - this.Radius, this.Center.Y - this.Radius, this.Radius * 2, this.Radius * 2); }
        }
    }
}
