// Part of the stand-in for the UI library (used by the diagram's settings pane): the thumb of a track bar.
namespace Telerik.WinControls.UI
{
    public class TrackBarThumbElement : LightVisualElement
    {
    }
}
