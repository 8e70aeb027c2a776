// Part of the stand-in for the UI library's PDF viewer: a mouse move given to a handler.
using Telerik.Fixed.Legacy;

namespace Telerik.WinControls.PdfViewer.MouseHandlers.Args
{
    public class MouseMoveArgs : MouseHandlerArgs
    {
        public MouseMoveArgs(Point position)
        {
            this.Position = position;
        }

        public Point Position { get; private set; }
    }
}
