// Part of the stand-in for the UI library's PDF viewer: base of the viewer's mouse handlers.
using System.Windows.Forms;
using Telerik.Fixed.Legacy;
using Telerik.WinControls.PdfViewer.MouseHandlers.Args;
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
    /// <summary>
    /// Keeps the controller and presenter given at construction and a document set by Initialize
    /// and cleared by Release, so ShouldHandleMouse is true only between the two. The Register
    /// methods do nothing until a subclass overrides them. CaptureMouse makes this handler the
    /// controller's captured one, and ReleaseMouseCapture clears that only if it is still this
    /// handler. GetPositionWithScrollOffset adds the scroll bar values when the presenter is a
    /// RadPdfViewerElement.
    /// </summary>
    public abstract class MouseHandlerBase : IMouseHandler
    {
        protected MouseHandlerBase(MouseHandlersController controller, IFixedDocumentPresenter presenter)
        {
            this.Controller = controller;
            this.Presenter = presenter;
        }

        public abstract string Name { get; }

        protected MouseHandlersController Controller { get; private set; }

        protected IFixedDocumentPresenter Presenter { get; private set; }

        protected RadFixedDocument Document { get; private set; }

        public virtual void Initialize(RadFixedDocument document)
        {
            this.Document = document;
        }

        public virtual void Release()
        {
            this.Document = null;
        }

        public virtual Cursor GetCursor(Point position)
        {
            return Cursors.Default;
        }

        public virtual bool ShouldHandleMouse(Point position)
        {
            return this.Document != null;
        }

        public virtual void RegisterMouseLeftButtonDown(MouseLeftButtonDownArgs args)
        {
        }

        public virtual void RegisterMouseLeftButtonDownMultipleTimes(MouseLeftButtonDownMultipleTimesArgs args)
        {
        }

        public virtual void RegisterMouseLeftButtonUp(MouseHandlerArgs args)
        {
        }

        public virtual void RegisterMouseMove(MouseMoveArgs args)
        {
        }

        public virtual void RegisterMouseLostCapture()
        {
        }

        // Later moves and the release go to this handler alone.
        protected void CaptureMouse()
        {
            this.Controller.CapturedHandler = this;
        }

        protected void ReleaseMouseCapture()
        {
            if (this.Controller.CapturedHandler == this)
            {
                this.Controller.CapturedHandler = null;
            }
        }

        // A point of the view moved by the scroll offsets, as the presenter's lookups take it.
        protected Point GetPositionWithScrollOffset(Point position)
        {
            var panel = this.Presenter as RadPdfViewerElement;
            return panel == null ? position : new Point(position.X + panel.HScrollBar.Value, position.Y + panel.VScrollBar.Value);
        }
    }
}
