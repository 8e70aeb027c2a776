// Part of the stand-in for the UI library's diagram: a shift by X and Y.
namespace Telerik.WinControls.UI.Diagrams
{
    public class TranslateTransform : Transform
    {
        public TranslateTransform()
        {
        }

        public TranslateTransform(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public override Matrix Value
        {
            get { return new Matrix(1, 0, 0, 1, this.X, this.Y); }
        }
    }
}
