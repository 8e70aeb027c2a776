/*
 * Extension methods for Rect and Point that give diagram shapes their anchor points, rotated
 * positions, containment and intersection tests against rotated bounds and polylines, inflated,
 * shrunk and offset rects, and the point where a segment meets the ellipse inscribed in a
 * rectangle. Each rotation goes through one static RotateTransform: the method sets Angle, CenterX
 * and CenterY, then reads TransformBounds or Value, so that object holds only the last call's
 * settings. Most rotating methods return their input unchanged when the angle's magnitude is below
 * 0.000001. A pivot is given either as an offset added to the rect's center or as a relative
 * origin scaled by width and height, where (0.5, 0.5) is the center.
 */
using System;
using Telerik.WinControls.UI.Diagrams;
using System.Collections;

namespace Telerik.Windows.Diagrams.Core
{
	public static class RectExtensions
	{
		/// <summary>
		/// One transform for every rotation in this class; each rotating call overwrites its angle
		/// and center, so anything read from it reflects the most recent call.
		/// </summary>
		static RotateTransform transform = new RotateTransform();
		/// <summary>
		/// Assigning a new instance changes the object that every later rotation here configures
		/// and reads.
		/// </summary>
		public static RotateTransform RotateTransform
		{
			get { return transform; }
			set { transform = value; }
		}

		/// <summary>
		/// Only the top-left and bottom-right corners are tested, and the second test runs only
		/// when the first passes.
		/// </summary>
		public static bool IsInBounds(this Rect rect, Rect hostingRect)
		{
			if (hostingRect.Contains(new Point(rect.Left, rect.Top)))
			{
				return hostingRect.Contains(new Point(rect.Right, rect.Bottom));
			}
			return false;
		}
		
		/// <summary>
		/// Checks for Valid Rect value
		/// </summary>
		public static bool IsValidBounds(this Rect bounds)
		{
			// Any NaN or infinite width, height, X or Y makes the bounds invalid; no other check,
			// such as for negative size, is made here.
			if (
				Utils.IsNanOrInfinity(bounds.Width) ||
				Utils.IsNanOrInfinity(bounds.Height) ||
				Utils.IsNanOrInfinity(bounds.X) ||
				Utils.IsNanOrInfinity(bounds.Y)
				)
				return false;
			return true;
		}

		public static bool IsBigger(this Rect rect, Rect targetRect)
		{
			// Compares areas, not sides: a 10 by 1 rect (area 10) is not bigger than a 3 by 4 rect
			// (area 12), and equal areas give false.
			return (rect.Width * rect.Height > targetRect.Width * targetRect.Height);
		}

		/// <summary>
		/// Rotate a rectangle around its center, shifted by the offset vector.
		/// </summary>
		/// <param name="angle"> angle to rotate the rect.</param>
		/// <param name="offsetVector"> vector for shifting center of rotation</param>
		public static Rect Rotate(this Rect rect, double angle, Point offsetVector = default(Point))
		{
			// A near-zero angle returns the rect as is without touching the shared transform.
			if (Math.Abs(angle) < 0.000001)
			{
				return rect;
			}
			RotateTransform.Angle = angle;
			// The pivot is the center moved by offsetVector: for rect (0,0,100,50) and offset
			// (10,0) it is (60,25).
			RotateTransform.CenterX = rect.Left + offsetVector.X + rect.Width / 2;
			RotateTransform.CenterY = rect.Top + offsetVector.Y + rect.Height / 2;
			// The result is a Rect built from the transform, so it is an axis-aligned box; the
			// Point[] overload below gives the rotated corners instead.
			Rect currentBounds = RotateTransform.TransformBounds(rect);
			return currentBounds;
		}

		/// <summary>
		/// Rotate the corners of a rectangle around the pivot point.
		/// </summary>
		/// <param name="pivot"> center of rotation for every point</param>
		/// <param name="angle"> angle to rotate the rect.</param>
		public static Point[] Rotate(this Rect rect, Point pivot, double angle)
		{
			// Each corner is rotated separately about pivot, and this method has no small-angle
			// shortcut of its own.
			Point topleft = TopLeft(rect).Rotate(pivot, angle);
			Point topRight = TopRight(rect).Rotate(pivot, angle);
			Point bottomLeft = BottomLeft(rect).Rotate(pivot, angle);
			Point bottomRight = BottomRight(rect).Rotate(pivot, angle);
			// The order is top-left, top-right, bottom-left, bottom-right, which does not walk
			// around the outline.
			return new Point[] {topleft, topRight, bottomLeft, bottomRight};
		}

