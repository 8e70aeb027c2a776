// Part of the stand-in for the UI library: an element with an outline shape.
namespace Telerik.WinControls
{
    public interface IShapedElement
    {
        ElementShape Shape { get; set; }
    }
}
