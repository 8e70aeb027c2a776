// Part of the stand-in for the UI library's PDF viewer: where input comes from.
namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
    public enum SourceType
    {
        Mouse,
        Touch
    }
}
