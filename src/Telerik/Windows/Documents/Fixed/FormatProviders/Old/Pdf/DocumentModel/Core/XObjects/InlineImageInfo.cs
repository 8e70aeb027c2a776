/*
 * Holds what is known about one inline image: the XImage, the PdfDictionaryOld passed with it, its
 * raw bytes and a position. The constructor sets every value once, and the properties only read
 * them back.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects
{
    using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;

    internal class InlineImageInfo
    {
        public InlineImageInfo(XImage xImage, PdfDictionaryOld dictionary, byte[] rawData, long endOfImagePosition)
        {
            this.xImage = xImage;
            this.dictionary = dictionary;
            this.rawData = rawData;
            this.endOfImagePosition = endOfImagePosition;
        }

        readonly XImage xImage;
        public XImage XImage
        {
            get
            {
                return this.xImage;
            }
        }

        readonly PdfDictionaryOld dictionary;
        public PdfDictionaryOld Dictionary
        {
            get
            {
                return this.dictionary;
            }
        }

        /// <summary>
        /// The array is handed out as is, not copied, so a caller that changes its elements changes
        /// the bytes this object holds.
        /// </summary>
        readonly byte[] rawData;
        public byte[] RawData
        {
            get
            {
                return this.rawData;
            }
        }

        /// <summary>
        /// This is a plain long stored at construction. Nothing in this class reads, checks or
        /// adjusts it.
        /// </summary>
        readonly long endOfImagePosition;
        public long EndOfImagePosition
        {
            get
            {
                return this.endOfImagePosition;
            }
        }
    }
}
