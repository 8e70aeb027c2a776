// Part of the stand-in for the UI library's PDF document model: a size on a page.
namespace Telerik.Windows.Documents.Fixed.Model.Data
{
    internal struct Size
    {
        public Size(double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }

        public double Width { get; set; }

        public double Height { get; set; }
    }
}
