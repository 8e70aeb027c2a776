// Part of the stand-in for the UI library: the direction of a two-colour chart gradient.
namespace Telerik.Charting
{
    public enum ChartGradientStyle
    {
        TopBottom,
        LeftRight,
        DiagonalLeft,
        DiagonalRight,
        HorizontalCenter,
        VerticalCenter
    }
}
