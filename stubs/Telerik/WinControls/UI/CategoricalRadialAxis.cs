// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The angle axis of a radar: one category per angle.</summary>
    public class CategoricalRadialAxis : RadialAxis
    {
        internal override AxisModel CreateModel()
        {
            return new CategoricalRadialAxisModel();
        }
    }
}
