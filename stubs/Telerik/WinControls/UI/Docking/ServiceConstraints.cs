// Part of the stand-in for the UI library: what a dock service must be doing to be handed out.
namespace Telerik.WinControls.UI.Docking
{
    public enum ServiceConstraints
    {
        None,
        NotWorking
    }
}
