// Part of the stand-in for the UI library's old PDF reader: a bool value.
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data
{
    internal class PdfBoolOld : PdfObjectOld
    {
        public PdfBoolOld(PdfContentManager contentManager, bool value)
            : base(contentManager)
        {
            this.Value = value;
        }

        public bool Value { get; private set; }
    }
}
