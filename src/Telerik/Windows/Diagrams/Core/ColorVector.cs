/*
 * Mutable holder for integer alpha, red, green and blue channels, with no limit on their range.
 */
namespace Telerik.Windows.Diagrams.Core {
    public sealed class ColorVector {
        public ColorVector() { }

        public ColorVector(int alfa, int red, int green, int blue) {
            this.A = alfa;
            this.R = red;
            this.G = green;
            this.B = blue;
        }

        public int A { get; set; }

        public int R { get; set; }

        public int G { get; set; }

        public int B { get; set; }
    }
}
