using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Telerik.Windows.Diagrams.Core;
using Size = Telerik.Windows.Diagrams.Core.Size;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Gets a single 'page' in the diagram object.
    /// </summary>
    internal class RadDiagramPageDescriptor
    {
        internal RadDiagramPageDescriptor(Rect bounds, int colIndex, int rowIndex)
        {
            this.Bounds = bounds;
            this.ColIndex = colIndex;
            this.RowIndex = rowIndex;
        }

        /// <summary>
        /// Gets bounds of the page descriptor.
        /// </summary>
        internal Rect Bounds { get; set; }

        /// <summary>
        /// Gets the value of the current column index.
        /// </summary>
        public int ColIndex { get; private set; }

        /// <summary>
        /// Gets the value of the current row index.
        /// </summary>
        public int RowIndex { get; private set; }
    }

    /// <summary>
    /// Holds information about diagram pages.
    /// </summary>
    public class RadDiagramPagesInfo
    {
        private readonly RadDiagramElement diagram;
        private readonly IEnumerable<RadDiagramPageDescriptor> pageDescriptors;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadDiagramPagesInfo"/> class.
        /// </summary>
        /// <param name="pages">The actual pages as a sequence of bitmaps.</param>
        /// <param name="numberOfColumns">The number of columns.</param>
        /// <param name="pageSize">The size of a single bitmap (in pixels).</param>
        /// <param name="pageMargin">The margin of a single bitmap (in pixels).</param>
        public RadDiagramPagesInfo(IEnumerable<Bitmap> pages, int numberOfColumns, Size pageSize, Thickness pageMargin)
        {
            // A null or empty sequence becomes an empty one. Count() enumerates the given sequence
            // once here.
            this.Pages = pages != null && pages.Count() != 0 ? pages : Enumerable.Empty<Bitmap>();
            this.NumberOfColumns = numberOfColumns;
            this.PageSize = pageSize;
            this.PageMargin = pageMargin;
            // With no diagram and no descriptors, GetPage always returns null and GetPageCount
            // returns 0 for this instance.
            this.pageDescriptors = Enumerable.Empty<RadDiagramPageDescriptor>();
            this.diagram = null;
        }

        internal RadDiagramPagesInfo(RadDiagramElement diagram, IEnumerable<RadDiagramPageDescriptor> pageDescriptors, int numberOfColumns, int numberOfRows, Size pageSize, Thickness pageMargin)
        {
            this.diagram = diagram;
            this.Pages = Enumerable.Empty<Bitmap>();
            // A null descriptor sequence becomes empty, so GetPageCount returns 0.
            this.pageDescriptors = pageDescriptors ?? Enumerable.Empty<RadDiagramPageDescriptor>();
            this.NumberOfColumns = numberOfColumns;
            this.NumberOfRows = numberOfRows;
            this.PageSize = pageSize;
            this.PageMargin = pageMargin;
        }

        /// <summary>
        /// Gets the actual pages as a sequence of bitmaps.
        /// </summary>
        public IEnumerable<Bitmap> Pages { get; private set; }

        /// <summary>
        /// Gets the number of columns.
        /// </summary>
        public int NumberOfColumns { get; private set; }

        /// <summary>
        /// Gets the number of rows.
        /// </summary>
        public int NumberOfRows { get; private set; }

        /// <summary>
        /// Gets the size of a single bitmap (in pixels).
        /// </summary>
        public Size PageSize { get; private set; }

        /// <summary>
        /// Gets the margin of a single bitmap (in pixels).
        /// </summary>
        public Thickness PageMargin { get; private set; }

        /// <summary>
        /// Gets/sets the background <see cref="Brush"/> of exported diagram.
        /// </summary>
        public Brush Background { get; set; }

        /// <summary>
        /// Gets/sets DPI (dots per inch) when exporting to bitmap.
        /// </summary>
        public double Dpi { get; set; }

        /// <summary>
        /// Gets a single bitmap page.
        /// </summary>
        /// <param name="pageIndex">Index of Page</param>
        public Bitmap GetPage(int pageIndex)
        {
            Bitmap result = null;
            // Returns null when there is no diagram or the index falls outside
            // 0..GetPageCount()-1.
            if (this.diagram != null && pageIndex >= 0 && pageIndex < this.GetPageCount())
            {
                var rd = this.pageDescriptors.ElementAt(pageIndex);
                var pageZeroBounds = this.pageDescriptors.ElementAt(0).Bounds;
                var ScrollPoint = pageZeroBounds.Location;
                this.diagram.CalculateEnclosingBoundsWithoutTransform();
                // The full bitmap holds the whole grid. 3 columns of 800 px by 2 rows of 600 px
                // gives 2400x1800.
                using (var bitmap = new Bitmap((int)(this.NumberOfColumns * this.PageSize.Width), (int)(this.NumberOfRows * this.PageSize.Height)))
                {
                    var graphics = Graphics.FromImage(bitmap);
                    graphics.FillRectangle(new SolidBrush(this.diagram.BackColor), 0, 0, bitmap.Width, bitmap.Height);
                    // Shifting by page zero's location maps the top-left of the page grid to the
                    // bitmap origin. An item at page zero's location lands at (0, 0).
                    graphics.TranslateTransform((float)-ScrollPoint.X, (float)-ScrollPoint.Y);
                    var rdGraphics = new WinControls.Paint.RadGdiGraphics(graphics);
                    foreach (var child in this.diagram.ItemsHost.GetChildren(ChildrenListOptions.ZOrdered))
                    {
                        // The clip rectangle starts at -2^30 on both axes and spans int.MaxValue,
                        // so it covers any item position and the whole diagram is painted.
                        child.Paint(rdGraphics, new Rectangle(-1 << 30, -1 << 30, int.MaxValue, int.MaxValue), 0f, new SizeF(1f, 1f), true);
                    }
                    // The page's area comes from its grid position times its own size, so every
                    // page is taken to share rd's size. Column 2, row 1 of 800x600 pages gives
                    // (1600, 600, 800, 600).
                    var destinationArea = new Rect(rd.ColIndex * rd.Bounds.Width, rd.RowIndex * rd.Bounds.Height, rd.Bounds.Width, rd.Bounds.Height);
                    // Clone copies the page area, so the result outlives the full bitmap disposed
                    // at the end of the using block.
                    result = bitmap.Clone((Rectangle)destinationArea, bitmap.PixelFormat);
                    graphics.Dispose();
                    rdGraphics.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the number of exported pages.
        /// </summary>
        public int GetPageCount()
        {
            return this.pageDescriptors.Count();
        }
    }
}
