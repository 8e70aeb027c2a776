// Part of the stand-in for the UI library's PDF document model: the annotations of a page.
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.Model.Annotations;

namespace Telerik.Windows.Documents.Fixed.Model.Internal.Collections
{
    internal class AnnotationCollection : List<Annotation>
    {
    }
}
