using System.Drawing;


namespace Telerik.WinControls.UI
{
    using Telerik.Charting;

    /// <summary>
    /// Responsible for label visibility:
    /// <list type="bullet">
    /// <item><description>Measures the size of each label.</description></item>
    /// <item><description>Check for collisions and delete the unnecessary labels.</description></item>
    /// <item><description>Position the labels in a way that they do not overlap.</description></item>
    /// <item><description>Rotates the labels to prevent overlaps (optional).</description></item>
    /// </list>
    /// </summary>
    public abstract class SmartLabelsStrategyBase
    {
        /// <summary>
        /// This is zero by default. No range is enforced, so any value, including a negative one,
        /// is stored as given.
        /// </summary>
        private int distanceToLabel;

        /// <summary>
        /// Calculates the locations of the labels.
        /// </summary>
        /// <param name="series">The <see cref="ChartSeriesCollection"/> whose labels need to fit in the plot area.</param>
        /// <param name="plotArea">Layout slot of the plot area.</param>
        public abstract void CalculateLocations(ChartSeriesCollection series, Rectangle plotArea);

        /// <summary>
        /// Gets or sets the distance between the point and its label in the plot area.
        /// </summary>
        public int DistanceToLabel
        {
            get
            {
                // This returns the stored value as set. Derived strategies decide how it is
                // applied when they place labels.
                return distanceToLabel;
            }
            set
            {
                distanceToLabel = value;
            }
        }
    }
}
