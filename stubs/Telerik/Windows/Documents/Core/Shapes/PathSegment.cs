// Part of the stand-in for the UI library's PDF document model: base of the segments in the content of a page.
namespace Telerik.Windows.Documents.Core.Shapes
{
    internal abstract class PathSegment
    {
    }
}
