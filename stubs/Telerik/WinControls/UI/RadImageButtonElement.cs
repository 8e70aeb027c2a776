// Part of the stand-in for the UI library (used by the diagram's settings pane): a button element showing an image (the title bar's system buttons).
namespace Telerik.WinControls.UI
{
    public class RadImageButtonElement : RadButtonElement
    {
    }
}
