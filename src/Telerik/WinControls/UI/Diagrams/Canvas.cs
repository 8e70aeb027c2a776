/*
 * Places child elements at absolute offsets given by the attached Left, Top, Right and Bottom
 * values. MeasureOverride measures every child against the full available size and reports that
 * size while both stretch flags are set, or 1x1 otherwise. ArrangeOverride uses Left before Right
 * and Top before Bottom, places each child at its desired size, and grows the returned size to
 * cover every child. Setting any of the four offsets invalidates the measure of the element's
 * parent Canvas, so the next layout pass re-applies positions.
 */
namespace Telerik.WinControls.UI.Diagrams
{
	using System;
	using System.Drawing;

	public class Canvas : Panel
	{
		public Canvas()
		{
			// With both stretch flags set, MeasureOverride asks for the whole available size;
			// clearing either one makes the canvas request only 1x1.
			this.StretchHorizontally = true;
			this.StretchVertically = true;
		}

		/// <summary>
		/// Each offset is stored as a double with a default of 0.0, and every change runs
		/// OnPositioningChanged. Because the default is 0 and not NaN, an element with no Left set
		/// is placed at x = 0. Right is used only when Left has been set to NaN, and Bottom only
		/// when Top has been set to NaN.
		/// </summary>
		public static readonly RadProperty BottomProperty = RadProperty.RegisterAttached("Bottom",
			typeof(double), typeof(Canvas), new RadPropertyMetadata(0.0, OnPositioningChanged));

		public static readonly RadProperty LeftProperty = RadProperty.RegisterAttached("Left",
			typeof(double), typeof(Canvas), new RadPropertyMetadata(0.0, OnPositioningChanged));

		public static readonly RadProperty RightProperty = RadProperty.RegisterAttached("Right",
			typeof(double), typeof(Canvas), new RadPropertyMetadata(0.0, OnPositioningChanged));

		public static readonly RadProperty TopProperty = RadProperty.RegisterAttached("Top",
			typeof(double), typeof(Canvas), new RadPropertyMetadata(0.0, OnPositioningChanged));

		protected override SizeF MeasureOverride(SizeF availableSize)
		{
			// Children are measured against the canvas's full available size, so their DesiredSize
			// is not limited by their offsets.
			foreach (UIElement element in this.Children)
			{
				if (element != null)
				{
					element.Measure(availableSize);
				}
			}

			if (StretchHorizontally && StretchVertically)
			{
				return availableSize;
			}
			else
			{
				return new SizeF(1, 1);
			}
		}

		protected override SizeF ArrangeOverride(SizeF arrangeSize)
		{
			foreach (UIElement element in this.Children)
			{
				if (element != null)
				{
					// Both coordinates start at 0, so an element whose offsets on an axis are both
					// NaN lands at the origin on that axis.
					float x = 0, y = 0;
					float left = GetLeft(element);

					if (!float.IsNaN(left))
					{
						x = left;
					}
					else
					{
						float right = GetRight(element);
						if (!float.IsNaN(right))
						{
							// Right is the gap between the canvas's right edge and the element's
							// right edge: width 200, desired width 50 and Right 10 give x = 140.
							x = arrangeSize.Width - element.DesiredSize.Width - right;
						}
					}
					float top = GetTop(element);

					if (!float.IsNaN(top))
					{
						y = top;
					}
					else
					{
						float bottom = GetBottom(element);
						if (!float.IsNaN(bottom))
						{
							// Same rule vertically: height 300, desired height 40 and Bottom 20
							// give y = 240.
							y = arrangeSize.Height - element.DesiredSize.Height - bottom;
						}
					}

					RectangleF bounds = new RectangleF(new PointF(x, y), element.DesiredSize);
					element.Arrange(bounds);
					// The result grows to contain every child: an arrange width of 100 with a
					// child at x = 80 and width 50 returns width 130.
					arrangeSize.Width = System.Math.Max(arrangeSize.Width, bounds.Right);
					arrangeSize.Height = System.Math.Max(arrangeSize.Height, bounds.Bottom);
				}
			}

			return arrangeSize;
		}

		protected override bool CanPaint(IPaintingContext context)
		{
			return this.Visibility == ElementVisibility.Visible;
		}

		public static float GetBottom(UIElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// Unboxing requires the stored value to be a double, which the setters below guarantee
			// by taking a double; the result is narrowed to float for layout.
			return (float)(double)element.GetValue(BottomProperty);
		}

		public static float GetLeft(UIElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			return (float)(double)element.GetValue(LeftProperty);
		}

		public static float GetRight(UIElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			return (float)(double)element.GetValue(RightProperty);
		}

		public static float GetTop(UIElement element)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			return (float)(double)element.GetValue(TopProperty);
		}

		public static void SetBottom(UIElement element, double length)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.SetValue(BottomProperty, length);
		}

		/// <summary>
		/// Unlike the other setters, this one accepts only a FrameworkElement.
		/// </summary>
		public static void SetLeft(FrameworkElement element, double length)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.SetValue(LeftProperty, length);
		}

		public static void SetRight(UIElement element, double length)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.SetValue(RightProperty, length);
		}

		public static void SetTop(UIElement element, double length)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			element.SetValue(TopProperty, length);
		}

		public static void SetZIndex(UIElement element, int index)
		{
			if (element == null)
			{
				throw new ArgumentNullException("element");
			}
			// The index is stored on the element under ZIndexProperty as an int.
			element.SetValue(ZIndexProperty, index);
		}

		/// <summary>
		/// Only an element whose direct parent is a Canvas triggers a new layout; changes on other
		/// elements are stored without effect here.
		/// </summary>
		private static void OnPositioningChanged(RadObject obj, RadPropertyChangedEventArgs e)
		{
			var element = obj as UIElement;
			if (element != null)
			{
				var canvas = element.Parent as Canvas;
				if (canvas != null)
				{
					canvas.InvalidateMeasure();
				}
			}
		}

		protected override bool IsInVisibleClipBounds(System.Drawing.Rectangle clipRectangle)
		{
			// Always true, so the clip test never skips painting the canvas.
			return true;
		}

		public override bool HitTest(Point point)
		{
			// Any point counts as a hit while the canvas is visible, whatever its bounds.
			return this.Visibility == ElementVisibility.Visible;
		}
	}
}
