// Part of the stand-in for the UI library: how a fill blends its colours.
namespace Telerik.WinControls
{
    public enum GradientStyles
    {
        Solid,
        Linear,
        Radial,
        Glass,
        OfficeGlass,
        OfficeGlassRect,
        Vista,
        Gel,
        Lux
    }
}
