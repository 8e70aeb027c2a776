// Part of the stand-in for the UI library's PDF document model: kinds of content elements.
namespace Telerik.Windows.Documents.Fixed.Model.Content
{
    internal enum ContentElementTypeOld
    {
        Glyph,
        Path,
        Image,
        Container,
        GlyphLayoutBox,
        TextFragment
    }
}
