// Part of the stand-in for the UI library's PDF document model: the 64 coefficients of an 8 x 8 block of a JPEG scan.
namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Decoder
{
    internal class Block
    {
        public Block()
        {
            this.Coefficients = new int[64];
        }

        public int[] Coefficients { get; private set; }
    }
}
