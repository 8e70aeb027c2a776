/*
 * Splits a diagram's content into a grid of print pages. CalculatePages measures the diagram's
 * enclosing bounds, moves their top-left corner back to a multiple of the inner page size, and
 * then builds one page descriptor per grid cell, row by row. The extended bounds are stored in a
 * static field that EnclosingBounds exposes, so it reflects only the latest call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI
{
    internal static class RadDiagramPrintUtils
    {
        /// <summary>
        /// Overwritten by every CalculatePages call, whichever diagram it was for.
        /// </summary>
        private static Rect enclosingBounds;

        /// <summary>
        /// Gets the value of the enclosing bounds.
        /// </summary>
        public static Rect EnclosingBounds => enclosingBounds;

        /// <summary>
        /// Gets collection describing the boundaries and positions of the diagram pages. 
        /// </summary>
        /// <param name="diagram">The diagram whose pages bounds are calculated.</param>
        /// <param name="pageSize">The size of the page.</param>
        /// <param name="pageMargin">The margin of the page.</param>
        /// <returns>A collection containing <see cref="RadDiagramPageDescriptor"/>.</returns>
        internal static RadDiagramPagesInfo CalculatePages(this RadDiagramElement diagram, Size pageSize, Thickness pageMargin)
        {
            // A margin wider than the page gives a zero inner width rather than a negative one.
            double innerPageWidth = (pageSize.Width - pageMargin.Left - pageMargin.Right < 0) ? 0 : pageSize.Width - pageMargin.Left - pageMargin.Right;
            double innerPageHeight = (pageSize.Height - pageMargin.Top - pageMargin.Bottom < 0) ? 0 : pageSize.Height - pageMargin.Top - pageMargin.Bottom;

            // we need whole numbers so we don't have artefacts
            Size innerPageSize = new Size(Math.Floor(innerPageWidth), Math.Floor(innerPageHeight));

            enclosingBounds = diagram.CalculateEnclosingBoundsWithoutTransform();

            // C# remainder keeps the dividend's sign, so a negative X gives a negative offset.
            double offsetX = enclosingBounds.X % innerPageSize.Width;
            double offsetY = enclosingBounds.Y % innerPageSize.Height;

            // For X = -250 and width 100, the offset is -50 and 50 is subtracted, giving -300; for
            // X = 250 the result is 200.
            double enclosingBoundsX = enclosingBounds.X - (offsetX < 0 ? innerPageSize.Width + offsetX : offsetX);
            double enclosingBoundsY = enclosingBounds.Y - (offsetY < 0 ? innerPageSize.Height + offsetY : offsetY);
            // Grows the bounds left and up so that pages start on the page-aligned point.
            enclosingBounds.Union(new Point(enclosingBoundsX, enclosingBoundsY));

            double heightDivSize = (enclosingBounds.Height / innerPageSize.Height);
            // A zero inner height makes the division infinite or NaN, which falls back to one row;
            // a height of 250 with pages of 100 gives 3 rows.
            int lastPageYindex = heightDivSize.IsNanOrInfinity() ? 0 : (int)Math.Ceiling(heightDivSize) - 1;

            double widthDivSize = (enclosingBounds.Width / innerPageSize.Width);
            int lastPageXindex = widthDivSize.IsNanOrInfinity() ? 0 : (int)Math.Ceiling(widthDivSize) - 1;
            List<RadDiagramPageDescriptor> pages = new List<RadDiagramPageDescriptor>();

            for (int y = 0; y <= lastPageYindex; y++)
            {
                for (int x = 0; x <= lastPageXindex; x++)
                {
                    double left = enclosingBounds.X + x * innerPageSize.Width;
                    double top = enclosingBounds.Y + y * innerPageSize.Height;

                    Rect innerPageBoundsInDiagram = new Rect(left, top, innerPageSize.Width, innerPageSize.Height);
                    RadDiagramPageDescriptor page = new RadDiagramPageDescriptor(innerPageBoundsInDiagram, x, y);
                    pages.Add(page);
                }
            }

            // The column and row counts are the last indices plus one.
            RadDiagramPagesInfo pagesInfo = new RadDiagramPagesInfo(diagram, pages, lastPageXindex + 1, lastPageYindex + 1, pageSize, pageMargin);

            return pagesInfo;
        }
    }
}
