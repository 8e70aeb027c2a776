// Part of the stand-in for the UI library's PDF document model: a point on a page.
namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    internal struct Point
    {
        public Point(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }
}