		public static Rect RotateRect(this Rect rect, Point origin, double angle)
		{
			if (Math.Abs(angle) < 0.000001)
			{
				return rect;
			}
			RotateTransform.Angle = angle;
			// origin is relative to the rect: for rect (10,20,100,50) and origin (0.5,1) the pivot
			// is (60,70), the middle of the bottom edge.
			RotateTransform.CenterX = rect.Left + origin.X * rect.Width;
			RotateTransform.CenterY = rect.Top + origin.Y * rect.Height;
			Rect currentBounds = RotateTransform.TransformBounds(rect);
			return currentBounds;
		}

		public static Rect RotateRect(this Rect rect, double angle, Point pivot)
		{
			// Here the pivot is absolute; this overload differs from the one above only by
			// parameter order, so swapping the arguments picks the other meaning.
			if (Math.Abs(angle - 0) < 0.000001)
			{
				return rect;
			}
			RotateTransform.Angle = angle;
			RotateTransform.CenterX = pivot.X;
			RotateTransform.CenterY = pivot.Y;
			Rect currentBounds = RotateTransform.TransformBounds(rect);
			return currentBounds;
		}

		/// <summary>
		/// Unrotated anchor points read straight from the edges; the overloads further down that
		/// take an angle rotate these same points.
		/// </summary>
		public static Point TopLeft(this Rect rect)
		{
			return new Point(rect.Left, rect.Top);
		}
		public static Point TopRight(this Rect rect)
		{
			return new Point(rect.Right, rect.Top);
		}
		public static Point BottomRight(this Rect rect)
		{
			return new Point(rect.Right, rect.Bottom);
		}
		public static Point BottomLeft(this Rect rect)
		{
			return new Point(rect.Left, rect.Bottom);
		}
		public static Point CenterLeft(this Rect rect)
		{
			return new Point(rect.Left, rect.Top + (rect.Height / 2));
		}
		public static Point CenterTop(this Rect rect)
		{
			return new Point(rect.Left + (rect.Width / 2), rect.Top);
		}
		public static Point CenterRight(this Rect rect)
		{
			return new Point(rect.Right, rect.Top + (rect.Height / 2));
		}
		public static Point CenterBottom(this Rect rect)
		{
			return new Point(rect.Left + (rect.Width / 2), rect.Bottom);
		}
		public static Point Center(this Rect rectangle)
		{
			// CenterX and CenterY below compute Left + Width / 2 and Top + Height / 2 directly,
			// without this helper.
			return Utils.MiddlePoint(rectangle.TopLeft(), rectangle.BottomRight());
		}

		public static double CenterX(this Rect rect)
		{
			return rect.Left + rect.Width / 2;
		}

		public static double CenterY(this Rect rect)
		{
			return rect.Top + rect.Height / 2;
		}

		/// <summary>
		/// Overloads taking the angle first pivot on the center plus rotationOffset; those taking a
		/// Point first treat it as a relative origin. In both, pointOffset moves the point before
		/// rotation, not the pivot.
		/// </summary>
		public static Point TopLeft(this Rect rect, double angle, Point rotationOffset = default(Point),
			Point pointOffset = default(Point))
		{
			// For rect (0,0,10,10), pointOffset (2,0) and angle 0, the result is (2,0), since a
			// zero angle skips the rotation.
			Point pointToTransform = new Point(rect.Left + pointOffset.X, rect.Top + pointOffset.Y);
			return GenerateTransform(pointToTransform, rect, angle, rotationOffset);
		}

		/// <summary>
		/// Origin (0,0) rotates about the top-left corner itself, so with zero pointOffset the
		/// result stays at that corner for any angle.
		/// </summary>
		public static Point TopLeft(this Rect rect, Point transformOrigin, double angle, Point pointOffset = default(Point))
		{
			Point pointToTransform = new Point(rect.Left + pointOffset.X, rect.Top + pointOffset.Y);
			return GenerateRectTransform(rect, pointToTransform, angle, transformOrigin);
		}

