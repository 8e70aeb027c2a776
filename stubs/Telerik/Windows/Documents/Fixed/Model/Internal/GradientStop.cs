// Part of the stand-in for the UI library's old PDF reader: a colour at an offset along a gradient.
using Telerik.Windows.Documents.Core.Imaging;

namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    internal class GradientStop
    {
        public GradientStop(Color color, double offset)
        {
            this.Color = color;
            this.Offset = offset;
        }

        public Color Color { get; private set; }

        public double Offset { get; private set; }
    }
}
