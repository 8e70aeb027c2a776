/*
 * Adds no members of its own, so every behavior comes from CategoricalPointElement.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class RangePointElement : CategoricalPointElement
    {
        public RangePointElement(DataPoint dataPoint)
            : base(dataPoint)
        {
        }
    }
}
