// Part of the stand-in for the UI library's old PDF reader: a int value.
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data
{
    internal class PdfIntOld : PdfObjectOld
    {
        public PdfIntOld(PdfContentManager contentManager, int value)
            : base(contentManager)
        {
            this.Value = value;
        }

        public int Value { get; private set; }
    }
}
