// Part of the stand-in for the UI library's PDF document model: a colour of the page model.
namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    internal struct Color
    {
        public Color(byte a, byte r, byte g, byte b)
        {
            this.A = a;
            this.R = r;
            this.G = g;
            this.B = b;
        }

        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }
    }
}
