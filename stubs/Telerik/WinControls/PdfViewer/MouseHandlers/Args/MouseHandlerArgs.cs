// Part of the stand-in for the UI library's PDF viewer: mouse input given to a handler.
namespace Telerik.WinControls.PdfViewer.MouseHandlers.Args
{
    public class MouseHandlerArgs
    {
        public bool IsHandled { get; set; }
    }
}
