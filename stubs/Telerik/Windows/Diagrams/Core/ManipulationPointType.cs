// Part of the stand-in for the UI library's diagram: the kinds of connection manipulation points.

namespace Telerik.Windows.Diagrams.Core
{
    public enum ManipulationPointType
    {
        First,
        Last,
        Intermediate,
        Manual,
        SegmentHandle,
        BezierStartHandle,
        BezierEndHandle,
        LineEndLandingHandle
    }
}
