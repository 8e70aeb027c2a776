// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Four side lengths in the chart's layout space.</summary>
    public struct RadThickness
    {
        public double Left;
        public double Top;
        public double Right;
        public double Bottom;

        public RadThickness(double left, double top, double right, double bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }
    }
}
