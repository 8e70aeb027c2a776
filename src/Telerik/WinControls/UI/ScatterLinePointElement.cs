/*
 * Adds no members of its own, so every behavior comes from ScatterPointElement.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class ScatterLinePointElement : ScatterPointElement
    {
        public ScatterLinePointElement(DataPoint dataPoint)
            : base(dataPoint)
        {

        }
    }
}
