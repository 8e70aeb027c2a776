// Part of the stand-in for the UI library (used by its chart).
using System.Drawing.Printing;

namespace Telerik.WinControls.UI
{
    /// <summary>A print document that prints an IPrintable, with room for a header and a footer.</summary>
    public class RadPrintDocument : PrintDocument
    {
        private int pageNumber;

        public IPrintable AssociatedObject { get; set; }

        public bool Landscape
        {
            get { return this.DefaultPageSettings.Landscape; }
            set { this.DefaultPageSettings.Landscape = value; }
        }

        public bool AutoPortraitLandscape { get; set; }

        // The page the preview shows, and how many pages a print of the selection takes.
        public int CurrentPage { get; set; }

        public int SelectionLength { get; set; }

        public PaperSize PaperSize
        {
            get { return this.DefaultPageSettings.PaperSize; }
            set { this.DefaultPageSettings.PaperSize = value; }
        }

        public string LeftHeader { get; set; }

        public string MiddleHeader { get; set; }

        public string RightHeader { get; set; }

        public string LeftFooter { get; set; }

        public string MiddleFooter { get; set; }

        public string RightFooter { get; set; }

        public int HeaderHeight { get; set; }

        public int FooterHeight { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            this.pageNumber = 1;
            if (this.AssociatedObject != null)
            {
                this.AssociatedObject.BeginPrint(this, e);
            }
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            e.HasMorePages = this.AssociatedObject != null && this.AssociatedObject.PrintPage(this.pageNumber++, this, e);
        }

        protected override void OnEndPrint(PrintEventArgs e)
        {
            if (this.AssociatedObject != null)
            {
                this.AssociatedObject.EndPrint(this, e);
            }
            base.OnEndPrint(e);
        }
    }
}
