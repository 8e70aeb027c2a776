// Part of the stand-in for the UI library's PDF document model: a colour with alpha.
namespace Telerik.Windows.Documents.Core.Imaging
{
    internal class Color
    {
        public Color(byte a, byte r, byte g, byte b)
        {
            this.A = a;
            this.R = r;
            this.G = g;
            this.B = b;
        }

        public static Color Transparent
        {
            get { return new Color(0, 255, 255, 255); }
        }

        public byte A { get; set; }

        public byte R { get; private set; }

        public byte G { get; private set; }

        public byte B { get; private set; }

        public byte GetGrayComponent()
        {
            return (byte)((this.R * 30 + this.G * 59 + this.B * 11) / 100);
        }
    }
}
