// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Open-high-low-close points drawn as candles.</summary>
    public class CandlestickSeries : OhlcSeries
    {
        public CandlestickSeries()
        {
        }

        public CandlestickSeries(string openValueMember, string highValueMember, string lowValueMember, string closeValueMember)
            : base(openValueMember, highValueMember, lowValueMember, closeValueMember)
        {
        }
    }
}
