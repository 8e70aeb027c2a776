// Part of the stand-in for the UI library's PDF viewer: the mouse handler of links and fields on pages.
using System;
using System.Windows.Forms;
using Telerik.Fixed.Legacy;
using Telerik.WinControls.PdfViewer.MouseHandlers.Args;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs;

namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
    internal class AnnotationsHandler : MouseHandlerBase
    {
        private AnnotationEventArgs pressed;

        public AnnotationsHandler(MouseHandlersController controller, IFixedDocumentPresenter presenter, SelectionHandler selectionHandler)
            : base(controller, presenter)
        {
        }

        public event EventHandler<AnnotationEventArgs> AnnotationMouseLeftButtonDown;

        public event EventHandler<AnnotationEventArgs> AnnotationMouseLeftButtonUp;

        public event EventHandler<AnnotationEventArgs> AnnotationLostMouseCapture;

        public override string Name
        {
            get { return DefaultMouseHandlers.AnnotationsHandler; }
        }

        public override bool ShouldHandleMouse(Point position)
        {
            RadFixedPage page;
            Annotation annotation;
            return base.ShouldHandleMouse(position) && this.GetAnnotation(position, out page, out annotation);
        }

        public override Cursor GetCursor(Point position)
        {
            return Cursors.Hand;
        }

        public override void RegisterMouseLeftButtonDown(MouseLeftButtonDownArgs args)
        {
            RadFixedPage page;
            Annotation annotation;
            if (this.GetAnnotation(args.Position, out page, out annotation))
            {
                this.pressed = new AnnotationEventArgs(annotation, page);
                Raise(this.AnnotationMouseLeftButtonDown, this.pressed);
                this.CaptureMouse();
                args.IsHandled = true;
            }
        }

        public override void RegisterMouseLeftButtonUp(MouseHandlerArgs args)
        {
            if (this.pressed != null)
            {
                Raise(this.AnnotationMouseLeftButtonUp, new AnnotationEventArgs(this.pressed.Annotation, this.pressed.Page));
                this.pressed = null;
                this.ReleaseMouseCapture();
                args.IsHandled = true;
            }
        }

        public override void RegisterMouseLostCapture()
        {
            if (this.pressed != null)
            {
                Raise(this.AnnotationLostMouseCapture, this.pressed);
                this.pressed = null;
            }
        }

        // The annotation under a point of the view, found in the page's own units (y going up).
        protected bool GetAnnotation(Point position, out RadFixedPage page, out Annotation annotation)
        {
            annotation = null;
            System.Drawing.Point location;
            if (this.Presenter.GetLocationFromViewPoint((System.Drawing.Point)this.GetPositionWithScrollOffset(position), out page, out location) && page != null)
            {
                var point = new System.Windows.Point(location.X, page.ActualHeight - location.Y);
                annotation = page.InternalRadFixedPage.Annotations.Find(a => a.BoundingRect.Contains(point));
            }

            return annotation != null;
        }

        private void Raise(EventHandler<AnnotationEventArgs> handler, AnnotationEventArgs args)
        {
            if (handler != null)
            {
                handler(this, args);
            }
        }
    }
}
