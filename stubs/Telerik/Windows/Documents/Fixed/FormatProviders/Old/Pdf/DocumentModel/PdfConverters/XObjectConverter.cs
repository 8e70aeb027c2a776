// Part of the stand-in for the UI library's old PDF reader: makes an XObject of the property's type from its stream.
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters
{
    internal class XObjectConverter : IndirectReferenceConverterBase
    {
        protected override object ConvertFromPdfDataStream(Type type, PdfContentManager contentManager, PdfDataStream stream)
        {
            var xObject = (XObject)Activator.CreateInstance(type, contentManager);
            xObject.Load(stream);
            return xObject;
        }
    }
}
