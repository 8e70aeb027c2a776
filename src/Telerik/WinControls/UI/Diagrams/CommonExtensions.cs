/*
 * Extension helpers for diagrams that position and size elements on a canvas, reset property
 * values, walk nested container shapes, and grow or shrink rectangles by a padding. The
 * positioning overloads all go through the coordinate overload. The container queries build on the
 * recursive item enumeration, which Contains and GetSupremumContainer use to test membership at
 * any depth.
 */
using System;
using System.Linq;
using System.Drawing;
using Telerik.Windows.Diagrams.Core;
using System.Collections.Generic;
using Point = Telerik.Windows.Diagrams.Core.Point;

namespace Telerik.WinControls.UI.Diagrams {
    public static class CommonExtensions {
        /// <summary>
        /// Each coordinate is applied on its own, so a NaN or infinite value leaves that axis
        /// unchanged: SetLocation(double.NaN, 10) moves the element only vertically. Invalidating
        /// the parent's measure makes its layout pick up the new position.
        /// </summary>
        public static void SetLocation(this FrameworkElement element, double x, double y) {
            if (!Utils.IsNanOrInfinity(x))
                Canvas.SetLeft(element, x);
            if (!Utils.IsNanOrInfinity(y))
                Canvas.SetTop(element, y);
            if (element.Parent != null)
                element.Parent.InvalidateMeasure();
        }

        /// <summary>
        /// Width and height are assigned as given, without the NaN check that the coordinates get.
        /// </summary>
        public static void SetLayout(this FrameworkElement element, Rect rect) {
            element.SetLocation(rect.X, rect.Y);

            element.Width = rect.Width;
            element.Height = rect.Height;
        }

        public static void SetLocation(this FrameworkElement element, Point point) {
            element.SetLocation(point.X, point.Y);
        }

        /// <summary>
        /// Returns false and leaves the property untouched when GetValue reports UnsetValue;
        /// otherwise resets it and returns true.
        /// </summary>
        public static bool ClearIfNoBindingAndSet(this RadObject dependencyObject, RadProperty dependencyProperty) {
            var value = dependencyObject.GetValue(dependencyProperty);
            if (value == RadProperty.UnsetValue)
                return false;
            dependencyObject.ResetValue(dependencyProperty);
            return true;
        }

        /// <summary>
        /// Climbs from item1's parent container until one contains item2 at any depth. It returns
        /// null if either argument is not a RadObject, either has no parent container, or the top
        /// is reached.
        /// </summary>
        public static RadDiagramContainerShape GetSupremumContainer(this IShape item1, IShape item2) {
            if (!(item1 is RadObject) || !(item2 is RadObject))
                return null;
            Func<IShape, RadDiagramContainerShape> func = c => RadDiagramContainerShape.GetParentContainer(c as RadObject);
            var container1 = func(item1);
            if (container1 == null)
                return null;
            var container2 = func(item2);
            if (container2 == null)
                return null;
            if (container1.Equals(container2) || Contains(container1, item2))
                return container1;
            while (true) {
                var supremum = func(container1);
                if (supremum == null)
                    return null;
                if (Contains(supremum, item2))
                    return supremum;
                container1 = supremum;
            }
        }

        public static bool Contains(this IContainerShape container, IDiagramItem item) {
            var childs = container.GetItemsRecursively();
            return childs.Contains(item);
        }

        public static IEnumerable<IDiagramItem> GetItemsRecursively(this IContainerShape container) {
            if (container == null)
                return Enumerable.Empty<IDiagramItem>();
            Func<IContainerShape, IEnumerable<IDiagramItem>> func = g => g.GetItemsRecursively();
            // Union drops duplicate items, and the recursion descends into every nested container.
            return container.ChildrenItems.Union(container.ChildrenItems.OfType<IContainerShape>().SelectMany(func));
        }

        public static bool HasSelectedChild(this IContainerShape container) {
            if (container.ChildrenItems.Count() == 0)
                return false;
            // Null children count as unselected.
            Func<IDiagramItem, bool> func = c => c == null ? false : c.IsSelected;
            if (container.ChildrenItems.Any(func))
                return true;
            Func<IContainerShape, bool> func2 = g => g.HasSelectedChild();
            var tmp = container.ChildrenItems.OfType<IContainerShape>().Where(func2);
            return tmp.Any();
        }

        internal static Rect InflateRect(this Rect rect, Thickness padding) {
            return rect.InflateRect(padding.Left, padding.Top, padding.Right, padding.Bottom);
        }

        internal static Rect DeflateRect(this Rect rect, Thickness padding) {
            return rect.InflateRect(-padding.Left, -padding.Top, -padding.Right, -padding.Bottom);
        }
    }
}
