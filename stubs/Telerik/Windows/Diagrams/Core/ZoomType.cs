// Part of the stand-in for the UI library's diagram: whether a zoom value is absolute or a step.

namespace Telerik.Windows.Diagrams.Core
{
    public enum ZoomType
    {
        Absolute,
        Incremental
    }
}
