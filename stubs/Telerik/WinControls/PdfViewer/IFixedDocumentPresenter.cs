// Part of the stand-in for the UI library's PDF viewer: what shows a document to the mouse handlers.
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.WinControls.PdfViewer
{
    public interface IFixedDocumentPresenter
    {
        FixedDocumentViewerMode Mode { get; }

        void Scroll(double? offsetX, double? offsetY);

        bool GetLocationFromViewPoint(System.Drawing.Point viewPoint, out RadFixedPage page, out System.Drawing.Point location);
    }
}
