// Part of the stand-in for the UI library: the easing of an animation (animations are not played).
namespace Telerik.WinControls
{
    public enum RadEasingType
    {
        Default,
        Linear,
        InQuad,
        OutQuad,
        InOutQuad
    }
}
