// Part of the stand-in for the UI library's PDF document model: literal or hex strings.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    internal enum StringObjectType
    {
        Literal,
        Hex
    }
}
