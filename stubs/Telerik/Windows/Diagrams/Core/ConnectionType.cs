// Part of the stand-in for the UI library's diagram: the kinds of connection geometry.

namespace Telerik.Windows.Diagrams.Core
{
    public enum ConnectionType
    {
        Polyline,
        Bezier,
        Spline,
        RoutedPolyline
    }
}
