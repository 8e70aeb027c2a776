// Part of the stand-in for the UI library's diagram: the quality of an exported image.

namespace Telerik.WinControls.UI.Diagrams
{
    public enum ImageQuality
    {
        Low,
        Medium,
        High
    }
}
