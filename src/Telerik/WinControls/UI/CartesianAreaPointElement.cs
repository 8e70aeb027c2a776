/*
 * Adds no members and only passes the data point to its base, so it behaves exactly as
 * CartesianLinePointElement.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class CartesianAreaPointElement : CartesianLinePointElement
    {
        public CartesianAreaPointElement(DataPoint dataPoint)
            : base(dataPoint)
        {
        }
    }
}
