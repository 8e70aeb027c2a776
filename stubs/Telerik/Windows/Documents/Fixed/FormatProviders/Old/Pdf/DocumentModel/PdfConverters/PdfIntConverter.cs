// Part of the stand-in for the UI library's old PDF reader: makes an integer from a number.
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters
{
    internal class PdfIntConverter : ConverterOf<PdfIntOld>
    {
        public override object Convert(Type type, PdfContentManager contentManager, object value)
        {
            return new PdfIntOld(contentManager, System.Convert.ToInt32(base.Convert(type, contentManager, value)));
        }
    }
}
