/*
 * Lays out PDF pages in a virtualized stack, centering each page horizontally when it is narrower
 * than the available width and mirroring its rectangle for right-to-left layout. Measuring depends
 * on the owner's scroller: outside discrete scroll mode the base virtualized measuring runs, while
 * in discrete mode at most one page element is kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.ColorSpaces;
using Telerik.Windows.Documents.Fixed.Model.Data;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.PdfViewer
{
    public class PdfViewerStackContainer : VirtualizedStackContainer<RadFixedPage>
    {
        /// <summary>
        /// Viewer element whose scroller mode decides which measuring path MeasureElements takes.
        /// </summary>
        private RadPdfViewerElement owner;

        public PdfViewerStackContainer(RadPdfViewerElement owner)
        {
            this.owner = owner;
        }

        protected override RectangleF ArrangeElementCore(RadElement element, SizeF finalSize, RectangleF arrangeRect)
        {
            RectangleF rect = this.GetClientRectangle(finalSize);

            SizeF scrollOffset = this.ScrollOffset;
            // A page wider than the viewport keeps the horizontal scroll offset as its X so it can
            // be scrolled sideways. A narrower page is centered and the offset is dropped; for
            // example, width 800 and page width 600 give X = 100.
            arrangeRect.X = scrollOffset.Width;
            var location = arrangeRect.Width > finalSize.Width ? arrangeRect.Location : new PointF((finalSize.Width - arrangeRect.Width) / 2, arrangeRect.Y);
            
            arrangeRect = new RectangleF(location, arrangeRect.Size);

            if (this.RightToLeft)
            {
                // Mirrors the rectangle within the client area so the centered or scrolled
                // position is measured from the right edge.
                arrangeRect = LayoutUtils.RTLTranslateNonRelative(arrangeRect, rect);
            }
            element.Arrange(arrangeRect);

            return arrangeRect;
        }

        /// <summary>
        /// Smooth scrolling uses the base measuring. In discrete mode only the first visible page
        /// is realized, into slot 0.
        /// </summary>
        protected override void MeasureElements()
        {
            if (this.owner.Scroller.ScrollMode != ItemScrollerScrollModes.Discrete) {
                base.MeasureElements();
                return;
            }
            int virtualizedElementsCreated = 0;

            // Walks pages in provider order and realizes only the first visible non-null one,
            // always into slot 0.
            foreach (RadFixedPage dataItem in this.DataProvider)
            {
                if (dataItem != null && this.IsItemVisible(dataItem))
                {
                    IVirtualizedElement<RadFixedPage> virtualElement = this.UpdateElement(virtualizedElementsCreated, dataItem);

                    if (virtualElement != null)
                    {
                        virtualizedElementsCreated++;
                        this.MeasureElement(virtualElement);
                        // One realized page is enough in discrete mode, so the search stops here.
                        break;
                    }
                    
                    // When no element could be produced for the visible page, the method returns
                    // before trimming, so existing children are left as they were.
                    return;
                }



            }

            // Removes every child after slot 0 so at most one page element stays realized. If no
            // page is visible, the loop above finishes and only this trim runs.
            while (1 < this.Children.Count)
            {
                this.RemoveElement(1);
            }
        }
    }
}
