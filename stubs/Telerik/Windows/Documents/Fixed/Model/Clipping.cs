// Part of the stand-in for the UI library's PDF document model: a clip.
using System.Windows.Media;
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.Model
{
    internal class Clipping
    {
        public GeometryBase Clip { get; set; }

        public Matrix Transform { get; set; }

        public FillRule FillRule { get; set; }
    }
}
