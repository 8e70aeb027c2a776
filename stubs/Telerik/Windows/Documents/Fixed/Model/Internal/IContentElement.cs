// Part of the stand-in for the UI library's PDF document model: a content element of a page.
using Telerik.Windows.Documents.Fixed.Model.Content;

namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    internal interface IContentElement
    {
        ContentElementTypeOld Type { get; }
    }
}
