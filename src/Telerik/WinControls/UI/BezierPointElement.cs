/*
 * Adds no members of its own, so every behavior comes from ScatterPointElement.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class BezierPointElement : ScatterPointElement
    {
        public BezierPointElement(DataPoint dataPoint)
            : base(dataPoint)
        {

        }
    }
}