		public static Point TopRight(this Rect rect, double angle, Point rotationOffset = default(Point),
			Point pointOffset = default(Point))
		{
			Point pointToTransform = new Point(rect.Right + pointOffset.X, rect.Top + pointOffset.Y);
			return GenerateTransform(pointToTransform, rect, angle, rotationOffset);
		}

		public static Point TopRight(this Rect rect, Point transformationOrigin, double angle, Point pointOffset = default(Point))
		{
			Point pointToTransform = new Point(rect.Right + pointOffset.X, rect.Top + pointOffset.Y);
			return GenerateRectTransform(rect, pointToTransform, angle, transformationOrigin);
		}

		public static Point BottomRight(this Rect rect, double angle, Point rotationOffset = default(Point),
			Point pointOffset = default(Point))
		{
			Point pointToTransform = new Point(rect.Right + pointOffset.X, rect.Bottom + pointOffset.Y);
			return GenerateTransform(pointToTransform, rect, angle, rotationOffset);
		}

		public static Point BottomRight(this Rect rect, Point transformationOrigin, double angle, Point pointOffset = default(Point))
		{
			Point pointToTransform = new Point(rect.Right + pointOffset.X, rect.Bottom + pointOffset.Y);
			return GenerateRectTransform(rect, pointToTransform, angle, transformationOrigin);
		}

		public static Point BottomLeft(this Rect rect, double angle, Point rotationOffset = default(Point),
			Point pointOffset = default(Point))
		{
			Point pointToTransform = new Point(rect.Left + pointOffset.X, rect.Bottom + pointOffset.Y);
			return GenerateTransform(pointToTransform, rect, angle, rotationOffset);
		}

		public static Point BottomLeft(this Rect rect, Point transformationOrigin, double angle, Point pointOffset = default(Point))
		{
			Point pointToTransform = new Point(rect.Left + pointOffset.X, rect.Bottom + pointOffset.Y);
			return GenerateRectTransform(rect, pointToTransform, angle, transformationOrigin);
		}

		/// <summary>
		/// Center takes no pointOffset; with a zero offsetVector the point is the pivot, so the
		/// result is the center for any angle.
		/// </summary>
		public static Point Center(this Rect rect, double angle, Point offsetVector = default(Point))
		{
			Point pointToTransform = Utils.MiddlePoint(rect.TopLeft(), rect.BottomRight());
			return GenerateTransform(pointToTransform, rect, angle, offsetVector);
		}

		public static Point Center(this Rect rect, Point transformationOrigin, double angle)
		{
			Point pointToTransform = Utils.MiddlePoint(rect.TopLeft(), rect.BottomRight());
			return GenerateRectTransform(rect, pointToTransform, angle, transformationOrigin);
		}

		/// <summary>
		/// Unlike the corner methods, CenterLeft, CenterRight and CenterBottom take no pointOffset
		/// and have no relative-origin overload.
		/// </summary>
		public static Point CenterLeft(this Rect rect, double angle, Point offsetVector = default(Point))
		{
			Point pointToTransform = new Point(rect.Left, rect.Top + rect.Height / 2);
			return GenerateTransform(pointToTransform, rect, angle, offsetVector);
		}

		public static Point CenterTop(this Rect rect, double angle, Point rotationOffset = default(Point),
			Point pointOffset = default(Point))
		{
			Point pointToTransform = new Point(rect.Left + rect.Width / 2 + pointOffset.X, rect.Top + pointOffset.Y);
			return GenerateTransform(pointToTransform, rect, angle, rotationOffset);
		}

		public static Point CenterTop(this Rect rect, Point transformationOrigin, double angle, Point pointOffset = default(Point))
		{
			Point pointToTransform = new Point(rect.Left + (rect.Width / 2) + pointOffset.X, rect.Top + pointOffset.Y);
			return GenerateRectTransform(rect, pointToTransform, angle, transformationOrigin);
		}

		public static bool Contains(this Rect rect1, Rect rect2)
		{
			// rect2 counts as contained only when each of its four corners passes rect1's point
			// Contains, unlike IsInBounds, which checks two.
			return rect1.Contains(rect2.BottomLeft()) &&
				rect1.Contains(rect2.BottomRight()) &&
				rect1.Contains(rect2.TopRight()) &&
				rect1.Contains(rect2.TopLeft());
		}

