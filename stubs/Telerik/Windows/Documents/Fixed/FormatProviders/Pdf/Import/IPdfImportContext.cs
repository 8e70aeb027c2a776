// Part of the stand-in for the UI library's PDF document model: the document's import state.
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.Parser;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import
{
    internal interface IPdfImportContext
    {
        ExtGState GetExtGState(PostScriptReader reader, PdfPrimitive extGStateObject);
    }
}
