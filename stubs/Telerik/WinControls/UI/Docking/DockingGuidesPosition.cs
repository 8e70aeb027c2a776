// Part of the stand-in for the UI library: the five docking guides (four edges and the centre); their values index the guides.
namespace Telerik.WinControls.UI.Docking
{
    public enum DockingGuidesPosition
    {
        Left,
        Top,
        Right,
        Bottom,
        Center
    }
}
