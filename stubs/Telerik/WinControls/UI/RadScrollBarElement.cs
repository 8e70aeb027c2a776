// Part of the stand-in for the UI library (used by its chart).
namespace Telerik.WinControls.UI
{
    /// <summary>A scroll bar element (its standard thickness is what layouts reserve for it).</summary>
    public class RadScrollBarElement : LightVisualElement
    {
        public const int VerticalScrollBarWidth = 16;
        public const int HorizontalScrollBarHeight = 16;
    }
}
