// Part of the stand-in for the UI library: a document window of a dock.
namespace Telerik.WinControls.UI.Docking
{
    public class DocumentWindow : DockWindow
    {
        public DocumentWindow(string text)
        {
            Text = text;
        }

        public override DockType DockType => DockType.DocumentWindow;
    }
}
