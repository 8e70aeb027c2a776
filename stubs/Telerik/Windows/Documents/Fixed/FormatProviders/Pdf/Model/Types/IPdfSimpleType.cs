// Part of the stand-in for the UI library's PDF document model: objects that hold one value.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    internal interface IPdfSimpleType
    {
        object Value { get; }
    }
}
