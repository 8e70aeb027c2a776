// Part of the stand-in for the UI library (used by the diagram's settings pane): the element of a track bar; child 0 is the thumb, child 1 the body.
namespace Telerik.WinControls.UI
{
    public class RadTrackBarElement : LightVisualElement
    {
        public RadTrackBarElement()
        {
            ThumbElement = new TrackBarThumbElement();
            BodyElement = new TrackBarBodyElement();
            Children.Add(ThumbElement);
            Children.Add(BodyElement);
        }

        public TrackBarThumbElement ThumbElement { get; }

        public TrackBarBodyElement BodyElement { get; }
    }
}
