/*
 * Adds no members and only passes the data point to its base, so it behaves exactly as
 * CategoricalPointElement.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;
    
    public class CartesianLinePointElement : CategoricalPointElement
    {
        public CartesianLinePointElement(DataPoint dataPoint)
            : base(dataPoint)
        {

        }
    }
}
