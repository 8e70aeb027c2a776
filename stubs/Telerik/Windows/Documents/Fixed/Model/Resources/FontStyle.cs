// Part of the stand-in for the UI library's PDF document model: font slants.
namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    internal enum FontStyle
    {
        Normal,
        Italic
    }
}
