// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Where a title stands.</summary>
    public enum TitlePosition
    {
        Top,
        Bottom,
        Left,
        Right,
    }
}
