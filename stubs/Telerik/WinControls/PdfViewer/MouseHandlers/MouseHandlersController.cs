// Part of the stand-in for the UI library's PDF viewer: hands the viewer's mouse input to its handlers.
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.Fixed.Legacy;
using Telerik.WinControls.PdfViewer.MouseHandlers.Args;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
    /// <summary>
    /// Builds three handlers in a fixed order (signature, annotations, selection), and the first
    /// two share the selection handler. A button press goes to each handler whose ShouldHandleMouse
    /// is true, in that order, until one marks the args handled. Moves and the release go only to
    /// the captured handler if there is one, and otherwise to every handler without that check. The
    /// release, Release and a lost capture clear the capture. The cursor comes from the captured
    /// handler or else the first willing one.
    /// </summary>
    public class MouseHandlersController
    {
        private readonly List<IMouseHandler> handlers = new List<IMouseHandler>();

        // Annotations come first, so a click on a link or a field does not start a selection.
        public MouseHandlersController(IFixedDocumentPresenter presenter)
        {
            var selection = new SelectionHandler(this, presenter);
            this.handlers.Add(new SignatureHandler(this, presenter, selection));
            this.handlers.Add(new AnnotationsHandler(this, presenter, selection));
            this.handlers.Add(selection);
        }

        internal IMouseHandler CapturedHandler { get; set; }

        public IMouseHandler GetMouseHandlerByName(string name)
        {
            return this.handlers.Find(h => h.Name == name);
        }

        public void InitializeHandlers(RadFixedDocument document)
        {
            foreach (IMouseHandler handler in this.handlers)
            {
                handler.Initialize(document);
            }
        }

        public void Release()
        {
            this.CapturedHandler = null;
            foreach (IMouseHandler handler in this.handlers)
            {
                handler.Release();
            }
        }

        public Cursor GetCursor(System.Drawing.Point location)
        {
            IMouseHandler handler = this.CapturedHandler ?? this.handlers.Find(h => h.ShouldHandleMouse(location));
            return handler == null ? Cursors.Default : handler.GetCursor(location);
        }

        public void RegisterMouseLeftButtonDown(bool ctrlPressed, bool shiftPressed, System.Drawing.Point location, SourceType source)
        {
            var args = new MouseLeftButtonDownArgs(location, ctrlPressed, shiftPressed);
            foreach (IMouseHandler handler in this.handlers)
            {
                if (handler.ShouldHandleMouse(location))
                {
                    handler.RegisterMouseLeftButtonDown(args);
                    if (args.IsHandled)
                    {
                        break;
                    }
                }
            }
        }

        public void RegisterMouseLeftButtonDownMultipleTimes(bool ctrlPressed, bool shiftPressed, System.Drawing.Point location, int count, SourceType source)
        {
            var args = new MouseLeftButtonDownMultipleTimesArgs(location, ctrlPressed, shiftPressed, count);
            foreach (IMouseHandler handler in this.handlers)
            {
                if (handler.ShouldHandleMouse(location))
                {
                    handler.RegisterMouseLeftButtonDownMultipleTimes(args);
                    if (args.IsHandled)
                    {
                        break;
                    }
                }
            }
        }

        public void RegisterMouseMove(System.Drawing.Point location)
        {
            var args = new MouseMoveArgs(location);
            foreach (IMouseHandler handler in this.CapturedHandler != null ? new List<IMouseHandler> { this.CapturedHandler } : this.handlers)
            {
                handler.RegisterMouseMove(args);
                if (args.IsHandled)
                {
                    break;
                }
            }
        }

        public void RegisterMouseLeftButtonUp(SourceType source)
        {
            var args = new MouseHandlerArgs();
            foreach (IMouseHandler handler in this.CapturedHandler != null ? new List<IMouseHandler> { this.CapturedHandler } : this.handlers)
            {
                handler.RegisterMouseLeftButtonUp(args);
                if (args.IsHandled)
                {
                    break;
                }
            }

            this.CapturedHandler = null;
        }

        public void RegisterMouseLostCapture()
        {
            if (this.CapturedHandler != null)
            {
                this.CapturedHandler.RegisterMouseLostCapture();
                this.CapturedHandler = null;
            }
        }
    }
}
