// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The element of a bar.</summary>
    public class BarPointElement : CategoricalPointElement
    {
        public BarPointElement(DataPoint dataPoint)
            : base(dataPoint)
        {
        }
    }
}
