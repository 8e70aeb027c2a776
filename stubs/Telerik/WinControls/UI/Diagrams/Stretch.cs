// Part of the stand-in for the UI library's diagram: how an image fills its element.
namespace Telerik.WinControls.UI.Diagrams
{
    public enum Stretch
    {
        None,
        Fill,
        Uniform,
        UniformToFill
    }
}
