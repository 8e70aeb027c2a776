// Part of the stand-in for the UI library (the range selector that can sit over a chart).
namespace Telerik.WinControls.UI
{
    /// <summary>The element of a range selector: the visual parts of the selector find it among their ancestors.</summary>
    public class RadRangeSelectorElement : LightVisualElement
    {
    }
}
