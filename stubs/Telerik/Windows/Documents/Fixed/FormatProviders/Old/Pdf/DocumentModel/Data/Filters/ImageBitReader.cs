// Part of the stand-in for the UI library's old PDF reader: reads an image's samples of a given bit size, each row starting on a byte.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data.Filters
{
    internal class ImageBitReader
    {
        private readonly byte[] data;
        private readonly int bitsPerSample;
        private readonly int samplesPerRow;
        private int bitPosition;
        private int sampleInRow;

        public ImageBitReader(byte[] data, int bitsPerSample, int samplesPerRow)
        {
            this.data = data;
            this.bitsPerSample = bitsPerSample;
            this.samplesPerRow = samplesPerRow;
        }

        // Reads past the end give 0.
        public int Read()
        {
            int value = 0;
            for (int i = 0; i < this.bitsPerSample; i++, this.bitPosition++)
            {
                int index = this.bitPosition / 8;
                int bit = index < this.data.Length ? (this.data[index] >> (7 - this.bitPosition % 8)) & 1 : 0;
                value = (value << 1) | bit;
            }

            if (++this.sampleInRow == this.samplesPerRow)
            {
                this.sampleInRow = 0;
                this.bitPosition = (this.bitPosition + 7) / 8 * 8;
            }

            return value;
        }
    }
}
