// Part of the stand-in for the UI library's PDF document model: the operand stack of a content stream.
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal class OperandsCollection
    {
        private readonly List<PdfPrimitive> operands = new List<PdfPrimitive>();

        public int Count
        {
            get { return this.operands.Count; }
        }

        public void AddLast(PdfPrimitive operand)
        {
            this.operands.Add(operand);
        }

        public void Clear()
        {
            this.operands.Clear();
        }

        // Takes the last operand off the stack: operators read their operands from the end.
        public T GetLast<T>(PostScriptReader reader, IPdfImportContext context) where T : PdfPrimitive
        {
            if (this.operands.Count == 0)
            {
                throw new InvalidOperationException("The operator has too few operands.");
            }

            PdfPrimitive last = this.operands[this.operands.Count - 1];
            this.operands.RemoveAt(this.operands.Count - 1);
            T result = ConvertTo<T>(reader, context, last);
            if (result == null)
            {
                throw new InvalidOperationException("Expected an operand of type " + typeof(T).Name + " but found " + last.Type + ".");
            }

            return result;
        }

        internal static T ConvertTo<T>(PostScriptReader reader, IPdfImportContext context, PdfPrimitive value) where T : PdfPrimitive
        {
            T result = value as T;
            if (result == null && value != null)
            {
                result = PdfObjectDescriptors.GetPdfObjectDescriptor<T>().Converter.Convert(typeof(T), reader, context, value) as T;
            }

            return result;
        }
    }
}
