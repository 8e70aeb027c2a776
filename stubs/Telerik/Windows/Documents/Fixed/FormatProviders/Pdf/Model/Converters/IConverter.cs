// Part of the stand-in for the UI library's PDF document model: conversions between PDF objects.
using System;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Converters
{
    internal interface IConverter
    {
        object Convert(Type type, PostScriptReader reader, IPdfImportContext context, PdfPrimitive value);
    }
}
