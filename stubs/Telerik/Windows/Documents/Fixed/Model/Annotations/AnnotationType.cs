// Part of the stand-in for the UI library's PDF document model: kinds of annotations.
namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    public enum AnnotationType
    {
        Link,
        Widget,
        Highlight
    }
}
