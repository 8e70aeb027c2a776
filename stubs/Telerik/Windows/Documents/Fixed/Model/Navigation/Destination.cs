// Part of the stand-in for the UI library's PDF document model: a place on a page.
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Navigation
{
    public class Destination
    {
        public Destination(RadFixedPage page, double? left, double? top)
        {
            this.Page = page;
            this.Left = left;
            this.Top = top;
        }

        public RadFixedPage Page { get; private set; }

        // In the file's units with y going up, as the file gives them; empty when the file leaves them open.
        public double? Left { get; private set; }

        public double? Top { get; private set; }

        public bool TryGetHorizontalOffsetOnPage(Size pageSize, out double offset)
        {
            offset = this.Left ?? 0;
            return this.Left.HasValue;
        }

        public bool TryGetVerticalOffsetOnPage(Size pageSize, out double offset)
        {
            offset = this.Top.HasValue ? this.Page.ActualHeight - this.Top.Value : 0;
            return this.Top.HasValue;
        }
    }
}
