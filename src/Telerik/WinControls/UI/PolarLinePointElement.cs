/*
 * Adds no members of its own, so every behavior comes from PolarPointElement.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class PolarLinePointElement : PolarPointElement
    {
        public PolarLinePointElement(DataPoint point)
            : base(point)
        {

        }
    }
}
