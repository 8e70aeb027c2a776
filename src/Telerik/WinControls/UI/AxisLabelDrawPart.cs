/*
 * Draws an axis's labels onto the GDI+ surface taken from the renderer. Draw first refreshes the
 * model's zoom state and checks validity. It then takes the rotated path for Cartesian axes in
 * Rotate fit mode and the straight path for every other case. Both paths can clip to the axis
 * slot, shift each label by viewport, plot origin and the renderer's axis offset, and raise the
 * label formatting event before drawing. The rotated path relies on the private helpers below,
 * which normalize the angle and compute the pivot and correction terms.
 */
using System;
using Telerik.Charting;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	/// <summary>
	/// Extends the AxisElementDrawPart class and implements the DrawPart for the AxisLabel element. Using this class for the drawing the element allows isolating the UI mechanism and the business logic of the element.
	/// </summary>	
	public class AxisLabelDrawPart : AxisElementDrawPart
	{
		/// <summary>
		/// Initializes a new instance of the AxisLabelDrawPart class.
		/// </summary>
		/// <param name="axis">The destination axis.</param>
		/// <param name="renderer">A <see cref="IChartRenderer"/> object that will be used by the element for the drawing.</param>
		public AxisLabelDrawPart(Axis axis, IChartRenderer renderer)
			: base(axis, renderer)
		{
		}

		/// <summary>
		/// Executes the draw logic.
		/// </summary>
		public override void Draw()
		{
			// The zoom refresh runs before the validity check, so it happens even when the method
			// returns without drawing anything.
			AxisModel model = this.Element.Model;
			model.OnZoomChanged();
            bool isValid = this.IsElementValid();
			if (!isValid)
			{
				return;
			}
            
			// Rotate fit mode is honoured only for Cartesian axes; any other axis set to Rotate
			// falls through to the straight drawing path.
			if (this.Element is CartesianAxis && this.Element.LabelFitMode == AxisLabelFitMode.Rotate)
			{
				this.DrawRotatedLabelElements();
				return;
			}

			this.DrawNoneAndMultiLineLabelElements();
		}

		/// <summary>
		/// Handles the drawing logic for axes with None or Multiline label fit modes.
		/// </summary>
		protected virtual void DrawNoneAndMultiLineLabelElements()
		{
			// Returning here skips the clip setup, so no ResetClip is needed on this exit.
			if (!this.Element.ShowLabels || this.Element.Children.Count == 0)
			{
				return;
			}

			Graphics itemGraphics = this.Renderer.Surface as Graphics;
			RadGdiGraphics rgGraphics = new RadGdiGraphics(itemGraphics);
			
			// The whole axis slot, moved into viewport coordinates, is used only to build the clip
			// rectangle below.
			RadRect labelBox = this.Element.Model.LayoutSlot;
			labelBox.X += this.ViewportOffsetX;
			labelBox.Y += this.ViewportOffsetY;

			CartesianAxis cartesianAxis = this.Element as CartesianAxis;

			SizeF axisOffset = SizeF.Empty;
			if (cartesianAxis != null)
			{
				axisOffset = ((CartesianRenderer)this.Renderer).GetAxisOffset(cartesianAxis);
				if (cartesianAxis.ClipLabels)
				{
					// The clip is the axis slot grown by one "W" width on each side and half a
					// line height above and below, so labels centred on the slot edges are not
					// cut. Example: slot (0,0,200,20) with W measuring 10x14 gives clip
					// (-10,-7,220,34), then shifted by the axis offset.
					SizeF charWidth = itemGraphics.MeasureString("W", this.Element.Font);
					RectangleF clipRect = ChartRenderer.ToRectangleF(labelBox);
					clipRect.Y -= charWidth.Height / 2;
					clipRect.Height += charWidth.Height;
					clipRect.X -= charWidth.Width;
					clipRect.Width += charWidth.Width * 2;
					clipRect.Offset(axisOffset.ToPointF());
					itemGraphics.SetClip(clipRect);
				}
			}

            // Carries over from one label to the next: it is set when a label shares its
            // normalized position with the following one, and it tells the following label to
            // shift the opposite way.
            bool containsScaleBreak = false;
            using (SolidBrush brush = new SolidBrush(Color.Empty))
            {
                for (int i = 0; i < this.Element.Children.Count; i++)
                {
                    AxisLabelElement element = this.Element.Children[i] as AxisLabelElement;
                    AxisLabelElement nextElement = null;
                    if (element == null || !element.IsVisible)
                    {
                        continue;
                    }

                    // The last child has no next label, so it can never start a scale-break pair.
                    if (i < this.Element.Children.Count - 1)
                    {
                        nextElement = this.Element.Children[i + 1] as AxisLabelElement;
                    }

                    // Empty text is tested before the formatting event, so handlers never receive
                    // labels whose text starts out empty.
                    String text = element.Text;
                    if (String.IsNullOrEmpty(text))
                    {
                        continue;
                    }

                    element.OnAxisLabelFormatting(new ChartAxisLabelFormattingEventArgs(element));
                    // Text is read again after the event so that any change made while handling it
                    // is the text that gets drawn.
                    text = element.Text;

                    // The viewport offset is added only for Cartesian axes, but the plot origin is
                    // added for every axis: X for the First axis, Y otherwise.
                    RadRect elementBox = element.GetLayoutSlot();
                    if (this.Element is CartesianAxis)
                    {
                        elementBox.X += this.ViewportOffsetX;
                        elementBox.Y += this.ViewportOffsetY;
                    }

                    if (this.Element.AxisType == AxisType.First)
                    {
                        elementBox.X = elementBox.X + (float)((IChartView)this.Element.View).PlotOriginX;
                    }
                    else
                    {
                        elementBox.Y = elementBox.Y + (float)((IChartView)this.Element.View).PlotOriginY;
                    }

                    // Two labels at the same normalized position mark a scale break and are split
                    // by half their size. Example on a non-inverse First axis with width 40: the
                    // first label moves X by -20 and sets the flag, and the next moves X by +20
                    // and clears it. Inverse axes and the Second axis (Y) flip or swap the
                    // direction.
                    if (cartesianAxis != null && cartesianAxis.HasScaleBreaks)
                    {
                        if (containsScaleBreak)
                        {
                            if (cartesianAxis.AxisType == AxisType.First)
                            {
                                if (cartesianAxis.IsInverse)
                                {
                                    elementBox.X -= elementBox.Width / 2;
                                }
                                else
                                {
                                    elementBox.X += elementBox.Width / 2;
                                }
                            }
                            else
                            {
                                if (cartesianAxis.IsInverse)
                                {
                                    elementBox.Y += elementBox.Height / 2;
                                }
                                else
                                {
                                    elementBox.Y -= elementBox.Height / 2;
                                }
                            }

                            containsScaleBreak = false;
                        }

                        if (nextElement != null && RadMath.AreClose(element.LabelModel.normalizedPosition, nextElement.LabelModel.normalizedPosition))
                        {
                            if (cartesianAxis.AxisType == AxisType.First)
                            {
                                if (cartesianAxis.IsInverse)
                                {
                                    elementBox.X += elementBox.Width / 2;
                                }
                                else
                                {
                                    elementBox.X -= elementBox.Width / 2;
                                }
                            }
                            else
                            {
                                if (cartesianAxis.IsInverse)
                                {
                                    elementBox.Y -= elementBox.Height / 2;
                                }
                                else
                                {
                                    elementBox.Y += elementBox.Height / 2;
                                }
                            }

                            containsScaleBreak = true;
                        }
                    }

                    // The label's own PositionOffset is applied first; the renderer's axis offset
                    // is added only for Cartesian axes, matching the clip rectangle.
                    RectangleF displayRect = ChartRenderer.ToRectangleF(elementBox);
                    displayRect.Offset(element.PositionOffset);
                    if (cartesianAxis != null)
                    {
                        displayRect.Offset(axisOffset.ToPointF());
                    }

                    // The background shape is painted on the underlay graphics before the fill,
                    // the border and the text.
                    if (element.BackgroundShape != null)
                    {
                        element.BackgroundShape.Paint(rgGraphics.UnderlayGraphics, displayRect);
                    }

                    FillPrimitiveImpl fillPrimitive = new FillPrimitiveImpl(element, null);
                    fillPrimitive.PaintFill(rgGraphics, 0, Size.Empty, displayRect);

                    BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(element, null);
                    borderPrimitive.PaintBorder(rgGraphics, 0, Size.Empty, displayRect);

                    if (brush.Color != element.ForeColor)
                    {
                        brush.Color = element.ForeColor;
                    }

                    // Text is centred without wrapping by default. On a Second axis it is aligned
                    // Far when the axis sits on the left, with X moved back 1 pixel, and Near
                    // otherwise.
                    using (StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic))
                    {
                        stringFormat.Alignment = StringAlignment.Center;
                        stringFormat.FormatFlags |= StringFormatFlags.NoWrap;

                        if (cartesianAxis != null && cartesianAxis.AxisType == AxisType.Second)
                        {
                            if (cartesianAxis.HorizontalLocation == AxisHorizontalLocation.Left)
                            {
                                stringFormat.Alignment = StringAlignment.Far;
                                displayRect.X -= 1;
                            }
                            else
                            {
                                stringFormat.Alignment = StringAlignment.Near;
                            }
                        }

                        rgGraphics.DrawString(text, displayRect, element.Font, element.ForeColor, stringFormat, Orientation.Horizontal, false);
                    }
                }
            }

			// The condition mirrors the one that set the clip above.
			if (cartesianAxis != null && cartesianAxis.ClipLabels)
			{
				itemGraphics.ResetClip();
			}
		}

		/// <summary>
		/// Handles the drawing logic for axes with ' Rotate ' label fit mode.
		/// </summary>
		protected virtual void DrawRotatedLabelElements()
		{
            // The angle is normalized to the range [0,360) before any of the helpers below read
            // it, so their exact 90 and 270 checks work for inputs such as -270 or 450.
            double rotationAngle = this.NormalizeRotationAngle(this.Element.LabelRotationAngle);

            if (!this.Element.ShowLabels || this.Element.Children.Count == 0)
			{
				return;
			}

			Graphics itemGraphics = this.Renderer.Surface as Graphics;
			RadGdiGraphics rgGraphics = new RadGdiGraphics(itemGraphics);			
            
			RadRect labelBox = this.Element.Model.LayoutSlot;
            labelBox.X = labelBox.X + this.ViewportOffsetX;
            labelBox.Y = labelBox.Y + this.ViewportOffsetY;

			CartesianAxis cartesianAxis = this.Element as CartesianAxis;
			
			SizeF axisOffset = SizeF.Empty;
			if (cartesianAxis != null)
			{
				axisOffset = ((CartesianRenderer)this.Renderer).GetAxisOffset(cartesianAxis);
				if (cartesianAxis.ClipLabels)
				{
					SizeF charWidth = itemGraphics.MeasureString("W", this.Element.Font);
					RectangleF clipRect = ChartRenderer.ToRectangleF(labelBox);
					clipRect.Y -= charWidth.Height / 2;
					clipRect.Height += charWidth.Height;
					clipRect.X -= charWidth.Width;
					clipRect.Width += charWidth.Width * 2;
					clipRect.Offset(axisOffset.ToPointF());
					itemGraphics.SetClip(clipRect);
				}
			}

			foreach (UIChartElement element in this.Element.Children)
			{
				AxisLabelElement labelItem = element as AxisLabelElement;
				if (labelItem == null || String.IsNullOrEmpty(labelItem.Text) || !labelItem.IsVisible)
				{
					continue;
				}
				labelItem.OnAxisLabelFormatting(new ChartAxisLabelFormattingEventArgs(labelItem));
				
				RadRect layoutSlot = labelItem.GetLayoutSlot();
			    // The drawn rectangle takes its position from the layout slot but its size from
			    // the measured text, not from the slot size.
			    SizeF descriptionSize = itemGraphics.MeasureString(labelItem.Text, labelItem.Font);
				RectangleF displayRect = new RectangleF((float)layoutSlot.X, (float)layoutSlot.Y, descriptionSize.Width, descriptionSize.Height);
				    
				// layoutSlot also receives the plot origin but not the viewport offset, because
				// GetHorizontalTranslation adds ViewportOffsetX itself.
				if (cartesianAxis != null)
				{
                    displayRect.X = displayRect.X + (this.ViewportOffsetX + axisOffset.Width);
                    displayRect.Y = displayRect.Y + (this.ViewportOffsetY + axisOffset.Height);

					if (this.Element.AxisType == AxisType.First)
					{
						float plotOrigin = (float)((IChartView)this.Element.View).PlotOriginX;
						displayRect.X += plotOrigin;
						layoutSlot.X = layoutSlot.X + plotOrigin;
					}
					else
					{
						float plotOrigin = (float)((IChartView)this.Element.View).PlotOriginY;
						displayRect.Y += plotOrigin;
						layoutSlot.Y = layoutSlot.Y + plotOrigin;
					}
				}

				// The rotation pivot: X from the slot centre plus the axis offset width, and Y
				// from the vertical middle of the display rectangle.
				float horizontalTranslation = this.GetHorizontalTranslation(layoutSlot) + axisOffset.Width;
				float verticalTranslation = displayRect.Y + displayRect.Height / 2;

				double xTranslation = AxisElementDrawPart.GetHorizontalOffset(rotationAngle, horizontalTranslation, verticalTranslation);
				double yTranslation = AxisElementDrawPart.GetVerticalOffset(rotationAngle, horizontalTranslation, verticalTranslation, xTranslation);

				// The graphics state is saved before translating and rotating and restored after
				// each label, so every label's rotation starts from the untransformed surface.
				object state = rgGraphics.SaveState();

				rgGraphics.TranslateTransform((float)xTranslation, (float)yTranslation);
				rgGraphics.RotateTransform((float)rotationAngle);

				// The corrections move the rectangle relative to the rotated origin, by half or
				// all of the slot width times a factor of -1, 0 or 1, plus a vertical shift used
				// only on the Second axis.
				double factor = this.GetCorrectionFactor(rotationAngle);
				double horizontalCorrection = this.GetHorizontalCorrection(layoutSlot, factor, rotationAngle);
				double verticalCorrection = this.GetVerticalCorrection(layoutSlot, rotationAngle);

				float rectX = displayRect.X + (float)horizontalCorrection;
				float rectY = displayRect.Y + (float)verticalCorrection;
				RectangleF translatedRect = new RectangleF(rectX, rectY, displayRect.Width, displayRect.Height);
				FillPrimitiveImpl fillPrimitive = new FillPrimitiveImpl(labelItem, null);
				fillPrimitive.PaintFill(rgGraphics, 0, Size.Empty, translatedRect);

				BorderPrimitiveImpl borderPrimitive = new BorderPrimitiveImpl(labelItem, null);
				borderPrimitive.PaintBorder(rgGraphics, 0, Size.Empty, translatedRect);

				using (Brush foreBrush = new SolidBrush(labelItem.ForeColor))
				{
					// The text is drawn into the measured rectangle with the graphics' default
					// string format.
					itemGraphics.DrawString(labelItem.Text, labelItem.Font, foreBrush, translatedRect);
				}
				
                rgGraphics.ResetTransform();
				rgGraphics.RestoreState(state);
			}

			if (cartesianAxis != null && cartesianAxis.ClipLabels)
			{
				itemGraphics.ResetClip();
			}
		}

		/// <summary>
		/// Setups the clip region of the graphics object.
		/// </summary>
		/// <param name="isLastLabel">Determines whether the drawn label is the last one.</param>
		protected virtual void SetLabelClip(bool isLastLabel)
		{
			// Each call clears the clip first, so earlier labels are left unclipped. Only the last
			// label is clipped, and only when LastLabelVisibility is Clip; it is clipped to the
			// viewport at OffsetX/OffsetY, shifted by the axis offset when the renderer is
			// Cartesian.
			Graphics itemGraphics = this.Renderer.Surface as Graphics;
			itemGraphics.ResetClip();
			if (this.Element.LastLabelVisibility == AxisLastLabelVisibility.Clip && isLastLabel)
			{
				RectangleF clipRegion = new RectangleF(this.OffsetX, this.OffsetY, this.Element.View.Viewport.Width, this.Element.View.Viewport.Height);

				CartesianRenderer cartRenderer = this.Renderer as CartesianRenderer;
				if (cartRenderer != null)
				{
					SizeF axisOffset = cartRenderer.GetAxisOffset((CartesianAxis)this.Element);
					clipRegion.Offset(axisOffset.ToPointF());
				}

				itemGraphics.SetClip(clipRegion);
			}
		}

		/// <summary>
		/// C# % keeps the sign of the dividend, so -30 % 360 is -30 and needs +360 to become 330;
		/// 720 becomes 0 and 450 becomes 90.
		/// </summary>
		private double NormalizeRotationAngle(double angle)
		{
			double rotation = angle % 360;
			if (rotation < 0)
			{
				rotation += 360;
			}
			return rotation;
		}

		/// <summary>
		/// Starts from the slot centre in viewport coordinates. On a Second axis it moves to the
		/// slot's right edge when the axis is on the left and to its left edge otherwise. Example:
		/// centre 50 and width 30 with the axis on the left give 65 plus ViewportOffsetX.
		/// </summary>
		private float GetHorizontalTranslation(RadRect labelLayoutSlot)
		{
			float horizontalTranslation = (float)labelLayoutSlot.Center.X + this.ViewportOffsetX;
			if (this.Element.AxisType == AxisType.Second)
			{
				bool isLeft = this.Element.Model.HorizontalLocation == AxisHorizontalLocation.Left;
				horizontalTranslation += isLeft ? (float)labelLayoutSlot.Width / 2 : -(float)labelLayoutSlot.Width / 2;
			}

			return horizontalTranslation;
		}

	    /// <summary>
	    /// Non-zero only on a Second axis at exactly 90 or 270 degrees; the two angles use opposite
	    /// signs. Example: height 20 with the axis on the left gives +10 at 90 and -10 at 270.
	    /// </summary>
	    private double GetVerticalCorrection(RadRect labelLayoutSlot, double rotationAngle)
		{
			double verticalCorrection = 0;
			AxisModel model = this.Element.Model;
			if (this.Element.AxisType == AxisType.Second)
			{
				bool isLeft = model.HorizontalLocation == AxisHorizontalLocation.Left;
				if (rotationAngle == 90)
				{
					verticalCorrection = isLeft ? (float)labelLayoutSlot.Height / 2 : -(float)labelLayoutSlot.Height / 2;
				}
				if (rotationAngle == 270)
				{
					verticalCorrection = isLeft ? -(float)labelLayoutSlot.Height / 2 : (float)labelLayoutSlot.Height / 2;
				}
			}

			return verticalCorrection;
		}

		/// <summary>
		/// Half the slot width times the factor, or the full width on a Second axis at angles other
		/// than 90 and 270. Example: width 60 on a First axis with factor -1 gives -30.
		/// </summary>
		private double GetHorizontalCorrection(RadRect labelLayoutSlot, double factor, double rotationAngle)
		{
			double horizontalCorrection = labelLayoutSlot.Width / 2;
			if (this.Element.AxisType == AxisType.Second && rotationAngle != 90 && rotationAngle != 270)
			{
				horizontalCorrection = labelLayoutSlot.Width;
			}

			return horizontalCorrection * factor;
		}

		/// <summary>
		/// The angle is truncated to an int, so 45.7 counts as 45. On the First axis the factor is
		/// 0 at 0 and 180, 1 between them and -1 above 180. On the Second axis it is 0 below 90 or
		/// above 270 and 1 from 90 to 270. The sign is then flipped for a Top or Right axis.
		/// Example: a bottom First axis at 30 degrees gives 1, at 200 gives -1, and a top one at 30
		/// gives -1.
		/// </summary>
		private double GetCorrectionFactor(double rotationAngle)
		{
			double factor = -1.0;
			int rotationAngleModulo = (int)rotationAngle % 360;
			AxisModel model = this.Element.Model;
			if (this.Element.AxisType == AxisType.First)
			{
				if (rotationAngleModulo % 180 == 0)
				{
					factor = 0;
				}

				if (rotationAngleModulo < 180 && rotationAngleModulo > 0)
				{
					factor = 1.0;
				}
			}
			else
			{
				if (rotationAngleModulo < 90 || rotationAngleModulo > 270)
				{
					factor = 0;
				}

				if (rotationAngleModulo >= 90 && rotationAngleModulo <= 270)
				{
					factor = 1.0;
				}
			}

			if (model.VerticalLocation == AxisVerticalLocation.Top || model.HorizontalLocation == AxisHorizontalLocation.Right)
			{
				factor = factor * -1;
			}

			return factor;
		}
	}
}
