// Part of the stand-in for the UI library's PDF document model: one colour component of a JPEG image.
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Decoder
{
    internal class JpegComponent
    {
        public JpegComponent(int id, int horizontalSampling, int verticalSampling)
        {
            this.Id = id;
            this.HorizontalSampling = horizontalSampling;
            this.VerticalSampling = verticalSampling;
        }

        public int Id { get; private set; }

        public int HorizontalSampling { get; private set; }

        public int VerticalSampling { get; private set; }
    }
}
