// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The element of a point of a scatter series.</summary>
    public class ScatterPointElement : DataPointElement
    {
        public ScatterPointElement(DataPoint dataPoint)
            : base(dataPoint)
        {
        }
    }
}
