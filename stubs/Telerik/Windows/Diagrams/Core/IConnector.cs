// Part of the stand-in for the UI library's diagram: a point on a shape where connections attach, given as a fraction of the shape's size.
namespace Telerik.Windows.Diagrams.Core
{
    public interface IConnector
    {
        string Name { get; }

        IShape Shape { get; }

        Point Offset { get; set; }

        Point AbsolutePosition { get; }

        bool IsActive { get; set; }
    }
}
