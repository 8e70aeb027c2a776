// Part of the stand-in for the UI library's PDF viewer: what the mouse does in the viewer.
namespace Telerik.WinControls.UI
{
    public enum FixedDocumentViewerMode
    {
        None,
        Pan,
        TextSelection
    }
}
