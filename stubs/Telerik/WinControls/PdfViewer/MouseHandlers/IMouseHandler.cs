// Part of the stand-in for the UI library's PDF viewer: a mouse handler of the viewer.
using System.Windows.Forms;
using Telerik.Fixed.Legacy;
using Telerik.WinControls.PdfViewer.MouseHandlers.Args;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
    public interface IMouseHandler
    {
        string Name { get; }

        void Initialize(RadFixedDocument document);

        void Release();

        Cursor GetCursor(Point position);

        bool ShouldHandleMouse(Point position);

        void RegisterMouseLeftButtonDown(MouseLeftButtonDownArgs args);

        void RegisterMouseLeftButtonDownMultipleTimes(MouseLeftButtonDownMultipleTimesArgs args);

        void RegisterMouseLeftButtonUp(MouseHandlerArgs args);

        void RegisterMouseMove(MouseMoveArgs args);

        void RegisterMouseLostCapture();
    }
}
