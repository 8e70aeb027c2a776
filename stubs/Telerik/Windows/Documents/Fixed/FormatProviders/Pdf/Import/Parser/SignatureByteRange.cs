// Part of the stand-in for the UI library's PDF document model: the parts of a signed file that a signature covers.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser
{
    // Pairs of offset and length, as the signature's /ByteRange array gives them.
    internal class SignatureByteRange : PdfArray
    {
        public SignatureByteRange(PdfArray array)
        {
            foreach (PdfPrimitive item in array)
            {
                this.Add(item);
            }
        }

        public IEnumerable<KeyValuePair<int, int>> Ranges
        {
            get
            {
                for (int i = 0; i + 1 < this.Count; i += 2)
                {
                    yield return new KeyValuePair<int, int>((int)((PdfReal)this[i]).Value, (int)((PdfReal)this[i + 1]).Value);
                }
            }
        }
    }
}
