// Part of the stand-in for the UI library's PDF document model: base of the geometries.
namespace Telerik.Windows.Documents.Fixed.Model.Graphics
{
    internal abstract class GeometryBase
    {
    }
}
