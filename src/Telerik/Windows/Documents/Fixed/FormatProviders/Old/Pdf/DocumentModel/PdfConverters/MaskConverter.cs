using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Compression;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters
{
    /// <summary>
    /// Represents a converter that converts a <see cref="PdfDataStream"/> object to <see cref="ImageMask"/> or <see cref="ColorKeyMask"/> based on the type of the instance.
    /// </summary>
    internal class MaskConverter : IndirectReferenceConverterBase
    {
        /// <summary>
        /// Converts the given <see cref="PdfArrayOld"/> to a <see cref="ColorKeyMask"/>.
        /// </summary>
        protected override object ConvertFromPdfArray(Type type, PdfContentManager contentManager, PdfArrayOld array)
        {
            Guard.ThrowExceptionIfNull(contentManager, "contentManager");
            Guard.ThrowExceptionIfNull(array, "array");

            // An array value for a mask is taken as a color key mask.
            return new ColorKeyMask(contentManager, array);
        }

        /// <summary>
        /// Converts the given <see cref="PdfDataStream"/> to an <see cref="ImageMask"/>.
        /// </summary>
        protected override object ConvertFromPdfDataStream(Type type, PdfContentManager contentManager, PdfDataStream stream)
        {
            // A stream value for a mask becomes an image mask, and its data is read and decoded
            // right away.
            return new ImageMask(contentManager, stream.ReadData(contentManager));
        }
    }
}
