// Part of the stand-in for the UI library's old PDF reader: the document's indirect objects and what they were converted to.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader
{
    internal class PdfContentManager
    {
        private readonly Dictionary<IndirectReferenceOld, IndirectObjectOld> indirectObjects = new Dictionary<IndirectReferenceOld, IndirectObjectOld>();
        private readonly Dictionary<IndirectReferenceOld, object> pdfObjects = new Dictionary<IndirectReferenceOld, object>();

        // The reader hands each indirect object it reads to this.
        public void AddIndirectObject(IndirectObjectOld indirectObject)
        {
            this.indirectObjects[indirectObject.Reference] = indirectObject;
        }

        // The decoded bytes of the stream a reference points to, or null.
        public byte[] ReadData(IndirectReferenceOld reference)
        {
            IndirectObjectOld indirectObject;
            var stream = this.TryGetIndirectObject(reference, out indirectObject) ? indirectObject.Value as PdfDataStream : null;
            return stream == null ? null : stream.ReadData(this);
        }

        public bool TryGetIndirectObject(IndirectReferenceOld reference, out IndirectObjectOld indirectObject)
        {
            return this.indirectObjects.TryGetValue(reference, out indirectObject);
        }

        public bool TryGetPdfObject(IndirectReferenceOld reference, out object pdfObject)
        {
            return this.pdfObjects.TryGetValue(reference, out pdfObject);
        }

        public void RegisterIndirectReference(IndirectReferenceOld reference, object pdfObject)
        {
            this.pdfObjects[reference] = pdfObject;
        }
    }
}
