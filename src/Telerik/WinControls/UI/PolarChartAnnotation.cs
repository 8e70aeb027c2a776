using Telerik.Charting;

namespace Telerik.WinControls.UI
{
   

    /// <summary>
    /// Represents a base class that contains common properties and methods for all Polar annotation visual elements.
    /// </summary>
    public abstract class PolarChartAnnotation : ChartAnnotation
    {
        /// <summary>
        /// Empty hook that derived polar annotations override to pick up axis models.
        /// </summary>
        internal virtual void ChartAxisChanged(Axis oldAxis, Axis newAxis)
        {
        }

        /// <summary>
        /// The base call runs first so the model is registered with the plot area before the axes
        /// are handed to it.
        /// </summary>
        protected override void OnAttached(UIChartElement parent)
        {
            base.OnAttached(parent);
            // The cast result is used without a null check, so this assumes the view's area is a
            // PolarArea. Any other area type fails here.
            PolarArea polarArea = this.View.Area as PolarArea;

            // Each axis that already exists is replayed as a change from null, so an annotation
            // attached after the axes were set still receives them.
            if (null != polarArea.firstAxis)
            {
                this.ChartAxisChanged(null, polarArea.firstAxis);
            }

            if (null != polarArea.secondAxis)
            {
                this.ChartAxisChanged(null, polarArea.secondAxis);
            }
        }
    }
}
