// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A band of the grid between two neighbouring ticks.</summary>
    public struct GridStripe
    {
        public RadRect FillRect;
        public int StripeVirtualIndex;

        public GridStripe(RadRect fillRect, int index)
        {
            this.FillRect = fillRect;
            this.StripeVirtualIndex = index;
        }
    }
}
