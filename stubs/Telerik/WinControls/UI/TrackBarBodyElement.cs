// Part of the stand-in for the UI library (used by the diagram's settings pane): the body (track) of a track bar.
namespace Telerik.WinControls.UI
{
    public class TrackBarBodyElement : LightVisualElement
    {
    }
}
