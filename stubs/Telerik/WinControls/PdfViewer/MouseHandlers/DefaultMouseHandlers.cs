// Part of the stand-in for the UI library's PDF viewer: the names of the viewer's mouse handlers.
namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
    public static class DefaultMouseHandlers
    {
        public const string SelectionHandler = "SelectionHandler";
        public const string AnnotationsHandler = "AnnotationsHandler";
        public const string SignatureHandler = "SignatureHandler";
    }
}
