// Part of the stand-in for the UI library's PDF document model: dictionaries.
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    internal class PdfDictionary : PdfPrimitive
    {
        public PdfDictionary()
        {
            this.Items = new Dictionary<string, PdfPrimitive>();
        }

        public Dictionary<string, PdfPrimitive> Items { get; private set; }

        public override PdfElementType Type
        {
            get { return PdfElementType.Dictionary; }
        }
    }
}
