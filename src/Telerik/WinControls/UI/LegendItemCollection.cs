using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A collection of <see cref="LegendItem"/> instances.
    /// </summary>
    public class LegendItemCollection : ObservableCollection<LegendItem>
    {
    }
}
