// Part of the stand-in for the UI library's old PDF reader: makes a boolean object from a boolean.
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters
{
    internal class PdfBoolConverter : ConverterOf<PdfBoolOld>
    {
        public override object Convert(Type type, PdfContentManager contentManager, object value)
        {
            return new PdfBoolOld(contentManager, (bool)base.Convert(type, contentManager, value));
        }
    }
}
