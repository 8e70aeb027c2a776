// Part of the stand-in for the UI library's PDF document model: a content element of a page.
namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    internal interface IContentElement
    {
        ContentElementTypeOld Type { get; }
    }
}
