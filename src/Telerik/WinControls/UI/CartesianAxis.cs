using System.Drawing;
using System.Windows.Forms;
using Telerik.Charting;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;
using DrawingRectangleF = System.Drawing.RectangleF;
using Orientation = System.Windows.Forms.Orientation;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls.UI
{
	/// <summary>
	/// Extends the DrawPart class and implements the DrawPart for the <see cref="CartesianGridLineAnnotation"/> element. Using this class for the drawing the element allows isolating the UI mechanism and the business logic of the element.
	/// </summary>	
	public class CartesianGridLineAnnotationDrawPart : DrawPart<CartesianGridLineAnnotation>
	{
		/// <summary>
		/// Initializes new instance of the CartesianGridLineAnnotationDrawPart class.
		/// </summary>
		/// <param name="element">The element which should be drawn.</param>
		/// <param name="renderer">The renderer that will be used by the element for the drawing.</param>
		public CartesianGridLineAnnotationDrawPart(CartesianGridLineAnnotation element, CartesianRenderer renderer)
			: base(element, renderer)
		{
		}

		/// <summary>
		/// Executes the draw logic.
		/// </summary>
		public override void Draw()
		{
			// The annotation's own slot, shifted into surface coordinates by the viewport offset,
			// the same shift the plot-area clip gets below.
			RectangleF annotationRectangle = ChartRenderer.ToRectangleF(this.Element.Model.LayoutSlot);
			annotationRectangle.Offset(this.ViewportOffsetX, this.ViewportOffsetY);

			Graphics itemGraphics = this.Renderer.Surface as Graphics;
			RadGdiGraphics rgGraphics = new RadGdiGraphics(itemGraphics);

			// Clip to the plot area so the line and caption stay inside it. The offsets are
			// truncated to int for the integer Rectangle, so an offset of -12.7 becomes -12.
			Rectangle viewRectangle = ChartRenderer.ToRectangle(this.Element.View.GetArea<CartesianArea>().AreaModel.PlotArea.LayoutSlot);
			viewRectangle.Offset((int)this.ViewportOffsetX, (int)this.ViewportOffsetY);
            itemGraphics.SetClip(viewRectangle);

			//Draw Line
			GraphicsPath path = new GraphicsPath();
			// The line runs from the slot's top-left to its bottom-right corner, so it is straight
			// only when the slot has zero width or zero height. A slot with both sizes nonzero
			// gives a diagonal.
			path.AddLine(annotationRectangle.Location, new PointF(annotationRectangle.Right, annotationRectangle.Bottom));
			BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(this.Element, null);
			borderPrimitive.PaintBorder(rgGraphics, null, path, annotationRectangle);

			//Draw Text
			annotationRectangle.Size = itemGraphics.MeasureString(this.Element.Label, Element.Font);
			// The slot was resized to the measured caption with its location kept, so the caption
			// is anchored at the line's start. The extra pixel on each side nudges it off the
			// line. For example, PositonOffset (5, -20) moves it 6 right and 19 up.
			annotationRectangle.Offset(this.Element.PositonOffset.Width + 1f, this.Element.PositonOffset.Height + 1f);
			TextParams textParams = new TextParams();
			textParams.font = this.Element.Font;
			textParams.foreColor = this.Element.ForeColor;
			textParams.paintingRectangle = annotationRectangle;
			textParams.text = this.Element.Label;

			TextPrimitiveHtmlImpl textPrimitive = new TextPrimitiveHtmlImpl();
			// Angle 0 and a 1x1 scale paint the caption unrotated at its measured size.
			textPrimitive.PaintPrimitive(rgGraphics, 0, new SizeF(1, 1), textParams);

			itemGraphics.ResetClip();
		}
	}

    /// <summary>
    /// Extends the DrawPart class and implements the DrawPart for the <see cref="CartesianMarkedZoneAnnotation"/> element. Using this class for the drawing the element allows isolating the UI mechanism and the business logic of the element.
    /// </summary>	
    public class CartesianMarkedZoneAnnotationDrawPart : DrawPart<CartesianMarkedZoneAnnotation>
    {
        /// <summary>
        /// Initializes new instance of the CartesianMarkedZoneAnnotationDrawPart class.
        /// </summary>
        /// <param name="element">The element which should be drawn.</param>
        /// <param name="renderer">The renderer that will be used by the element for the drawing.</param>
        public CartesianMarkedZoneAnnotationDrawPart(CartesianMarkedZoneAnnotation element, CartesianRenderer renderer)
            : base(element, renderer)
        {
        }

        /// <summary>
        /// Executes the draw logic.
        /// </summary>
        public override void Draw()
        {
            Graphics itemGraphics = this.Renderer.Surface as Graphics;
            RadGdiGraphics rgGraphics = new RadGdiGraphics(itemGraphics);

            // Clipping is optional. When it is off, the zone paints wherever its slot reaches,
            // including outside the plot area.
            if (this.Element.ClipToPlotArea)
            {
                Rectangle viewRectangle = ChartRenderer.ToRectangle(this.Element.View.GetArea<CartesianArea>().AreaModel.PlotArea.LayoutSlot);
                viewRectangle.Offset((int)this.ViewportOffsetX, (int)this.ViewportOffsetY);
                itemGraphics.SetClip(viewRectangle);
            }

            // One rectangle and one path feed both fill and border, so the outline matches the
            // shaded area exactly.
            RectangleF annotationRectangle = ChartRenderer.ToRectangleF(this.Element.Model.LayoutSlot);
            annotationRectangle.Offset(this.ViewportOffsetX, this.ViewportOffsetY);

            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(annotationRectangle);
            // The fill is painted before the border so the border is not covered by it.
            FillPrimitiveImpl fillPrimitive = new FillPrimitiveImpl(this.Element, null);
            fillPrimitive.PaintFill(rgGraphics, path, annotationRectangle);
            BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(this.Element, null);
            borderPrimitive.PaintBorder(rgGraphics, null, path, annotationRectangle);

            // The clip is reset only when this method replaced it. With clipping off, whatever
            // clip the surface already had is left in place.
            if (this.Element.ClipToPlotArea)
                itemGraphics.ResetClip();
        }
    }

    /// <summary>
	/// Extends the DrawPart class and implements the DrawPart for the <see cref="CartesianPlotBandAnnotation"/> element. Using this class for the drawing the element allows isolating the UI mechanism and the business logic of the element.
	/// </summary>	
	public class CartesianPlotBandAnnotationDrawPart : DrawPart<CartesianPlotBandAnnotation>
	{
		/// <summary>
		/// Initializes new instance of the CartesianPlotBandAnnotationDrawPart class.
		/// </summary>
		/// <param name="element">The element which should be drawn.</param>
		/// <param name="renderer">The renderer that will be used by the element for the drawing.</param>
		public CartesianPlotBandAnnotationDrawPart(CartesianPlotBandAnnotation element, CartesianRenderer renderer)
			: base(element, renderer)
		{
		}


		/// <summary>
		/// Executes the draw logic.
		/// </summary>
		public override void Draw()
		{
			Graphics itemGraphics = this.Renderer.Surface as Graphics;
			RadGdiGraphics rgGraphics = new RadGdiGraphics(itemGraphics);

            if(this.Element.ClipToPlotArea)
            {
                Rectangle viewRectangle = ChartRenderer.ToRectangle(this.Element.View.GetArea<CartesianArea>().AreaModel.PlotArea.LayoutSlot);
                viewRectangle.Offset((int)this.ViewportOffsetX, (int)this.ViewportOffsetY);
                itemGraphics.SetClip(viewRectangle);
            }

			//Draw Fill
			RectangleF annotationRectangle = ChartRenderer.ToRectangleF(this.Element.Model.LayoutSlot);
			annotationRectangle.Offset(this.ViewportOffsetX, this.ViewportOffsetY);

			// The fill covers the whole band, but only two of its edges are stroked below.
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle(annotationRectangle);
			FillPrimitiveImpl fillPrimitive = new FillPrimitiveImpl(this.Element, null);
			fillPrimitive.PaintFill(rgGraphics, path, annotationRectangle);

			//Draw Border
			CartesianArea area = this.Element.View.GetArea<CartesianArea>();

			path = new GraphicsPath();

			// The edges drawn are chosen by the axis direction. For the first axis in a vertical
			// area or the second in a horizontal one, the left and right sides are drawn.
			// Otherwise the top and bottom are drawn.
			if ((area.Orientation == Orientation.Vertical && this.Element.Axis.AxisType == AxisType.First)
				|| (area.Orientation == Orientation.Horizontal && this.Element.Axis.AxisType == AxisType.Second))
			{
				path.AddLine(annotationRectangle.X, annotationRectangle.Y, annotationRectangle.X, annotationRectangle.Bottom);
				// Closing each figure keeps the two edges as separate figures, so no connecting
				// segment is stroked between them.
				path.CloseFigure();

				path.AddLine(annotationRectangle.Right, annotationRectangle.Y, annotationRectangle.Right, annotationRectangle.Bottom);
				path.CloseFigure();
			}
			else
			{
				path.AddLine(annotationRectangle.X, annotationRectangle.Y, annotationRectangle.Right, annotationRectangle.Y);
				path.CloseFigure();

				path.AddLine(annotationRectangle.X, annotationRectangle.Bottom, annotationRectangle.Right, annotationRectangle.Bottom);
				path.CloseFigure();
			}
			
			BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(this.Element, null);
			borderPrimitive.PaintBorder(rgGraphics, null, path, annotationRectangle);

            //Draw Text
            annotationRectangle.Offset(this.Element.PositonOffset.Width, this.Element.PositonOffset.Height);
            TextParams textParams = new TextParams();
            textParams.font = this.Element.Font;
            textParams.foreColor = this.Element.ForeColor;
            textParams.paintingRectangle = annotationRectangle;
            textParams.text = this.Element.Label;
            TextPrimitiveHtmlImpl textPrimitive = new TextPrimitiveHtmlImpl();
            textPrimitive.PaintPrimitive(rgGraphics, 0, new SizeF(1, 1), textParams);

            // The clip is reset only if it was set above.
            if (this.Element.ClipToPlotArea)
                itemGraphics.ResetClip();
        }
	}
}
