// Part of the stand-in for the UI library's PDF document model: the scan decoder of encodings that are not decoded.
using System;

namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Decoder
{
    internal class NotSupportedScanDecoder : ScanDecoder
    {
        public override void ResetDecoder(JpegDecoderBase decoder)
        {
        }

        public override void DecodeBlock(JpegDecoder decoder, JpegComponent component, Block block)
        {
            throw new NotSupportedException("This JPEG encoding is not supported.");
        }
    }
}
