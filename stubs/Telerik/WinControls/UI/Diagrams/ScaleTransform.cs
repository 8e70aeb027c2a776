// Part of the stand-in for the UI library's diagram: a scaling about a centre point.
namespace Telerik.WinControls.UI.Diagrams
{
    public class ScaleTransform : Transform
    {
        public double ScaleX { get; set; } = 1;

        public double ScaleY { get; set; } = 1;

        public double CenterX { get; set; }

        public double CenterY { get; set; }

        public override Matrix Value
        {
            get
            {
                Matrix matrix = Matrix.Identity;
                matrix.Translate(-this.CenterX, -this.CenterY);
                matrix.Scale(this.ScaleX, this.ScaleY);
                matrix.Translate(this.CenterX, this.CenterY);
                return matrix;
            }
        }
    }
}
