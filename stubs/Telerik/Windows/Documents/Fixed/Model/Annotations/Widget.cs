// Part of the stand-in for the UI library's PDF document model: the place of a form field on a page; the reader reads no forms, so none is made.
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    public class Widget : Annotation
    {
        public Widget(FormField field, Rect rect)
            : base(AnnotationType.Widget, rect)
        {
            this.Field = field;
            this.TextProperties = new VariableTextProperties();
        }

        public FormField Field { get; private set; }

        public Rect Rect
        {
            get { return this.BoundingRect; }
        }

        public VariableTextProperties TextProperties { get; private set; }
    }
}
