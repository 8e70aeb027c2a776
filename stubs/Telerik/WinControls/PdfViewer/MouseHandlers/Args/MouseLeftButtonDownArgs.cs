// Part of the stand-in for the UI library's PDF viewer: a press of the left button given to a handler.
using Telerik.Fixed.Legacy;

namespace Telerik.WinControls.PdfViewer.MouseHandlers.Args
{
    public class MouseLeftButtonDownArgs : MouseHandlerArgs
    {
        public MouseLeftButtonDownArgs(Point position, bool ctrlPressed, bool shiftPressed)
        {
            this.Position = position;
            this.CtrlPressed = ctrlPressed;
            this.ShiftPressed = shiftPressed;
        }

        public Point Position { get; private set; }

        public bool CtrlPressed { get; private set; }

        public bool ShiftPressed { get; private set; }
    }
}
