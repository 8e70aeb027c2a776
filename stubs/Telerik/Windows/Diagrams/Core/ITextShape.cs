// Part of the stand-in for the UI library's diagram: a shape that holds only a text.
namespace Telerik.Windows.Diagrams.Core
{
    public interface ITextShape : IShape
    {
    }
}
