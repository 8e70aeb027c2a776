// Part of the stand-in for the UI library's PDF document model: a red, green and blue colour of a document.
namespace Telerik.Windows.Documents.Fixed.Model.ColorSpaces
{
    public class RgbColor : ColorBase
    {
        public RgbColor(byte r, byte g, byte b)
        {
            this.R = r;
            this.G = g;
            this.B = b;
        }

        public byte R { get; private set; }

        public byte G { get; private set; }

        public byte B { get; private set; }
    }
}
