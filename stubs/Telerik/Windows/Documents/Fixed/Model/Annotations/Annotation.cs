// Part of the stand-in for the UI library's PDF document model: an annotation on a page.
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.Internal.Annotations;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    public class Annotation
    {
        public Annotation(AnnotationType type, Rect boundingRect)
        {
            this.Type = type;
            this.BoundingRect = boundingRect;
        }

        public AnnotationType Type { get; private set; }

        public Rect BoundingRect { get; private set; }

        internal AnnotationAppearancesOld AppearanceOld { get; set; }
    }
}
