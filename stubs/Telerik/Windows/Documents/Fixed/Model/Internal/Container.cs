// Part of the stand-in for the UI library's PDF document model: a group of content elements with a transform and a clip.
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.Content;
using Matrix = Telerik.Windows.Documents.Core.Data.Matrix;

namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    internal class Container : IContentElement
    {
        public Container()
        {
            this.Children = new List<IContentElement>();
            this.TransformMatrix = Matrix.Identity;
        }

        public ContentElementTypeOld Type
        {
            get { return ContentElementTypeOld.Container; }
        }

        public List<IContentElement> Children { get; private set; }

        public Matrix TransformMatrix { get; set; }

        public Telerik.Windows.Documents.Core.Shapes.PathGeometry Clip { get; set; }

        public Rect BoundingRect { get; set; }
    }
}
