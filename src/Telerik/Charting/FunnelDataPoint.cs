using System;
using System.Linq;
using System.Drawing.Drawing2D;
using Telerik.WinControls.UI;

namespace Telerik.Charting
{
    /// <summary>
    /// Represents one FunnelDataPoint in a 2-dimensional system.
    /// </summary>
    public class FunnelDataPoint : SingleValueDataPoint
    {
        #region Ctor

        /// <summary>
        /// Creates a new instance of FunnelDataPoint without a value.
        /// </summary>
        public FunnelDataPoint()
        {
        }

        /// <summary>
        /// Creates a new instance of FunnelDataPoint with a value.
        /// </summary>
        public FunnelDataPoint(double value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Creates a new instance of FunnelDataPoint with a value and a legend title.
        /// </summary>
        public FunnelDataPoint(double value, string legendTitle)
        {
            this.Value = value;
            this.LegendTitle = legendTitle;
        }

        #endregion

        #region Property

        internal const int LegendTitleIndex = 1;
        /// <summary>
        /// Any change to LegendTitle invalidates the whole chart area.
        /// </summary>
        internal static readonly int LegendTitlePropertyKey = PropertyKeys.Register(typeof(FunnelDataPoint), "LegendTitle",
            ChartAreaInvalidateFlags.All);

        private string legendTitle;

        /// <summary>
        /// Gets or sets the legend for the funnel data point
        /// </summary>
        public string LegendTitle
        {
            get
            {
                if (this.Presenter is FunnelSeries)
                {
                    FunnelSeries series = this.Presenter as FunnelSeries;
                    if (series.LegendTitleMember != null && this.DataItem != null)
                    {
                        // The bound value wins over any text set through the setter, but only
                        // while the presenter is a FunnelSeries that names a legend field and the
                        // point has a data item.
                        return this.GetBoundValue<string>(LegendTitleIndex);
                    }
                }

                if (!string.IsNullOrEmpty( this.legendTitle ))
                {
                    return this.legendTitle;      
                }

                // Falls back to the label when no title is bound or set, so an empty or null title
                // shows the label instead; for a default label this is the point's value.
                return Convert.ToString(this.Label);
            }
            set
            {
                if (this.DataItem != null)
                {
                    // Bound points also write the title back to the data item at index 1, keeping
                    // both sources in step.
                    this.SetBoundValue(LegendTitleIndex, value);
                }
                this.legendTitle = value;
            }
        }

        private GraphicsPath path;
        /// <summary>
        /// Gets the GraphicsPath that represents a FunnelDataPoint.
        /// </summary>
        public GraphicsPath Path
        {
            get
            {
                return this.path;
            }

            // Only the chart code sets the outline; callers can read it but not replace it.
            internal set
            {
                path = value;
            }
        }

        #endregion // (Property)

        #region Methods

        internal override object GetDefaultLabel()
        {
            return this.Value;
        }

        #endregion
    }
}
