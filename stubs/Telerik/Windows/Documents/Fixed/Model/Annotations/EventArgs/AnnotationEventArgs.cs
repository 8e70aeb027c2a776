// Part of the stand-in for the UI library's PDF document model: an annotation that was clicked.
using Telerik.Windows.Documents.Fixed.Model.Annotations;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs
{
    public class AnnotationEventArgs : System.EventArgs
    {
        public AnnotationEventArgs(Annotation annotation, RadFixedPage page)
        {
            this.Annotation = annotation;
            this.Page = page;
        }

        public Annotation Annotation { get; private set; }

        public RadFixedPage Page { get; private set; }

        public bool Handled { get; set; }
    }
}
