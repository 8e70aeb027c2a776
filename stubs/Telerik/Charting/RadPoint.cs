// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A point in the chart's layout space.</summary>
    public struct RadPoint
    {
        public double X;
        public double Y;

        public RadPoint(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public override string ToString()
        {
            return "(" + this.X + ", " + this.Y + ")";
        }
    }
}
