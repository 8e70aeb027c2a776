// Part of the stand-in for the UI library's old PDF reader: a size in whole pixels.
namespace Telerik.Windows.Documents.Primitives
{
    internal struct SizeI
    {
        public SizeI(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }
}
