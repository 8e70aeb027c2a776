// Part of the stand-in for the UI library's PDF document model: a converter that hands each kind of object to its own method.
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters
{
    internal class Converter : IConverter
    {
        public object Convert(Type type, PostScriptReader reader, IPdfImportContext context, PdfPrimitive value)
        {
            if (type.IsInstanceOfType(value))
            {
                return value;
            }

            switch (value.Type)
            {
                case PdfElementType.Array:
                    return this.ConvertFromArray(type, reader, context, (PdfArray)value);
                case PdfElementType.String:
                    return this.ConvertFromString(type, reader, context, (PdfString)value);
                case PdfElementType.Real:
                    return this.ConvertFromReal(type, reader, context, (PdfReal)value);
                default:
                    throw new NotSupportedException("Cannot convert " + value.Type + " to " + type.Name + ".");
            }
        }

        protected virtual PdfPrimitive ConvertFromArray(Type type, PostScriptReader reader, IPdfImportContext context, PdfArray array)
        {
            throw new NotSupportedException("Cannot convert an array to " + type.Name + ".");
        }

        protected virtual PdfPrimitive ConvertFromString(Type type, PostScriptReader reader, IPdfImportContext context, PdfString str)
        {
            throw new NotSupportedException("Cannot convert a string to " + type.Name + ".");
        }

        protected virtual PdfPrimitive ConvertFromReal(Type type, PostScriptReader reader, IPdfImportContext context, PdfReal real)
        {
            throw new NotSupportedException("Cannot convert a number to " + type.Name + ".");
        }
    }
}