		public static Point CenterRight(this Rect rect, double angle, Point offsetVector = default(Point))
		{
			Point pointToTransform = new Point(rect.Right, rect.Top + rect.Height / 2);
			return GenerateTransform(pointToTransform, rect, angle, offsetVector);
		}

		public static Point CenterBottom(this Rect rect, double angle, Point offsetVector = default(Point))

		{
			Point pointToTransform = new Point(rect.Left + rect.Width / 2, rect.Bottom);
			return GenerateTransform(pointToTransform, rect, angle, offsetVector);
		}

		public static Point RotationPoint(this Rect rect, double angle, Point offsetVector = default(Point))

		{
			// Gives the same point as Center(angle, offsetVector): the center rotated about the
			// center plus offsetVector.
			Point point = rect.Center();
			return GenerateTransform(point, rect, angle, offsetVector);
		}
		public static Point RelativePoint(this Rect rect, Point offset)
		{
			// offset (0.25, 0.5) on rect (0,0,200,100) gives (50,50), the same formula as Pivot.
			return new Point(rect.X + offset.X * rect.Width, rect.Y + offset.Y * rect.Height);
		}
		public static bool AroundPoint(this Point originPoint, Point point, double delta)
		{
			// A square of side 2 * delta centered on originPoint: delta 3 around (10,10) spans
			// (7,7) to (13,13).
			var rect = new Rect(originPoint.X - delta, originPoint.Y - delta, 2 * delta, 2 * delta);
			return rect.Contains(point);
		}

		public static bool Contains(this Rect rect, Point point, Point origin, double angle)
		{
			Point rotatedPoint = point;
			// Instead of turning the rect, the point is turned back by -angle about the pivot and
			// tested against the unrotated rect, which amounts to testing it against the rect
			// turned by angle.
			var transformOrigin = new Point(rect.X + rect.Width * origin.X, rect.Y + rect.Height * origin.Y);
			// C# % keeps the sign, so 720 gives 0 and skips the rotation, while -30 gives -30 and
			// is rotated.
			if (Math.Abs(angle % 360) > 0.000001)
			{
				rotatedPoint = point.Rotate(transformOrigin, -angle);
			}
			return rect.Contains(rotatedPoint);
		}

		public static bool Contains(this Rect rect, Point point, double angle)
		{
			Point rotatedPoint = point;
			// A half turn about the center maps the rect onto itself, so angles that are multiples
			// of 180 test the point unrotated.
			if (Math.Abs(angle % 180) > 0.000001)
			{
				rotatedPoint = point.Rotate(rect.Center(), -angle);
			}
			return rect.Contains(rotatedPoint);
		}

		public static bool IntersectsWith(this Rect shapeBounds, Rect rect, double angle)
		{
			return IntersectsWith(shapeBounds, new Point(.5, .5), rect, angle);
		}

		public static bool IntersectsWith(this Rect startBounds, Point transformOrigin, Rect rect, double angle)
		{
			if (Math.Abs(angle % 360) > 0.000001)
			{
				// startBounds is the shape before rotation; its corners turn about the pivot from
				// transformOrigin, while rect stays axis-aligned.
				Point rotationPoint = new Point(startBounds.X + transformOrigin.X * startBounds.Width,
					startBounds.Y + transformOrigin.Y * startBounds.Height);
				bool result = false;
				Point topleft = startBounds.TopLeft().Rotate(rotationPoint, angle);
				Point topRight = startBounds.TopRight().Rotate(rotationPoint, angle);
				Point bottomLeft = startBounds.BottomLeft().Rotate(rotationPoint, angle);
				Point bottomRight = startBounds.BottomRight().Rotate(rotationPoint, angle);

				// First test: any rotated corner inside rect; || skips the later checks once one
				// succeeds.
				result = result || rect.Contains(topleft);
				result = result || rect.Contains(topRight);
				result = result || rect.Contains(bottomLeft);
				result = result || rect.Contains(bottomRight);
				if (!result)
				{
					Point intersectionPoint = new Point();
					// Second test: an edge of the rotated shape crossing an edge of rect, which
					// catches overlaps where neither shape has a corner inside the other.
					result = rect.IntersectsLineSegment(topleft, topRight, ref intersectionPoint);
					result = result || rect.IntersectsLineSegment(topleft, bottomLeft, ref intersectionPoint);
					result = result || rect.IntersectsLineSegment(topRight, bottomRight, ref intersectionPoint);
					result = result || rect.IntersectsLineSegment(bottomLeft, bottomRight, ref intersectionPoint);
				}
				if (!result)
				{
					// Last test, for rect lying wholly inside the rotated shape: with no corner in
					// rect and no edges crossing, one corner of rect turned back into startBounds'
					// frame and found inside means all of rect is inside.
					Point nTopLeft = rect.TopLeft().Rotate(rotationPoint, -angle);
					result = result || startBounds.Contains(nTopLeft);
				}
				return result;
			}
			// A turn by a whole multiple of 360° takes the plain axis-aligned test.
			return rect.IntersectsWith(startBounds);
		}

