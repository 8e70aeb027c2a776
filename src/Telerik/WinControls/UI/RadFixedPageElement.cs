/*
 * Shows one page of a PDF document inside a viewer. It draws the page either straight onto the
 * screen graphics or from a bitmap rendered on a background worker and cached by the owning viewer
 * element. Attach binds the element to a page: it creates the workers, takes a content lease from
 * the document's cache manager, starts loading annotations, wires annotation and caret events, and
 * calls Synchronize to pick up any cached bitmap. PaintContent then draws the page, the selection,
 * the pressed annotation and the caret. Detach undoes all of this, and it runs before every
 * re-attach and on dispose.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Documents.Core.Data;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Actions;
using Telerik.Windows.Documents.Fixed.Model.Graphics;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.Navigation;
using Telerik.Windows.Documents.Fixed.Text;
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs;

using Telerik.Fixed.Legacy;
using Telerik.WinControls.PdfViewer;
using Telerik.WinControls;
using Telerik.WinControls.PdfViewer.MouseHandlers;
using Telerik.WinControls.Paint;


namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents an element used to display a page from a PDF document.
    /// </summary>
    public class RadFixedPageElement : LightVisualElement, IVirtualizedElement<RadFixedPage>
    {
        /// <summary>
        /// Upper limit on the pixel count (width × height at the current scale) for which a page is
        /// cached as a bitmap. Larger pages are drawn as vectors on every paint. Example: a 612×792
        /// page at scale 2 gives 484,704 × 4 = 1,938,816 pixels, so it is cached. At scale 6 it
        /// gives 484,704 × 36 = 17,449,344 pixels, so it is drawn directly.
        /// </summary>
        internal const int MAX_BITMAP_SIZE = 14400000;

        /// <summary>
        /// Page currently shown. It is null while detached, and then PaintContent falls back to
        /// base painting.
        /// </summary>
        private RadFixedPage page;
        /// <summary>
        /// Last bitmap from an earlier scale or page. It is drawn stretched to the element's size
        /// while the bitmap for the current state is still being rendered.
        /// </summary>
        private Image previousRender;
        /// <summary>
        /// Bitmap of the page at the current scale. It comes from the owner's cache in Synchronize,
        /// from a synchronous render, or from the render worker's result.
        /// </summary>
        private Image renderedPage;
        private RadPdfViewerElement owner;

        private BackgroundWorker pageLoaderWorker;
        /// <summary>
        /// Loads the page's annotations off the UI thread when the page has not loaded them yet.
        /// </summary>
        private BackgroundWorker annotationsLoader;
        /// <summary>
        /// Produces renderedPage in the background. Synchronize replaces it with a fresh instance
        /// whenever no cached bitmap exists.
        /// </summary>
        private BackgroundWorker pageRendererWorker;
        /// <summary>
        /// Renderer used for drawing on the UI thread. Background renders create their own renderer
        /// for each job.
        /// </summary>
        private FixedPageRenderer pageRenderer;
        /// <summary>
        /// Annotation under a pressed left mouse button. It is filled with the highlight color
        /// until the button is released or capture is lost.
        /// </summary>
        private Annotation annotation;
        private Caret caret;
        /// <summary>
        /// Lease on the page content returned by the cache manager. Disposing it ends this
        /// element's use of the content, and at most one lease is held at a time.
        /// </summary>
        private IDisposable pageContentUnloader;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadFixedPageElement"/> class.
        /// </summary>
        public RadFixedPageElement()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RadFixedPageElement"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public RadFixedPageElement(RadPdfViewerElement owner)
            : this(null, owner)
        {          
        }

        /// <summary>
        /// Together with asyncRender, selects the painting strategy in PaintContent. Both are true
        /// here and are not assigned anywhere else in this class, so the cached, asynchronous path
        /// is the one taken.
        /// </summary>
        bool cachePaint = true;
        bool asyncRender = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadFixedPageElement"/> class.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="owner">The owner.</param>
        public RadFixedPageElement(RadFixedPage page, RadPdfViewerElement owner)
        {
            // The page field is set before Attach runs, so with a non-null page Attach first runs
            // Detach and then reassigns the page. With a null page it still sets the rotation and
            // creates the workers, then returns.
            this.page = page;
            this.owner = owner;
            this.caret = new Caret(this);

            this.pageRenderer = new FixedPageRenderer(this.owner);

            this.Attach(page, null);
        }

        /// <summary>
        /// This method is called only once during the lifetime of the element. 
        /// You create the child elements and set their property values here.
        /// </summary>
        protected override void CreateChildElements()
        {
            // Fixed look: a white solid fill, a single dark-gray border and a 10-pixel top and
            // bottom margin. Stretching is off, so the element's size comes only from
            // MeasureOverride.
            base.CreateChildElements();
            this.DrawBorder = true;
            this.DrawFill = true;
            this.Margin = new System.Windows.Forms.Padding(0,10,0,10);
            this.GradientStyle = GradientStyles.Solid;
            this.BackColor = System.Drawing.Color.White;
            this.BorderBoxStyle = BorderBoxStyle.SingleBorder;
            this.BorderGradientStyle = GradientStyles.Solid;
            this.BorderColor = System.Drawing.Color.FromArgb(255, 108, 108, 108);
            this.ClipDrawing = true;
            this.StretchHorizontally = this.StretchVertically = false;
            this.CanFocus = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }


        /// <summary>
        /// Gets the pdf viewer element.
        /// </summary>
        public RadPdfViewerElement PdfViewerElement
        {
            get { return this.owner; }
        }

        /// <summary>
        /// Gets the associated fixed page.
        /// </summary>
        public RadFixedPage Page
        {
            get
            {
                return this.Data;
            }
        }

        private PdfElementsRenderer ElementsRenderer
        {
            get
            {
                return this.owner.ElementsRenderer;
            }
        }

        /// <summary>
        /// Paints the content.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        protected override void PaintContent(IGraphics graphics)
        {
            // While the owner's pre-renderer is still working on this page, or after the page
            // content has been unloaded, only the background and border are painted.
            if (this.page == null || this.owner.FixedPagePreRenderer.IsBeingRendered(this.page))
            {
                base.PaintContent(graphics);
                return;
            }

            if (this.page.InternalRadFixedPage.Content == null)
            {
                base.PaintContent(graphics);
                return;
            }

            // Direct vector drawing is used when caching is off or the scaled bitmap would exceed
            // MAX_BITMAP_SIZE. The scale transform is applied inside a saved state so that later
            // overlays start from the untouched transform.
            if (!cachePaint ||
                this.page.ActualWidth * this.page.ActualHeight * (double) this.PdfViewerElement.ScaleFactor *
                this.PdfViewerElement.ScaleFactor > MAX_BITMAP_SIZE)
            {
                var state = graphics.SaveState();
                graphics.ScaleTransform(new SizeF(owner.ScaleFactor, owner.ScaleFactor));

                this.pageRenderer.DrawPage(this.page.InternalRadFixedPage.Content, (Graphics) graphics.UnderlayGraphics, this.page.InternalRadFixedPage.TransformMatrix,
                    this.page.InternalRadFixedPage.Annotations);

                graphics.RestoreState(state);
            }
            else
            {
                // No bitmap exists yet for the current scale. The synchronous branch renders one
                // and stores it in the owner's cache; the asynchronous branch starts the worker.
                // The IsBusy check keeps repeated paints during a render from queuing a second
                // job.
                if (this.renderedPage == null)
                {
                    if (!asyncRender)
                    {
                        this.renderedPage = new Bitmap((int) (this.page.ActualWidth*this.owner.ScaleFactor),
                            (int) (this.page.ActualHeight*this.owner.ScaleFactor));
                        using (var g = Graphics.FromImage(this.renderedPage))
                        {
                            g.ScaleTransform(owner.ScaleFactor, owner.ScaleFactor);

                            this.pageRenderer.DrawPage(this.page.InternalRadFixedPage.Content, g,
                                this.page.InternalRadFixedPage.TransformMatrix,
                                this.page.InternalRadFixedPage.Annotations);
                        }

                        PdfViewerElement.CachePage(this.page, renderedPage);
                    }
                    else if (this.pageRendererWorker != null && !this.pageRendererWorker.IsBusy)
                    {
                        this.pageRendererWorker.RunWorkerAsync(page);
                    }

                    // Until the new bitmap arrives, the previous one is stretched to the element's
                    // size so the page is not blank, for example right after a zoom.
                    if (this.previousRender != null)
                    {
                        graphics.DrawBitmap(this.previousRender, 0, 0, this.Size.Width, this.Size.Height);
                    }
                }

                // The cached bitmap is drawn at its own pixel size, because it was rendered at the
                // current scale. If drawing it throws, the reference is dropped so the next paint
                // goes back through the render path.
                if (this.renderedPage != null)
                {
                    try
                    {
                        ((Graphics)graphics.UnderlayGraphics).DrawImage(this.renderedPage, 0, 0);
                    }
                    catch
                    {
                        this.renderedPage = null;
                    }
                }
            }

            // Overlays are drawn in a fixed order over the page content: the selection, then the
            // pressed annotation, then the caret on top.
            this.DrawSelection(graphics);
            this.DrawAnnotation(graphics, annotation);

            this.caret.Paint(graphics);
            base.PaintContent(graphics);
        }

        /// <summary>
        /// Draws the annotation.
        /// </summary>
        /// <param name="graphics">The graphics context in which to paint.</param>
        /// <param name="annot">The annotation.</param>
        protected virtual void DrawAnnotation(IGraphics graphics, Annotation annot)
        {
            // Nothing is drawn when no annotation is pressed. The bounding rectangle is cut to
            // whole page units before scaling, so fractions are lost; for example, X 10.7 becomes
            // 10.
            if (annot == null)
            {
                return;
            }

            Telerik.Fixed.Legacy.Rect rect;
            rect = new Telerik.Fixed.Legacy.Rect((int)annot.BoundingRect.X, (int)annot.BoundingRect.Y, (int)annot.BoundingRect.Width, (int)annot.BoundingRect.Height);
            rect.Scale(this.owner.ScaleFactor, this.owner.ScaleFactor);
            graphics.FillRectangle((Rectangle)rect, this.PdfViewerElement.AnnotationsColor);
        }

        /// <summary>
        /// Draw the currently selected PDF content.
        /// </summary>
        /// <param name="graphics">The graphics context in which to paint.</param>
        protected virtual void DrawSelection(IGraphics graphics)
        {
            // Asks the document selection for this page's part as geometry. A null geometry or one
            // with no figures means nothing is selected here.
            PathGeometry geometry = this.page.Document.Selection.GetSelectionGeometry(this.page);
            if (geometry != null && geometry.Figures.Count > 0)
            {
                var state = graphics.SaveState();
                var matrix = Telerik.Windows.Documents.Core.Data.Matrix.Identity;

                // Scaling about the origin maps page units to element pixels, the same mapping the
                // page content uses.
                matrix.Scale(this.owner.ScaleFactor, this.owner.ScaleFactor, 0, 0);

                var path = GetPathFromGeometryCore(matrix, geometry);
                // Winding fill keeps overlapping selection figures solid instead of letting them
                // cancel each other out.
                path.FillMode = FillMode.Winding;

                graphics.FillPath(this.PdfViewerElement.SelectionColor, path);
                graphics.RestoreState(state);
            }
        }

        /// <summary>
        /// Converts geometry to a GDI+ path, transforming every point through the matrix. Segments
        /// store only their end points, so previousPoint carries each segment's start point into
        /// the next one. Segment types other than line, Bezier and polyline are skipped. The result
        /// is a clone of the built path.
        /// </summary>
        internal static GraphicsPath GetPathFromGeometryCore(Telerik.Windows.Documents.Core.Data.Matrix matrix, PathGeometry geometry)
        {
            GraphicsPath path = new GraphicsPath();
            foreach (PathFigure item in geometry.Figures)
            {
                path.StartFigure();
                var startPoint = matrix.Transform(item.StartPoint);
                PointF previousPoint = new PointF((float)startPoint.X, (float)startPoint.Y);

                foreach (var segment in item.Segments)
                {

                    if (segment is LineSegment)
                    {
                        LineSegment lineSegment = (LineSegment)segment;
                        // A line segment runs from the previous point to its own transformed
                        // point.
                        PointF[] points = new PointF[]{
                            previousPoint,
                            ToPointF(matrix, lineSegment.Point),
                        };
                        path.AddLine(points[0], points[1]);
                        previousPoint = points[1];
                    }

                    else if (segment is BezierSegment)
                    {
                        BezierSegment bezierSegment = segment as BezierSegment;
                        // A Bezier segment uses the previous point as its start and its three
                        // points as the two control points and the end point.
                        PointF[] points = new PointF[]{
                            previousPoint,
                            ToPointF(matrix, bezierSegment.Point1),
                            ToPointF(matrix, bezierSegment.Point2),
                            ToPointF(matrix, bezierSegment.Point3),
                        };
                        path.AddBezier(points[0], points[1], points[2], points[3]);
                        previousPoint = points[3];
                    }

                    else if (segment is PolyLineSegment)
                    {
                        PolyLineSegment polyLineSegment = segment as PolyLineSegment;
                        int count = polyLineSegment.Points.Count;
                        // A polyline is given one extra slot at the front for the previous point.
                        // For example, 3 points give a 4-point array, and the last transformed
                        // point becomes the next start.
                        PointF[] points = new PointF[count + 1];

                        points[0] = previousPoint;
                        for (int i = 1; i < count + 1; i++)
                        {
                            var pp = matrix.Transform(polyLineSegment.Points[i - 1]);
                            points[i] = new PointF((float)pp.X, (float)pp.Y);
                        }

                        path.AddPolygon(points);
                        previousPoint = points[count];
                    }
                }

                // Only figures marked as closed are closed explicitly in the path.
                if (item.IsClosed)
                {
                    path.CloseFigure();
                }
            }

            return (GraphicsPath)path.Clone();
        }

        /// <summary>
        /// Applies the matrix and narrows the double coordinates to float for GDI+.
        /// </summary>
        private static PointF ToPointF(Telerik.Windows.Documents.Core.Data.Matrix matrix, System.Windows.Point point)
        {
            var transformed = matrix.Transform(point);
            return new PointF((float)transformed.X, (float)transformed.Y);
        }

        /// <summary>
        /// Measures the override.
        /// </summary>
        /// <param name="availableSize">Size of the available.</param>
        /// <returns></returns>
        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            // The desired size is the page size in page units times the viewer's scale factor,
            // whatever space is offered. Example: 612×792 at scale 1.25 gives 765×990.
            base.MeasureOverride(availableSize);

            var width = (float)this.page.ActualWidth * this.owner.ScaleFactor;
            var height = (float)this.page.ActualHeight * this.owner.ScaleFactor;

            return new SizeF(width, height);
        }


        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            var result = base.ArrangeOverride(finalSize);
            // When the owner keeps an annotation element for this page, its Tag must hold a
            // System.Windows.Rect in page units, or the cast throws. Unboxing gives a copy, so
            // scaling it leaves the Tag unchanged. Values are rounded away from zero, so 10.5
            // becomes 11, and the element is capped to that size and placed there.
            if (this.PdfViewerElement.Annotations.ContainsKey(this.page))
            {
                RadElement element = this.PdfViewerElement.Annotations[this.page];
                System.Windows.Rect rect = (System.Windows.Rect)element.Tag;

                rect.X = (float)rect.X * this.owner.ScaleFactor;
                rect.Y = (float)rect.Y * this.owner.ScaleFactor;
                rect.Height = (float)rect.Height * this.owner.ScaleFactor;
                rect.Width = (float)rect.Width * this.owner.ScaleFactor;

                RectangleF rectangle = new RectangleF((float)Math.Round(rect.X, MidpointRounding.AwayFromZero),
                    (float)Math.Round(rect.Y, MidpointRounding.AwayFromZero), (float)Math.Round(rect.Width, MidpointRounding.AwayFromZero),
                    (float)Math.Round(rect.Height, MidpointRounding.AwayFromZero));

                element.MaxSize = rectangle.Size.ToSize();
                element.Arrange(rectangle);
            }

            return result;
        }

        /// <summary>
        /// Attaches the specified target.
        /// </summary>
        /// <param name="data">The data to attach to.</param>
        /// <param name="context">The context.</param>
        public void Attach(RadFixedPage data, object context)
        {
            // Any previous page is detached first, so workers, events and the content lease are
            // never doubled.
            if (this.page != null)
            {
                this.Detach();
            }

            if (owner != null)
            {
                // The owner's rotation value, converted to an integer, is a count of quarter
                // turns. For example, 2 gives 180 degrees.
                this.AngleTransform = (int) owner.rotateAngle * 90;
            }
            // Workers are created on every attach, even for a null page, because Detach releases
            // them.
            this.InitializeWorkers();

            this.page = data;
            if (this.page == null)
            {
                return;
            }

            // The old lease is released before a new one is taken, so only the current page's
            // content is held.
            EnsureUnloadingPageContent();
            pageContentUnloader = page.InternalRadFixedPage.Document.PublicDocument.CacheManager
                .BeginUsingPageContent(page);

            // Annotations are loaded in the background only once per page; a page that has already
            // loaded them skips the worker.
            if (!this.page.HasLoadedAnnotations)
            {
                this.annotationsLoader.RunWorkerAsync(this.page);
            }

            // The owner's annotation element for this page is added as a child only if it is not
            // one already, and it then receives focus.
            if (this.PdfViewerElement.Annotations.ContainsKey(this.page) &&
                !this.Children.Contains(this.PdfViewerElement.Annotations[this.page]))
            {
                this.Children.Add(this.PdfViewerElement.Annotations[this.page]);
                this.PdfViewerElement.Annotations[this.page].Focus();
            }

            this.PositionOffset = SizeF.Empty;

            // Order matters here. The caret and events are set up first, then the OnAttached hook
            // runs, then Synchronize fetches a cached bitmap or prepares a fresh render worker,
            // and finally Invalidate triggers PaintContent.
            this.UpdateCaret();
            this.WireEvents();

            this.OnAttached();
            this.Synchronize();
            this.Invalidate();

            if (owner != null)
            {
                owner.FitToFullPage();
            }

            // The border is drawn only when the owner reports a vertical layout.
            var isVertical = owner.IsVertivcal;
            this.DrawBorder = isVertical;
        }

        /// <summary>
        /// Gets the associated data.
        /// </summary>
        public RadFixedPage Data
        {
            get
            {
                return this.page;
            }
        }

        /// <summary>
        /// Detaches this instance.
        /// </summary>
        public void Detach()
        {
            // The annotation element is removed only if it is a child of this element, since the
            // owner keeps one per page.
            if (this.page != null && owner.Annotations.ContainsKey(this.page))
            {
                RadElement element = owner.Annotations[this.page];
                if (this.Children.Contains(element))
                {
                    this.Children.Remove(element);
                }
            }

            // References are cleared rather than disposed, and with a null page, PaintContent
            // paints only the base element.
            this.page = null;
            this.renderedPage = null;
            this.previousRender = null;
            this.annotation = null;
            // Events are unwired, the caret is hidden, pending worker jobs are cancelled and
            // released, and the content lease is disposed before the OnDetached hook runs.
            this.UnwireEvents();

            this.caret.Hide();
            this.ReleaseWorkers();
            this.EnsureUnloadingPageContent();
            this.OnDetached();
        }

        /// <summary>
        /// Determines whether this instance is compatible for attach with the specified data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// 	<c>true</c> if this instance is compatible for attach with the specified data; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsCompatible(RadFixedPage data, object context)
        {
            // Every page is accepted, so reusing this element never depends on the data.
            return true;
        }

        /// <summary>
        /// Synchronizes this instance.
        /// </summary>
        public void Synchronize()
        {
            // The outgoing bitmap, or an older one if there is none, is kept as previousRender so
            // PaintContent can show it stretched during a re-render.
            this.previousRender = this.renderedPage ?? this.previousRender;
            this.renderedPage = this.PdfViewerElement.GetCachedPage(this.page);
            // With no cached bitmap, the render worker is replaced. The old one loses its
            // completion handler and is asked to cancel, so a stale result is not stored. The new
            // one is idle, so the next paint can start a render at once. This requires a worker to
            // exist, which Attach ensures.
            if (this.renderedPage == null)
            {
                this.pageRendererWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.pageRenderer_DoWork);
                this.pageRendererWorker.CancelAsync();
                this.pageRendererWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.pageRenderer_RunWorkerCompleted);
                this.pageRendererWorker.Dispose();
                this.pageRendererWorker = null;
                this.pageRendererWorker = new BackgroundWorker();
                this.pageRendererWorker.WorkerSupportsCancellation = true;
                this.pageRendererWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.pageRenderer_DoWork);
                this.pageRendererWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.pageRenderer_RunWorkerCompleted);
                
            }
            this.OnSynchronized();
        }
        #region Event Handling

        /// <summary>
        /// Empty hooks for derived classes. They run at the end of Attach, Detach and Synchronize.
        /// </summary>
        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetached()
        {
        }

        protected virtual void OnSynchronized()
        {
        }

        private void annotationsLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. On a pending cancel it unsubscribes itself and marks the
            // job cancelled; otherwise it loads the annotations of the page passed as the
            // argument.
            BackgroundWorker worker = (BackgroundWorker)sender;
            if (worker.CancellationPending)
            {
                worker.DoWork -= new System.ComponentModel.DoWorkEventHandler(annotationsLoader_DoWork);
                e.Cancel = true;
                return;
            }

            RadFixedPage page = ((RadFixedPage)e.Argument);
            page.LoadAnnotations();
        }

        private void pageRenderer_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. A cancel that is pending before the job starts leaves no
            // result.
            BackgroundWorker worker = (BackgroundWorker)sender;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            var pageElement = e.Argument as RadFixedPage;
            // With no page or unloaded content, the result stays null, and the completion handler
            // stores that null.
            if (pageElement == null || pageElement.InternalRadFixedPage.Content == null)
            {
                return;
            }

            // The bitmap size uses the scale factor read while the job runs, truncated to whole
            // pixels; for example, 612 × 1.25 = 765.
            int renderWidth = (int)(pageElement.ActualWidth * this.owner.ScaleFactor);
            int renderHeight = (int)(pageElement.ActualHeight * this.owner.ScaleFactor);

            var renderedPage = new Bitmap(renderWidth, renderHeight);

            using (var g = Graphics.FromImage(renderedPage))
            {
                g.ScaleTransform(owner.ScaleFactor, owner.ScaleFactor);

                // A new renderer is built for each job and is given this worker. The owner is told
                // before and after drawing, and both calls happen on the worker thread.
                var async = new FixedPageRenderer(this.PdfViewerElement, sender as BackgroundWorker);
                lock (async)
                {
                    if (async != null)
                    {
                        this.PdfViewerElement.OnPageRenderStarted(this);
                        async.DrawPage(pageElement.InternalRadFixedPage.Content, g, pageElement.InternalRadFixedPage.TransformMatrix, pageElement.InternalRadFixedPage.Annotations);
                        this.PdfViewerElement.OnPageRenderCompleted(this);
                    }
                }
            }

            // The finished bitmap goes to pageRenderer_RunWorkerCompleted through Result.
            e.Result = renderedPage;
        }

        private void pageLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            RadFixedPage page = e.Argument as RadFixedPage;
            EnsureUnloadingPageContent();
            pageContentUnloader = page.InternalRadFixedPage.Document.PublicDocument.CacheManager.BeginUsingPageContent(page);
        }

        private void EnsureUnloadingPageContent()
        {
            // Disposes the lease once and clears the field, so a second call does nothing.
            if (pageContentUnloader != null)
            {
                pageContentUnloader.Dispose();
                pageContentUnloader = null;
            }
        }

        private void annotationsLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After a run that was not cancelled, the handler unsubscribes itself from the worker.
            BackgroundWorker worker = (BackgroundWorker)sender;
            if (worker.CancellationPending)
            {
                return;
            }

            worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(annotationsLoader_RunWorkerCompleted);
        }

        private void pageRenderer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A worker asked to cancel, for example one replaced by Synchronize, has its result
            // discarded.
            BackgroundWorker worker = (BackgroundWorker)sender;
            if (worker.CancellationPending)
            {
                return;
            }

            lock(e)
            {
                // No result is stored once this element or its owner is being disposed or has been
                // disposed.
                if (this.PdfViewerElement.IsDisposed ||
                    this.PdfViewerElement.IsDisposing ||
                    this.IsDisposed ||
                    this.IsDisposing)
                {
                    return;
                }

                try
                {
                    // The bitmap is stored and added to the owner's cache, then the element
                    // repaints to show it. Any exception here is swallowed, leaving the render
                    // path to be tried again on a later paint.
                    this.renderedPage = e.Result as Bitmap;
                    this.PdfViewerElement.CachePage(page, renderedPage);
                    this.Invalidate();
                }
                catch
                {

                }
            }
        }

        private void pageLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            if (worker.CancellationPending)
            {
                return;
            }

            if (this.PdfViewerElement.IsDisposed ||
                this.PdfViewerElement.IsDisposing ||
                this.IsDisposed ||
                this.IsDisposing)
            {
                return;
            }

            this.Invalidate();
        }

        /// <summary>
        /// The caret is refreshed whenever the document's caret moves or the viewer mode changes.
        /// </summary>
        private void CaretPosition_PositionChanged(object sender, EventArgs e)
        {
            UpdateCaret();
        }

        private void PdfViewerElement_ViewerModeChanged(object sender, EventArgs e)
        {
            UpdateCaret();
        }

        private void annotationHandler_AnnotationLostMouseCapture(object sender, AnnotationEventArgs e)
        {
            // The annotation handler is shared by every page element, so each element ignores
            // events for other pages.
            if (e.Page != this.page)
            {
                return;
            }

            // Losing mouse capture removes the pressed highlight without navigating.
            this.annotation = null;
            this.Invalidate();
        }

        private void annotationHandler_AnnotationMouseLeftButtonUp(object sender, AnnotationEventArgs e)
        {
            if (e.Page != this.page)
            {
                return;
            }

            this.annotation = null;
            this.Invalidate();

            // The document's annotation-click notification runs first, and marking it handled
            // stops the built-in navigation.
            e.Page.InternalRadFixedPage.Document.OnAnnotationClicked(sender, e);

            if (e.Handled)
            {
                return;
            }

            // Only Link annotations navigate. A URI action opens only http, https or mailto
            // addresses, and a failure to start them is ignored. A GoTo action supplies the
            // destination. Without either, the link's own destination is used.
            var link = e.Annotation as Link;
            if (link == null)
            {
                return;
            }

            Destination destination = null;
            if (link.Action != null)
            {
                if (link.Action.ActionType == ActionType.Uri)
                {
                    var uriAction = link.Action as Telerik.Windows.Documents.Fixed.Model.Actions.UriAction;
                    if (uriAction != null && IsWebLink(uriAction.Uri))
                    {
                        try
                        {
                            System.Diagnostics.Process.Start(uriAction.Uri.AbsoluteUri);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                else if (link.Action.ActionType == ActionType.GoTo)
                {
                    var action = link.Action as GoToAction;
                    if (action != null)
                    {
                        destination = action.Destination;
                    }
                }
            }

            destination = destination ?? link.Destination;

            // In fit-full-page mode the viewer jumps to the target page by number. Otherwise it
            // scrolls to the offset inside the page, measured against this element's size. The
            // vertical part is scaled and added to the page's own offset; the horizontal part is
            // passed without scaling.
            if (destination != null)
            {
                if (this.owner.FitFullPage)
                {
                    this.owner.GoToPage(destination.Page.PageNo);
                }
                else
                {
                    double horizontalOffset;
                    destination.TryGetHorizontalOffsetOnPage(new System.Windows.Size(this.Size.Width, this.Size.Height), out horizontalOffset);

                    double verticalOffset;
                    destination.TryGetVerticalOffsetOnPage(new System.Windows.Size(this.Size.Width, this.Size.Height), out verticalOffset);
                    this.owner.ScrollTo(horizontalOffset, this.owner.GetPageVerticalOffset(destination.Page) + verticalOffset * this.owner.ScaleFactor);
                }
            }
        }

        /// <summary>
        /// Null or relative URIs are rejected. Schemes are compared without regard to case, so
        /// "HTTPS" passes and "file" does not.
        /// </summary>
        private static bool IsWebLink(Uri uri)
        {
            if (uri == null || !uri.IsAbsoluteUri)
            {
                return false;
            }

            return string.Equals(uri.Scheme, Uri.UriSchemeHttp, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(uri.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(uri.Scheme, Uri.UriSchemeMailto, StringComparison.OrdinalIgnoreCase);
        }

        private void annotationHandler_AnnotationMouseLeftButtonDown(object sender, AnnotationEventArgs e)
        {
            if (e.Page != this.page)
            {
                return;
            }

            // Stores the pressed annotation so the next paint highlights it.
            this.annotation = e.Annotation;
            this.Invalidate();
        }

        internal void ShowCaret()
        {
            this.caret.Show();
        }

        internal void HideCaret()
        {
            this.caret.Hide();
        }

        /// <summary>
        /// Does nothing until a document is loaded.
        /// </summary>
        public void UpdateCaret()
        {
            if (this.PdfViewerElement.Document != null)
            {
                this.UpdateCaretUI(this.PdfViewerElement.Document.CaretPosition);
            }
        }

        private void UpdateCaretUI(TextPosition position)
        {
            // The caret is shown only in text-selection mode, only with an empty selection, and
            // only when the caret lies on this page. With no page attached, the page test is
            // skipped.
            if (this.PdfViewerElement.Mode != FixedDocumentViewerMode.TextSelection ||
                (this.PdfViewerElement.Document != null && !PdfViewerElement.Document.Selection.IsEmpty) ||
                (this.page != null && position.TextPage.Page != this.page.InternalRadFixedPage))
            {
                this.caret.Hide();
                return;
            }

            this.caret.Show();
            this.caret.UpdateUI(position);
            this.Invalidate();
        }

        /// <summary>
        /// Subscribes to the viewer's shared annotation mouse handler, looked up by name and cast.
        /// Caret and mode events are wired only when a document is loaded, and UnwireEvents must
        /// mirror this exactly so every handler is removed.
        /// </summary>
        protected virtual void WireEvents()
        {
            var handler = (AnnotationsHandler) this.owner.GetMouseHandlerByName("AnnotationsHandler");
            handler.AnnotationMouseLeftButtonDown += this.annotationHandler_AnnotationMouseLeftButtonDown;
            handler.AnnotationMouseLeftButtonUp += this.annotationHandler_AnnotationMouseLeftButtonUp;
            handler.AnnotationLostMouseCapture += this.annotationHandler_AnnotationLostMouseCapture;
            if (this.PdfViewerElement.Document != null)
            {
                this.PdfViewerElement.Document.CaretPosition.PositionChanged += this.CaretPosition_PositionChanged;
                this.PdfViewerElement.ViewerModeChanged += this.PdfViewerElement_ViewerModeChanged;
            }
        }

        protected virtual void UnwireEvents()
        {
            var handler = (AnnotationsHandler) this.owner.GetMouseHandlerByName("AnnotationsHandler");
            handler.AnnotationMouseLeftButtonDown -= this.annotationHandler_AnnotationMouseLeftButtonDown;
            handler.AnnotationMouseLeftButtonUp -= this.annotationHandler_AnnotationMouseLeftButtonUp;
            handler.AnnotationLostMouseCapture -= this.annotationHandler_AnnotationLostMouseCapture;

            if (this.PdfViewerElement.Document != null)
            {
                this.PdfViewerElement.Document.CaretPosition.PositionChanged -= this.CaretPosition_PositionChanged;
                this.PdfViewerElement.ViewerModeChanged -= this.PdfViewerElement_ViewerModeChanged;
            }
        }

        /// <summary>
        /// Detaching at the start of disposal cancels the workers, unhooks events and releases the
        /// content lease.
        /// </summary>
        protected override void OnBeginDispose()
        {
            base.OnBeginDispose();
            this.Detach();
        }

        /// <summary>
        /// Both workers support cancellation, which is what lets Synchronize and ReleaseWorkers
        /// abandon jobs that are in progress.
        /// </summary>
        private void InitializeWorkers()
        {
            this.pageRendererWorker = new BackgroundWorker();
            this.pageRendererWorker.WorkerSupportsCancellation = true;
            this.pageRendererWorker.DoWork += this.pageRenderer_DoWork;
            this.pageRendererWorker.RunWorkerCompleted += this.pageRenderer_RunWorkerCompleted;

            this.annotationsLoader = new BackgroundWorker();
            this.annotationsLoader.WorkerSupportsCancellation = true;
            this.annotationsLoader.RunWorkerCompleted += this.annotationsLoader_RunWorkerCompleted;
            this.annotationsLoader.DoWork += this.annotationsLoader_DoWork;
        }

        /// <summary>
        /// For the annotation loader, the completion handler is removed before the cancel, so no
        /// completion runs afterward. The render worker is cancelled first and then loses its
        /// handlers. Each worker is disposed and the field is set to null.
        /// </summary>
        private void ReleaseWorkers()
        {
            if (this.annotationsLoader != null)
            {
                this.annotationsLoader.RunWorkerCompleted -= this.annotationsLoader_RunWorkerCompleted;
                this.annotationsLoader.CancelAsync();
                this.annotationsLoader.DoWork -= this.annotationsLoader_DoWork;
                this.annotationsLoader.Dispose();
                this.annotationsLoader = null;
            }

            if (this.pageLoaderWorker != null)
            {
                this.pageLoaderWorker.DoWork -= this.pageLoader_DoWork;
                this.pageLoaderWorker.CancelAsync();
                this.pageLoaderWorker.RunWorkerCompleted -= this.pageLoader_RunWorkerCompleted;
                this.pageLoaderWorker.Dispose();
                this.pageLoaderWorker = null;
            }

            if (this.pageRendererWorker != null)
            {
                this.pageRendererWorker.CancelAsync();
                this.pageRendererWorker.DoWork -= this.pageRenderer_DoWork;
                this.pageRendererWorker.RunWorkerCompleted -= this.pageRenderer_RunWorkerCompleted;
                this.pageRendererWorker.Dispose();
                this.pageRendererWorker = null;
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries a page element for event handlers.
    /// </summary>
    public class RadFixedPageElementEventArgs : EventArgs
    {
        private RadFixedPageElement page;

        public RadFixedPageElementEventArgs(RadFixedPageElement page)
        {
            this.page = page;
        }

        public RadFixedPageElement PageElement
        {
            get { return this.page; }
        }
    }
}
