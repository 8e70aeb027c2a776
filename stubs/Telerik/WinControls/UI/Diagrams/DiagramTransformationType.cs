// Part of the stand-in for the UI library's diagram: whether a transformation of the diagram surface is a pan or a zoom.
namespace Telerik.WinControls.UI.Diagrams
{
    public enum DiagramTransformationType
    {
        Pan,
        Zoom
    }
}
