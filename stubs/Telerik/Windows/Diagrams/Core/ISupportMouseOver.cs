// Part of the stand-in for the UI library's diagram: an element that tells whether the mouse is over it.
namespace Telerik.Windows.Diagrams.Core
{
    public interface ISupportMouseOver
    {
        bool IsMouseOver { get; }
    }
}
