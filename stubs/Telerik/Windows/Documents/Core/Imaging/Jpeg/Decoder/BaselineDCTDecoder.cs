// Part of the stand-in for the UI library's PDF document model: the scan decoder of baseline JPEG images: not done here, the drawing library decodes JPEG images whole.
using System;

namespace Telerik.Windows.Documents.Core.Imaging.Jpeg.Decoder
{
    internal class BaselineDCTDecoder : ScanDecoder
    {
        public override void ResetDecoder(JpegDecoderBase decoder)
        {
        }

        public override void DecodeBlock(JpegDecoder decoder, JpegComponent component, Block block)
        {
            throw new NotSupportedException("JPEG scans are not decoded here; the drawing library decodes JPEG images whole.");
        }
    }
}
