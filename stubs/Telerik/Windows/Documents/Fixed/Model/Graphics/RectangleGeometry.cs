// Part of the stand-in for the UI library's PDF document model: a rectangle.
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    internal class RectangleGeometry : GeometryBase
    {
        public RectangleGeometry(Rect rect)
        {
            this.Rect = rect;
        }

        public Rect Rect { get; set; }
    }
}
