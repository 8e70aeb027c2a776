/*
 * Adds no members of its own, so every behavior comes from ScatterLinePointElement.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class ScatterAreaPointElement : ScatterLinePointElement
    {
        public ScatterAreaPointElement(DataPoint point)
            : base(point)
        {
        }
    }
}
