// Part of the stand-in for the UI library's diagram: how a geometry is filled.

namespace Telerik.Windows.Diagrams.Core
{
    public enum FillRule
    {
        EvenOdd,
        Nonzero
    }
}
