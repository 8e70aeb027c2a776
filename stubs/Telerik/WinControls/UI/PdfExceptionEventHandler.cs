// Part of the stand-in for the UI library's PDF viewer: a failure of the viewer.
namespace Telerik.WinControls.UI
{
    public delegate void PdfExceptionEventHandler(object sender, PdfExceptionEventArgs e);
}
