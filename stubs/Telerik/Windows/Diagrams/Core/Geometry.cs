// Part of the stand-in for the UI library's diagram: the base of the shape outlines.
namespace Telerik.Windows.Diagrams.Core
{
    public abstract class Geometry
    {
    }
}
