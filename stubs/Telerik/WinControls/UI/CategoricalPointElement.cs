// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The element of a point of a categorical series.</summary>
    public class CategoricalPointElement : DataPointElement
    {
        public CategoricalPointElement(DataPoint dataPoint)
            : base(dataPoint)
        {
        }
    }
}
