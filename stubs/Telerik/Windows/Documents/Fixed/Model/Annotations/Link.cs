// Part of the stand-in for the UI library's PDF document model: a link annotation.
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.Actions;
using Telerik.Windows.Documents.Fixed.Model.Navigation;

namespace Telerik.Windows.Documents.Fixed.Model.Annotations
{
    public class Link : Annotation
    {
        public Link(Rect boundingRect, Action action, Destination destination)
            : base(AnnotationType.Link, boundingRect)
        {
            this.Action = action;
            this.Destination = destination;
        }

        public Action Action { get; private set; }

        public Destination Destination { get; private set; }
    }
}
