// Part of the stand-in for the UI library: how a border is drawn (one line, four sides, outer and inner).
namespace Telerik.WinControls
{
    public enum BorderBoxStyle
    {
        SingleBorder,
        FourBorders,
        OuterInnerBorders
    }
}
