// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A size in the chart's layout space.</summary>
    public struct RadSize
    {
        public static readonly RadSize Empty = new RadSize(0, 0);
        public double Width;
        public double Height;

        public RadSize(double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }
    }
}
