/*
 * Sizes scrollbar steps for a scroller of fixed PDF pages from the client size and scroll mode.
 * Smooth and deferred modes behave identically; any other mode uses unit steps.
 */
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.WinControls.PdfViewer
{
  public class PdfItemScroller:ItemScroller<RadFixedPage>
  {
    public override void UpdateScrollStep()
    {
      if (this.Traverser == null)
      {
        return;
      }
      
      if (this.Scrollbar == null || this.ClientSize.Width<=0 || this.ClientSize.Height<=0)
        return;

      // Large change is one viewport along the scroll axis, e.g. 600 for a vertical bar in a
      // 600-pixel-high client.
      float largeChange = this.ClientSize.Height;
      if (this.Scrollbar.ScrollType == ScrollType.Horizontal)
      {
        largeChange = this.ClientSize.Width;
      }

      if (this.ScrollMode == ItemScrollerScrollModes.Smooth)
      {
        this.Scrollbar.SmallChange = this.ItemHeight + this.ItemSpacing;
        // An infinite size has no int value, so large change falls back to 0.
        if (float.IsPositiveInfinity(largeChange))
          this.Scrollbar.LargeChange = 0;
        else
          this.Scrollbar.LargeChange = (int)largeChange;

        this.SetScrollBarVisibility();
        this.UpdateScrollValue();
        return;
      }
      if (this.ScrollMode == ItemScrollerScrollModes.Deferred)
      {
        this.Scrollbar.SmallChange = this.ItemHeight + this.ItemSpacing;
        if (float.IsPositiveInfinity(largeChange))
          this.Scrollbar.LargeChange = 0;
        else
          this.Scrollbar.LargeChange = (int)largeChange;
        this.SetScrollBarVisibility();
        this.UpdateScrollValue();
        return;
      }
      // Other modes step by one and skip the scroll value update.
      this.Scrollbar.SmallChange = 1;
      this.Scrollbar.LargeChange = 1;
      this.SetScrollBarVisibility();
    }
  }
}