		public static bool IntersectsLine(this Rect rect, IList polyline)
		{
			var intersects = false;
			// Consecutive items form segments, and the loop stops at the first one that meets the
			// rect; fewer than two points gives false. Each item is cast to Point.
			for (var i = 0; i < polyline.Count - 1; i++)
			{
				var pointA = (Point)polyline[i];
				var pointB = (Point)polyline[i + 1];
				var intersectionPoint = new Point();
				intersects = rect.IntersectsLineSegment(pointA, pointB, ref intersectionPoint);
				if (intersects)
				{
					break;
				}
			}
			return intersects;
		}

		public static int IntersectsLineAtIndex(this Rect rect, IList polyline)
		{
			// Returns i for the first segment from polyline[i] to polyline[i + 1] that meets the
			// rect, or -1 when none does or the list has fewer than two points.
			for (var i = 0; i < polyline.Count - 1; i++)
			{
				var pointA = (Point)polyline[i];
				var pointB = (Point)polyline[i + 1];
				var intersectionPoint = new Point();
				if (rect.IntersectsLineSegment(pointA, pointB, ref intersectionPoint))
				{
					return i;
				}
			}
			return -1;
		}

		public static bool IntersectsWith(this Rect rect1, Rect rect2)
		{
			// True when the intersection of the two rects is not empty; three-argument calls pick
			// the rotated overloads above.
			rect1.Intersect(rect2);
			return !rect1.IsEmpty;
		}

		public static Size ToSize(this Rect rect)
		{
			// Rect.Empty maps to a zero size rather than to whatever Width and Height it holds.
			if (rect == Rect.Empty)
			{
				return new Size(0, 0);
			}
			return new Size(rect.Width, rect.Height);
		}

		public static Rect OffsetRect(this Rect rect, Vector offsetVector)
		{
			return rect.OffsetRect(offsetVector.X, offsetVector.Y);
		}
		public static Rect OffsetRect(this Rect rect, double x, double y)
		{
			rect.X += x;
			rect.Y += y;
			return rect;
		}

		public static Rect InflateRect(this Rect rect, double delta)
		{
			return rect.InflateRect(delta, delta);
		}

		public static Rect InflateRect(this Rect rect, double deltaX, double deltaY)
		{
			// deltaX is added on both the left and the right, so the width grows by 2 * deltaX.
			return rect.InflateRect(deltaX, deltaY, deltaX, deltaY);
		}

		public static Rect InflateRect(this Rect rect, Size size)
		{
			// Both sides grow by the full size, so a Size of (5, 3) adds 10 to the width and 6 to
			// the height.
			return rect.InflateRect(size.Width, size.Height, size.Width, size.Height);
		}

		public static Rect InflateRect(this Rect rect, double left, double top, double right, double bottom)
		{
			double offsetedWidth = rect.Width + left + right;
			double offsetedHeight = rect.Height + top + bottom;

			double offsetedX = rect.X - left;
			// A negative width is clamped to zero and X moves by half the overshoot, keeping the
			// old center: width 10 with left = right = -8 gives -6, so X moves +8 then -3, ending
			// at the old center X + 5.
			if (offsetedWidth < 0)
			{
				offsetedX += (offsetedWidth / 2);
				offsetedWidth = 0;
			}

			double offsetedY = rect.Y - top;
			if (offsetedHeight < 0)
			{
				offsetedY += (offsetedHeight / 2);
				offsetedHeight = 0;
			}

			return new Rect(offsetedX, offsetedY, offsetedWidth, offsetedHeight);
		}

