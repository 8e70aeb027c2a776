// Part of the stand-in for the UI library's diagram: the predefined common shapes.

namespace Telerik.WinControls.UI.Diagrams
{
    public enum CommonShapeType
    {
        RectangleShape,
        EllipseShape,
        RoundedRectangleShape,
        TriangleShape,
        RightTriangleShape,
        PentagonShape,
        HexagonShape,
        HeptagonShape,
        OctagonShape,
        Star5Shape,
        Star6Shape,
        Star7Shape,
        CrossShape,
        Cross2Shape,
        CloudShape
    }
}
