/*
 * Adds no members of its own, so every behavior comes from PolarLinePointElement.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class PolarAreaPointElement : PolarLinePointElement
    {
        public PolarAreaPointElement(DataPoint point)
            : base(point)
        {
        }
    }
}
