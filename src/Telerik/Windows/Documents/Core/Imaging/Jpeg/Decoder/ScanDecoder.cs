namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Decoder
{
    using Telerik.Windows.Documents.Core.Imaging.Jpeg.Tables;

    /// <summary>
    /// Represents a scan decoder.
    /// </summary>
    internal abstract class ScanDecoder
    {
        /// <summary>
        /// Gets a decoder based on the jpeg encoding type.
        /// </summary>
        /// <param name="encodingType">The encoding type.</param>
        /// <returns>A scan decoder.</returns>
        public static ScanDecoder GetDecoder(JpegEncodingType encodingType)
        {
            // Every path through the switch assigns a decoder, so the method never returns null.
            ScanDecoder scanDecoder = null;
            switch (encodingType)
            {
                // Baseline and progressive scans need different decoders, and a new instance is
                // created on each call.
                case JpegEncodingType.BaselineDct:
                    scanDecoder = new BaselineDCTDecoder();
                    break;
                case JpegEncodingType.ProgressiveDct:
                    scanDecoder = new ProgressiveDCTDecoder();
                    break;
                // Any encoding type other than baseline or progressive DCT gets a decoder that
                // stands for an unsupported kind, rather than an exception being thrown here.
                default:
                    scanDecoder = new NotSupportedScanDecoder();
                    break;
            }

            return scanDecoder;
        }

        /// <summary>
        /// Resets the decoder.
        /// </summary>
        /// <param name="decoder">The current decoder.</param>
        public abstract void ResetDecoder(JpegDecoderBase decoder);

        /// <summary>
        /// Decodes a block from the current component using the current decoder.
        /// </summary>
        /// <param name="decoder">The current decoder.</param>
        /// <param name="component">The current component.</param>
        /// <param name="block">The current block.</param>
        public abstract void DecodeBlock(JpegDecoder decoder, JpegComponent component, Block block);
    }
}
