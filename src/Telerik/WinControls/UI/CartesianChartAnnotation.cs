namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents a base class that contains common properties and methods for all Cartesian annotation visual elements.
    /// </summary>
    public abstract class CartesianChartAnnotation : ChartAnnotation
    {
        /// <summary>
        /// Empty hook that derived Cartesian annotations override to react to axis changes.
        /// </summary>
        internal virtual void OnChartAxisChanged()
        {
        }
    }
}
