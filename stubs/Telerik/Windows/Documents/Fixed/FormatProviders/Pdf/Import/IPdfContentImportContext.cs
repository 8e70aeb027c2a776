// Part of the stand-in for the UI library's PDF document model: a content stream's import state.
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Collections;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal interface IPdfContentImportContext
    {
        IPdfImportContext Owner { get; }

        Marker CurrentMarker { get; set; }

        ContentCollection Content { get; }

        PdfPrimitive GetExtGState(PostScriptReader reader, PdfName name);
    }
}
