// Part of the stand-in for the UI library's old PDF reader: makes a function from its dictionary.
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Functions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters
{
    internal class FunctionConverter : IndirectReferenceConverterBase
    {
        protected override object ConvertFromPdfDictionary(Type type, PdfContentManager contentManager, PdfDictionaryOld dictionary)
        {
            return new FunctionOld(dictionary);
        }

        // Sampled and PostScript functions come as streams.
        protected override object ConvertFromPdfDataStream(Type type, PdfContentManager contentManager, PdfDataStream stream)
        {
            throw new NotSupportedException("Only exponential (type 2) functions are read.");
        }
    }
}
