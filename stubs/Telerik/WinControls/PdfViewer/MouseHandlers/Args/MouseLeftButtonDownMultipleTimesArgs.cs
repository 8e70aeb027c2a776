// Part of the stand-in for the UI library's PDF viewer: repeated presses of the left button given to a handler.
using Telerik.Fixed.Legacy;

namespace Telerik.WinControls.PdfViewer.MouseHandlers.Args
{
    public class MouseLeftButtonDownMultipleTimesArgs : MouseLeftButtonDownArgs
    {
        public MouseLeftButtonDownMultipleTimesArgs(Point position, bool ctrlPressed, bool shiftPressed, int count)
            : base(position, ctrlPressed, shiftPressed)
        {
            this.Count = count;
        }

        public int Count { get; private set; }
    }
}
