// Part of the stand-in for the UI library's diagram: a shape drawn from a geometry.
namespace Telerik.Windows.Diagrams.Core
{
    public interface IGeometryShape : IShape
    {
        Geometry Geometry { get; set; }
    }
}
