/*
 * Computes new top-left positions that line up a set of rectangles against a shared edge or centre
 * line. AlignBounds builds the smallest rectangle enclosing all input bounds and hands it to Align
 * for each rectangle, which moves only one coordinate and keeps the other.
 */
namespace Telerik.Windows.Diagrams.Core
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows;

	public static class AlignmentService
	{
		internal static IEnumerable<Point> AlignBounds(IEnumerable<Rect> listOfBounds, Alignment alignment)
		{
			// An empty input throws here, because Min has no element to return.
			var minimumLeft = listOfBounds.Min(bounds => bounds.Left);
			var maximumRight = listOfBounds.Max(bounds => bounds.Right);
			var minimumTop = listOfBounds.Min(bounds => bounds.Top);
			var maximumBottom = listOfBounds.Max(bounds => bounds.Bottom);
			var alignmentBounds = new Rect(minimumLeft, minimumTop, maximumRight - minimumLeft, maximumBottom - minimumTop);
			// The result is lazy, so Align runs for each rectangle only when the caller enumerates
			// it.
			return listOfBounds.Select(bounds => Align(bounds, alignment, alignmentBounds));
		}

		internal static Point Align(Rect rectangle, Alignment alignment, Rect alignmentBounds)
		{
			switch (alignment)
			{
				case Alignment.Left:
					return new Point(alignmentBounds.Left, rectangle.Y);
				case Alignment.Center:
					// With bounds from X 0 to 100, a rectangle 20 wide gets the new X 50 - 10 =
					// 40.
					return new Point(alignmentBounds.CenterX() - (rectangle.Width / 2), rectangle.Y);
				case Alignment.Right:
					return new Point(alignmentBounds.Right - rectangle.Width, rectangle.Y);
				case Alignment.Top:
					return new Point(rectangle.X, alignmentBounds.Top);
				case Alignment.Middle:
					return new Point(rectangle.X, alignmentBounds.CenterY() - (rectangle.Height / 2));
				case Alignment.Bottom:
					return new Point(rectangle.X, alignmentBounds.Bottom - rectangle.Height);
			}
			// Any alignment not handled above yields the point (0,0).
			return new Point();
		}
	}
}