		public static Point Pivot(this Rect rect, Point origin)
		{
			// Converts a relative origin to an absolute point; GenerateRectTransform and the
			// origin-based Contains and IntersectsWith compute the same pivot inline.
			return new Point(rect.X + origin.X * rect.Width, rect.Y + origin.Y * rect.Height);
		}

		/// <summary>
		/// Shrinks the rectangle by the size of the parameters
		/// </summary>
		public static Rect Shrink(this Rect rect, double left = 0, double top = 0, double right = 0, double bottom = 0)
		{
			// Each side moves inward by its own amount, with no clamping of the resulting width or
			// height.
			return new Rect(rect.Left + left, rect.Top + top, rect.Width - left - right, rect.Height - top - bottom);
		}

		public static bool IntersectsLineSegment(this Rect rect, Point lineStart, Point lineEnd, ref Point point)
		{
			// Edges are tried in the order top, right, bottom, left, stopping at the first hit;
			// point keeps whatever the last call wrote.
			return
				Utils.AreLinesIntersecting(lineStart, lineEnd, rect.TopLeft(), rect.TopRight(), ref point) ||
				Utils.AreLinesIntersecting(lineStart, lineEnd, rect.TopRight(), rect.BottomRight(), ref point) ||
				Utils.AreLinesIntersecting(lineStart, lineEnd, rect.BottomRight(), rect.BottomLeft(), ref point) ||
				Utils.AreLinesIntersecting(lineStart, lineEnd, rect.BottomLeft(), rect.TopLeft(), ref point);
		}
		/// <summary>
		/// This will find the intersection point to rectangles area
		/// </summary>
		public static Point IntersectionPoint(this Rect rectangle, Point point1, Point point2)
		{
			// Treats the rectangle as its inscribed ellipse (center centerX, centerY and semi-axes
			// a, b) and intersects it with the line through the two points; the box they span
			// limits candidates to the segment.
			Rect point1Point2Rect = new Rect(point1, point2);

			Point point = new Point();
			double x1 = point1.X;
			double y1 = point1.Y;
			double x2 = point2.X;
			double y2 = point2.Y;
			// Non-vertical lines use y = k x + c; a line whose x difference is under 0.000001 goes
			// to the else branch, which fixes x and solves for y.
			if (Math.Abs(x1 - x2) > 0.000001)
			{
				double centerX = (rectangle.Left + rectangle.Right) / 2;
				double centerY = (rectangle.Top + rectangle.Bottom) / 2;
				double a = (rectangle.Right - rectangle.Left) / 2;
				double b = (rectangle.Bottom - rectangle.Top) / 2;

				double k = (y1 - y2) / (x1 - x2);
				double c = (x1 * y2 - x2 * y1) / (x1 - x2);

				// Putting y = k x + c into the ellipse equation gives A x^2 + B x + C = 0. A unit
				// circle at the origin with y = 0 gives A = 1, B = 0, C = -1, so x = 1 or -1.
				double A = b * b + k * k * a * a;
				double B = 2 * k * (c - centerY) * a * a - 2 * centerX * b * b;
				double C = b * b * centerX * centerX + a * a * (c - centerY) * (c - centerY) - a * a * b * b;
				// When the line misses the ellipse, B * B - 4 * A * C is negative, Math.Sqrt
				// yields NaN, and both candidates fail the comparisons below.
				double delta = Math.Sqrt(B * B - 4 * A * C);

				double intersectionX1 = (-B + delta) / (2 * A);
				double intersectionX2 = (-B - delta) / (2 * A);

				double intersectionY1 = k * intersectionX1 + c;
				double intersectionY2 = k * intersectionX2 + c;
				point.X = intersectionX1;
				point.Y = intersectionY1;
				// The +delta root is tried first; with A positive it has the larger x, so when
				// both roots lie within the box that one is returned.
				if (point.X >= point1Point2Rect.Left && point.X <= point1Point2Rect.Right &&
				    point.Y >= point1Point2Rect.Top && point.Y <= point1Point2Rect.Bottom)
				{
					return point;
				}
				point.X = intersectionX2;
				point.Y = intersectionY2;
				if (point.X >= point1Point2Rect.Left && point.X <= point1Point2Rect.Right &&
				    point.Y >= point1Point2Rect.Top && point.Y <= point1Point2Rect.Bottom)
				{
					return point;
				}
			}
			else
			{
				double centerX = (rectangle.Left + rectangle.Right) / 2;
				double centerY = (rectangle.Top + rectangle.Bottom) / 2;
				double a = (rectangle.Right - rectangle.Left) / 2;
				double b = (rectangle.Bottom - rectangle.Top) / 2;
				double xTemp = x1;
				// At x = x1 the ellipse gives two y values, the smaller tried first.
				double yTemp1 = centerY - b * Math.Sqrt(1 - (xTemp - centerX) * (xTemp - centerX) / (a * a));
				double yTemp2 = centerY + b * Math.Sqrt(1 - (xTemp - centerX) * (xTemp - centerX) / (a * a));

				point.X = xTemp;
				point.Y = yTemp1;
				if (point.X >= point1Point2Rect.Left && point.X <= point1Point2Rect.Right &&
				    point.Y >= point1Point2Rect.Top && point.Y <= point1Point2Rect.Bottom)
				{
					return point;
				}
				point.X = xTemp;
				point.Y = yTemp2;
				if (point.X >= point1Point2Rect.Left && point.X <= point1Point2Rect.Right &&
				    point.Y >= point1Point2Rect.Top && point.Y <= point1Point2Rect.Bottom)
				{
					return point;
				}
			}
			// When no candidate lies within the box, the value returned is the last one tried.
			return point;
		}

