// Part of the stand-in for the UI library's PDF document model: arrays.
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    internal class PdfArray : PdfPrimitive, IEnumerable<PdfPrimitive>
    {
        private readonly List<PdfPrimitive> items = new List<PdfPrimitive>();

        public PdfArray(params PdfPrimitive[] initialItems)
        {
            this.items.AddRange(initialItems);
        }

        public override PdfElementType Type
        {
            get { return PdfElementType.Array; }
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        public PdfPrimitive this[int index]
        {
            get { return this.items[index]; }
        }

        public void Add(PdfPrimitive item)
        {
            this.items.Add(item);
        }

        public bool TryGetElement<T>(PostScriptReader reader, IPdfImportContext context, int index, out T element) where T : PdfPrimitive
        {
            element = index >= 0 && index < this.items.Count ? OperandsCollection.ConvertTo<T>(reader, context, this.items[index]) : null;
            return element != null;
        }

        public override void Write(PdfWriter writer, IPdfExportContext context)
        {
            writer.Write("[");
            for (int i = 0; i < this.items.Count; i++)
            {
                if (i > 0)
                {
                    writer.Write(" ");
                }

                this.items[i].Write(writer, context);
            }

            writer.Write("]");
        }

        public IEnumerator<PdfPrimitive> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
