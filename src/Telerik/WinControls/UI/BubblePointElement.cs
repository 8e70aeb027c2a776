/*
 * Adds no members of its own, so every behavior comes from ScatterPointElement.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class BubblePointElement : ScatterPointElement
    {
        public BubblePointElement(DataPoint dataPoint)
            : base(dataPoint)
        {

        }        
    }
}
