// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A grid line from one point to another.</summary>
    public struct GridLine
    {
        public RadPoint Point1;
        public RadPoint Point2;

        public GridLine(RadPoint point1, RadPoint point2)
        {
            this.Point1 = point1;
            this.Point2 = point2;
        }
    }
}
