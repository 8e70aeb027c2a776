// Part of the stand-in for the UI library's PDF document model: one drawn character: its outline and where it goes.
using System.Collections.Generic;
using Telerik.Windows.Documents.Core.Imaging;
using Telerik.Windows.Documents.Core.Shapes;
using Telerik.Windows.Documents.Fixed.Model.Content;
using Telerik.Windows.Documents.Fixed.Model.Internal.Classes;
using Matrix = Telerik.Windows.Documents.Core.Data.Matrix;

namespace Telerik.Windows.Documents.Fixed.Model.Internal
{
    internal class GlyphOld : IContentElement
    {
        public ContentElementTypeOld Type
        {
            get { return ContentElementTypeOld.Glyph; }
        }

        public ResourceKey Key { get; set; }

        public ushort GlyphId { get; set; }

        public string Text { get; set; }

        public IEnumerable<PathFigure> Outlines { get; set; }

        public Matrix TransformMatrix { get; set; }

        public Color Fill { get; set; }

        public Color Stroke { get; set; }

        public bool IsFilled { get; set; }

        public bool IsStroked { get; set; }

        public double StrokeThickness { get; set; }
    }
}