		public static bool IsNotZero(this Rect rect)
		{
			// Width and height must both be strictly positive; a zero-width rect gives false.
			return rect.Width > 0 && rect.Height > 0;
		}
		#region Helper

		internal static Point ArcPoint(this Rect rectangle, double angle)
		{
			// Finds the point on the inscribed ellipse in the direction (cos, sin) from its
			// center. m is the distance to the ellipse along that direction, 1 / sqrt((cos/a)^2 +
			// (sin/b)^2).
			double radAngle = angle.ToRadians();
			double cosA = Math.Cos(radAngle);
			double centerX = rectangle.Width / 2;
			double centerY = rectangle.Height / 2;
			double x;
			double y;
			// With cos near zero the direction is vertical: x is 0 and y is the half height times
			// sin, so ±25 for a 100 by 50 rect.
			if (Math.Abs(cosA) < 0.000001)
			{
				x = 0;
				y = centerY * Math.Sin(radAngle);
			}
			else
			{
				double sinA = Math.Sin(radAngle);
				// For a 100 by 50 rect with cos = 1 and sin = 0, m = 1 / sqrt((1/50)^2) = 50, the
				// middle of the right edge.
				double m = 1 / Math.Sqrt((Utils.Square(cosA / centerX) + Utils.Square(sinA / centerY)));
				x = m * cosA;
				y = m * sinA;
			}

			return new Point(rectangle.Left + centerX + x, rectangle.Top + centerY + y);
		}

		private static Point GenerateRectTransform(Rect rect, Point newPoint, double angle, Point transformOrigin)
		{
			// Turns the relative origin into an absolute pivot, then rotates through the
			// pivot-based helper.
			Point pivot = new Point(rect.X + transformOrigin.X * rect.Width,
				rect.Y + transformOrigin.Y * rect.Height);
			return GenerateTransform(newPoint, angle, pivot);
		}

		private static Point GenerateTransform(Point newPoint, double angle, Point pivot)
		{
			// A near-zero angle returns the point as is and leaves the shared transform untouched.
			if (Math.Abs(angle) < 0.000001)
			{
				return newPoint;
			}
			RotateTransform.Angle = angle;
			RotateTransform.CenterX = pivot.X;
			RotateTransform.CenterY = pivot.Y;
			// Value is read only after the angle and both centers are set, so the matrix reflects
			// this call's settings.
			Matrix matrix = RotateTransform.Value;
			return matrix.Transform(newPoint);
		}

		private static Point GenerateTransform(Point newPoint, Rect rect, double angle, Point offsetVector)
		{
			if (Math.Abs(angle) < 0.000001)
			{
				return newPoint;
			}
			RotateTransform.Angle = angle;
			// Here offsetVector moves the pivot away from the center; it does not move the point.
			RotateTransform.CenterX = rect.Left + rect.Width / 2 + offsetVector.X;
			RotateTransform.CenterY = rect.Top + rect.Height / 2 + offsetVector.Y;
			Matrix matrix = RotateTransform.Value;
			return matrix.Transform(newPoint);
		}

		#endregion
	}
}
