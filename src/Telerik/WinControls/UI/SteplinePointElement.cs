/*
 * Adds no members of its own, so every behavior comes from CartesianLinePointElement.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    public class SteplinePointElement : CartesianLinePointElement
    {
        public SteplinePointElement(DataPoint point)
            : base(point)
        {
        }
    }
}
