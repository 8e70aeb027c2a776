/*
 * Draws a fixed PDF page's content tree onto a GDI+ Graphics, recursing through containers and
 * glyph layout boxes down to glyphs, paths and images. A TransformationStack tracks the current
 * coordinate space: each drawn element pushes its own matrix, multiplies the stack's current
 * transform into a clone of the Graphics transform, draws, then restores the Graphics transform
 * and pops. DrawPage reports start and finish to the viewer's FixedPagePreRenderer, and paints
 * highlight annotations first, then page content, then the remaining annotations, each annotation
 * on a stack of its own. Every draw step checks Canceled, so a render driven by a BackgroundWorker
 * stops descending once cancellation is requested.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.Content;
using Telerik.Windows.Documents.Fixed.Model.Internal;
using Telerik.Windows.Documents.Fixed.Model.Internal.Collections;
using Telerik.Windows.Documents.Fixed.Model.Internal.Data;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.Internal.Classes;
using Telerik.WinControls.UI;
using Color = System.Drawing.Color;
using Point = Telerik.Windows.Documents.Fixed.Model.Data.Point;
using Size = Telerik.Windows.Documents.Fixed.Model.Data.Size;
using FontStyle = Telerik.Windows.Documents.Fixed.Model.Resources.FontStyle;
using Matrix = Telerik.Windows.Documents.Core.Data.Matrix;
using Image = Telerik.Windows.Documents.Fixed.Model.Internal.Image;
using Container = Telerik.Windows.Documents.Fixed.Model.Internal.Container;
using Path = Telerik.Windows.Documents.Fixed.Model.Internal.Path;

namespace Telerik.WinControls.PdfViewer
{
    internal class FixedPageRenderer
    {
        /// <summary>
        /// DrawGlyph scales glyph outlines by this factor (1/100) before the glyph's own matrix is
        /// combined in.
        /// </summary>
        private const double FONT_SCALE_FACTOR = 0.01;

        /// <summary>
        /// Decides which list FixedPagePreRenderer keeps this renderer in; a renderer with this
        /// false cancels all background pre-renders when it starts a page.
        /// </summary>
        public bool IsPreRenderer { get; private set; }

        readonly BrushRenderer brushRenderer;
        RadPdfViewerElement pdfViewer;
        TransformationStack transformations;
        BackgroundWorker callerWorker;

        /// <summary>
        /// True only when a worker was supplied and it has a pending cancellation; a renderer built
        /// without a worker never reports cancellation.
        /// </summary>
        public bool Canceled
        {
            get
            {
                if (this.callerWorker != null)
                {
                    return this.callerWorker.CancellationPending;
                }

                return false;
            }
        }


        public FixedPageRenderer(RadPdfViewerElement pdfViewer, BackgroundWorker callerWorker)
            :this(pdfViewer, false, callerWorker)
        { }
        public FixedPageRenderer(RadPdfViewerElement pdfViewer)
            : this(pdfViewer, false, null)
        { }

        /// <summary>
        /// The BrushRenderer and TransformationStack belong to this instance, so separate renderers
        /// running on different threads do not share transform state.
        /// </summary>
        public FixedPageRenderer(RadPdfViewerElement pdfViewer, bool isPreRenderer, BackgroundWorker callerWorker)
        {
            this.pdfViewer = pdfViewer;
            this.callerWorker = callerWorker;
            this.transformations = new TransformationStack();
            this.brushRenderer = new BrushRenderer(pdfViewer);
            this.IsPreRenderer = isPreRenderer;
        }

        public TransformationStack TransformationStack
        {
            get
            {
                return this.transformations;
            }
        }

        private PdfElementsRenderer ElementsRenderer
        {
            get
            {
                return this.pdfViewer.ElementsRenderer;
            }
        }

        #region Page

        public void DrawPage(ContentCollection content, Graphics graphics, Matrix pageTransform, AnnotationCollection annotations)
        {
            // Registering first lets the pre-renderer cancel background work as soon as a
            // foreground renderer begins (see RegisterRendererStarted).
            this.pdfViewer.FixedPagePreRenderer.RegisterRendererStarted(this);

            if (this.transformations != null)
            {
                this.transformations.Clear();
            }
            
            // Highlights are drawn before the page content, so the content paints over them.
            foreach (Annotation annotationElement in annotations.Where(a => a.Type == AnnotationType.Highlight))
            {
                if (annotationElement.AppearanceOld != null && annotationElement.AppearanceOld.GetNormalAppearance() != null)
                {
                    var appearanceTransform = this.CalculateAppearanceTransform(annotationElement); 
                    var appearanceTransformMatrix = new Matrix(appearanceTransform.Elements[0], appearanceTransform.Elements[1], appearanceTransform.Elements[2], appearanceTransform.Elements[3], appearanceTransform.OffsetX, appearanceTransform.OffsetY);
                    // Each annotation gets a fresh stack seeded only with its appearance
                    // transform; pageTransform plays no part in drawing annotations.
                    this.transformations = new TransformationStack(appearanceTransformMatrix);
                    this.DrawContentElement(annotationElement.AppearanceOld.GetNormalAppearance(), graphics);
                }
            }

            // Page content is drawn on a new stack rooted at pageTransform, replacing whatever
            // stack the highlight loop left behind.
            this.transformations = new TransformationStack(pageTransform);
            foreach (IContentElement contentElement in content)
            {
                this.DrawContentElement(contentElement, graphics);
            }

            // Non-highlight annotations are drawn last, so they lie on top of the page content.
            foreach (Annotation annotationElement in annotations.Where(a => a.Type != AnnotationType.Highlight))
            {
                if (annotationElement.AppearanceOld != null && annotationElement.AppearanceOld.GetNormalAppearance() != null)
                {
                    var appearanceTransform = this.CalculateAppearanceTransform(annotationElement);
                    var appearanceTransformMatrix = new Matrix(appearanceTransform.Elements[0], appearanceTransform.Elements[1], appearanceTransform.Elements[2], appearanceTransform.Elements[3], appearanceTransform.OffsetX, appearanceTransform.OffsetY);
                    this.transformations = new TransformationStack(appearanceTransformMatrix);
                    this.DrawContentElement(annotationElement.AppearanceOld.GetNormalAppearance(), graphics);
                }
            }

            this.pdfViewer.FixedPagePreRenderer.RegisterRendererFinished(this);
        }

        /// <summary>
        /// Maps the appearance container's bounding rect onto the annotation's rect with the Y axis
        /// flipped, then prepends the inverse of the container's own TransformMatrix, which
        /// DrawContainer pushes again when the appearance is drawn. Example: container 100 by 50,
        /// annotation rect 200 wide, 25 high, left 10, bottom 300 gives scale (2, -0.5) and offset
        /// (10, 300).
        /// </summary>
        private System.Drawing.Drawing2D.Matrix CalculateAppearanceTransform(Annotation annotation)
        {
            Container container = annotation.AppearanceOld.GetNormalAppearance();
            var a = container.BoundingRect;
            var b = annotation.BoundingRect;
            var scaleX = (float)(b.Width / a.Width);
            // The negative Y scale and the Bottom offset flip the appearance so its upward Y axis
            // ends at the annotation's bottom edge.
            var scaleY = (float)(-b.Height / a.Height);
            var shiftX = (float)b.Left;
            var shiftY = (float)b.Bottom;

            var matrix = new System.Drawing.Drawing2D.Matrix(scaleX, 0, 0, scaleY, shiftX, shiftY);
            var t = container.TransformMatrix;
            var trm = new System.Drawing.Drawing2D.Matrix((float)t.M11, (float)t.M12, (float)t.M21, (float)t.M22, (float)t.OffsetX, (float)t.OffsetY);
            trm.Invert();
            matrix.Multiply(trm);
            return matrix;
        }

        #endregion

        #region ContentElement

        /// <summary>
        /// Dispatches on the element's type; types not listed are skipped without drawing.
        /// </summary>
        private void DrawContentElement(IContentElement contentElement, Graphics graphics)
        {
            if (this.Canceled)
            {
                return;
            }

            switch (contentElement.Type)
            {
                case ContentElementTypeOld.Glyph:
                    this.DrawGlyph((GlyphOld)contentElement, graphics);
                    break;

                case ContentElementTypeOld.Image:
                    this.DrawImage((Image)contentElement, graphics);
                    break;

                case ContentElementTypeOld.Path:
                    this.DrawPath((Path)contentElement, graphics);
                    break;

                case ContentElementTypeOld.Container:
                    this.DrawContainer((Container)contentElement, graphics);
                    break;

                case ContentElementTypeOld.GlyphLayoutBox:
                    this.DrawGlyphsLayoutBox((GlyphsLayoutBox)contentElement, graphics);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Builds a matrix from a 0.01 scale and a (0, 1) translation, combines it with the glyph's
        /// matrix, pushes the product, and draws the outline under the Graphics transform
        /// multiplied by the stack's current transform.
        /// </summary>
        private void DrawGlyph(GlyphOld glyph, Graphics graphics)
        {
            if (this.Canceled)
            {
                return;
            }

            var glyphTransform = Matrix.Identity;
            glyphTransform.Scale(FONT_SCALE_FACTOR, FONT_SCALE_FACTOR, 0, 0);
            glyphTransform.Translate(0, 1);

            this.transformations.PushTransform(glyphTransform * glyph.TransformMatrix);
            System.Drawing.Drawing2D.Matrix original = graphics.Transform;
            var matrix = original.Clone();
            matrix.Multiply(PdfElementsRenderer.GetTransformationMatrix(this.transformations.CurrentTransform));

            // A degenerate matrix, for example a zero scale, skips drawing, but the pop below
            // still runs so the stack stays balanced.
            if (matrix.IsInvertible)
            {
                graphics.Transform = matrix;

                GraphicsPath path = ElementsRenderer.RenderGlyph(glyph);

                var oldSmootingMode = graphics.SmoothingMode;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;

                BrushRendererContext brushRenderingContext = new BrushRendererContext();
                // Brushes receive a copy of the glyph's own matrix rather than the accumulated
                // stack transform.
                Matrix correctedMatrixOnAAPatterns =
                  new Matrix(glyph.TransformMatrix.M11, glyph.TransformMatrix.M12, glyph.TransformMatrix.M21, glyph.TransformMatrix.M22, glyph.TransformMatrix.OffsetX, glyph.TransformMatrix.OffsetY);

                // The stroke is drawn before the fill, and with centered pen alignment the fill
                // then covers the inner half of the stroke.
                if (glyph.IsStroked)
                {
                    GDI_DrawPath(path, this.brushRenderer.RenderBrush(glyph.Stroke, correctedMatrixOnAAPatterns, brushRenderingContext), PenAlignment.Center, (float)glyph.StrokeThickness, graphics);
                }

                if (glyph.IsFilled)
                {
                    GDI_FillPath(this.brushRenderer.RenderBrush(glyph.Fill, correctedMatrixOnAAPatterns, brushRenderingContext), path, graphics);
                }

                // Restores the caller's smoothing mode and transform so later siblings draw in the
                // unmodified space.
                graphics.SmoothingMode = oldSmootingMode;
                graphics.Transform = original;
            }

            this.transformations.PopTransform();
        }

        internal void DrawContainer(Container container, Graphics graphics)
        {
            if (this.Canceled)
            {
                return;
            }

            // The container's matrix stays pushed while all children draw, so every child's
            // transform is combined with it.
            this.transformations.PushTransform(container.TransformMatrix);

            // Graphics.Clip gives a copy of the current region, saved so the clip can be put back
            // after the children are drawn.
            Region prevClipRegion = graphics.Clip;
            if (container.Clip != null)
            {
                try
                {
                    // The Graphics transform is not changed for containers, so the clip path is
                    // built already transformed by the clip's matrix and the stack's current
                    // transform. Intersecting nests the clip inside any clip set by outer
                    // containers; a GDI+ ExternalException leaves the children drawn without this
                    // clip.
                    graphics.SetClip(this.ElementsRenderer.GetGeometry(container.Clip, container.Clip.TransformMatrix * this.transformations.CurrentTransform), CombineMode.Intersect);
                }
                catch (ExternalException) {}
            }

            foreach (IContentElement internalElement in container.Children)
            {
                this.DrawContentElement(internalElement, graphics);
            }

            // The saved region is restored only when a clip was applied, matching the condition
            // above.
            if (container.Clip != null)
            {
                graphics.Clip = prevClipRegion;
            }

            this.transformations.PopTransform();
        }

        private void DrawPath(Path path, Graphics graphics)
        {
            if (this.Canceled)
            {
                return;
            }
            // A copy of the path's matrix is both pushed onto the stack and given to the brush
            // renderer for its stroke and fill brushes.
            Matrix currentTransformation =
              new Matrix(path.TransformMatrix.M11, path.TransformMatrix.M12, path.TransformMatrix.M21, path.TransformMatrix.M22, path.TransformMatrix.OffsetX, path.TransformMatrix.OffsetY);
            this.transformations.PushTransform(currentTransformation);

            System.Drawing.Drawing2D.Matrix original = graphics.Transform;
            var matrix = original.Clone();
            matrix.Multiply(PdfElementsRenderer.GetTransformationMatrix(this.transformations.CurrentTransform));
            graphics.Transform = matrix;

            BrushRendererContext brushRenderingContext = new BrushRendererContext();
            GraphicsPath gdiPath = ElementsRenderer.GetGeometry(path);

            if (path.Stroke != null)
            {
                // Dash arrays with zero or one entry fall through to a solid stroke.
                double[] doubleData = path.StrokeDashArray.ToArray();
                if (doubleData.Length > 1)
                {
                    float[] floatData = new float[doubleData.Length];
                    for (int i = 0; i < doubleData.Length; i++)
                    {
                        floatData[i] = (float)doubleData[i];
                        if (floatData[i] == 0)
                        {
                            // Zero-length dash entries become 0.13 so every value handed to GDI+
                            // is positive; for example {0, 2} becomes {0.13, 2}, drawn in
                            // pen-width units.
                            floatData[i] = 0.13f;
                        }
                    }

                    GDI_DrawPath(gdiPath, this.brushRenderer.RenderBrush(path.Stroke, currentTransformation, brushRenderingContext), PenAlignment.Center, (float)path.StrokeThickness, null, floatData, graphics);
                }
                else
                {
                    GDI_DrawPath(gdiPath, this.brushRenderer.RenderBrush(path.Stroke, currentTransformation, brushRenderingContext), PenAlignment.Center, (float)path.StrokeThickness, graphics);
                }
            }

            if (path.Fill != null)
            {
                GDI_FillPath(this.brushRenderer.RenderBrush(path.Fill, currentTransformation, brushRenderingContext), gdiPath, graphics);
            }

            // Popping before restoring the Graphics transform is harmless here, as the Graphics
            // keeps its own copy of the combined matrix.
            this.transformations.PopTransform();

            graphics.Transform = original;
        }

        /// <summary>
        /// A layout box adds no transform or clip of its own; its children draw in the current
        /// coordinate space.
        /// </summary>
        private void DrawGlyphsLayoutBox(GlyphsLayoutBox glyphBox, Graphics graphics)
        {
            if (this.Canceled)
            {
                return;
            }

            foreach (IContentElement internalElement in glyphBox.Children)
            {
                this.DrawContentElement(internalElement, graphics);
            }
        }

        private void DrawImage(Image image, Graphics graphics)
        {
            if (this.Canceled)
            {
                return;
            }

            // Without a document there is no format provider to decode image data, so nothing is
            // drawn.
            if (pdfViewer.Document == null)
            {
                return;
            }

            try
            {
                System.Drawing.Image gdiImage = null;
                // The image is taken from the elements renderer's cache by its source key when
                // present; otherwise it is decoded from the document and rendered under the same
                // key, with the worker passed so that step can observe cancellation.
                if (!ElementsRenderer.TryGetImage(image.ImageSourceKey, out gdiImage))
                {
                    ImageSource source = pdfViewer.Document.InternalDocument.FormatProvider.GetImageSource(image);
                    if (source == null)
                    {
                        // Returning here happens before any push, so no pop is needed.
                        return;
                    }

                    gdiImage = ElementsRenderer.RenderImage(source, image.ImageSourceKey, this.callerWorker);
                }
                
                ElementsRenderer.UpdateImageUsage(image.ImageSourceKey);
                
                System.Drawing.Drawing2D.Matrix originalMatrix = graphics.Transform;
                this.transformations.PushTransform(image.TransformMatrix);

                try
                {
                    System.Drawing.Drawing2D.Matrix matrix = originalMatrix.Clone();
                    matrix.Multiply(PdfElementsRenderer.GetTransformationMatrix(this.transformations.CurrentTransform));

                    graphics.Transform = matrix;
                    // Drawing into the unit square lets the image's TransformMatrix alone place
                    // and size the image on the page.
                    graphics.DrawImage(gdiImage, new System.Drawing.Rectangle(0, 0, 1, 1));

                    gdiImage.Dispose();
                }
                finally
                {
                    graphics.Transform = originalMatrix;
                    this.transformations.PopTransform();
                }
            }
            catch { }
        }
        #endregion

        #region GDI once render path ( path | path+brushStroke | path+asteriskDashedStroke | path+brushFill | path+brushStroke+asteriskDashedStroke+brushFill )
        /// <summary>
        /// Solid stroke without a separate fill brush.
        /// </summary>
        private static void GDI_DrawPath(GraphicsPath path, Brush stroke, PenAlignment penAlignment, float penWidth, Graphics graphics)
        {
            GDI_DrawPath(path, stroke, penAlignment, penWidth, null, DashStyle.Solid, graphics);
        }

        /// <summary>
        /// Draws one stroke with anti-aliasing; a non-null fill brush replaces the pen's brush, and
        /// a failing DrawPath is ignored. The caller's smoothing mode is restored afterwards.
        /// </summary>
        private static void GDI_DrawPath(GraphicsPath path, Brush stroke, PenAlignment penAlignment, float penWidth, Brush fill, DashStyle dashStyle, Graphics graphics)
        {
            SmoothingMode oldSmootingMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (Pen pen = new Pen(stroke))
            {
                pen.Width = penWidth;
                pen.Alignment = penAlignment;
                pen.DashStyle = dashStyle;

                if (fill != null)
                {
                    pen.Brush = fill;
                }

                try
                {
                    graphics.DrawPath(pen, path);
                }
                catch { }
            }

            graphics.SmoothingMode = oldSmootingMode;
        }

        /// <summary>
        /// Same as the DashStyle overload, but with a custom dash pattern given in multiples of the
        /// pen width.
        /// </summary>
        private static void GDI_DrawPath(GraphicsPath path, Brush stroke, PenAlignment penAlignment, float penWidth, Brush fill, float[] pattern, Graphics graphics)
        {
            SmoothingMode oldSmootingMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (Pen pen = new Pen(stroke))
            {
                pen.Width = penWidth;
                pen.Alignment = penAlignment;
                pen.DashStyle = DashStyle.Custom;
                pen.DashPattern = pattern;

                if (fill != null)
                {
                    pen.Brush = fill;
                }

                try
                {
                    graphics.DrawPath(pen, path);
                }
                catch { }
            }

            graphics.SmoothingMode = oldSmootingMode;
        }

        /// <summary>
        /// Fills with anti-aliasing and restores the caller's smoothing mode; unlike the stroke
        /// helpers, errors from FillPath are not caught here.
        /// </summary>
        private static void GDI_FillPath(Brush fill, GraphicsPath path, Graphics graphics)
        {
            SmoothingMode oldSmootingMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            graphics.FillPath(fill, path);

            graphics.SmoothingMode = oldSmootingMode;
        }
        #endregion
    }
}

#pragma warning restore 1591
