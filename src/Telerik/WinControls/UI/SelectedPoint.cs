/*
 * Holds the chart's currently selected data point and asks for a repaint when the selection
 * changes. It has no chart model element of its own.
 */
namespace Telerik.WinControls.UI
{
    public class SelectedPoint : UIChartElement
    {
        #region Private Fields

        private Telerik.Charting.DataPoint dataPoint;

        #endregion

        #region Constructors
        public SelectedPoint()
        {
        }

        #endregion

        #region Properties

        public Telerik.Charting.DataPoint DataPoint
        {
            get
            {
                return this.dataPoint;
            }
            set
            {
                // On a change, repaints the new point's element when it has one, otherwise the
                // whole View if one is set. Setting null therefore invalidates the View, not the
                // previously selected point.
                if (this.dataPoint != value)
                {
                    this.dataPoint = value;

                    if (this.dataPoint != null && this.dataPoint.Element != null)
                    {
                        this.dataPoint.Element.Invalidate();
                    }
                    else if (this.View != null)
                    {
                        this.View.Invalidate();
                    }

                    this.OnNotifyPropertyChanged("DataPoint");
                }
            }
        }

        #endregion

        #region UIChartElement overrides

        /// <summary>
        /// Always null, because the selection has no model element behind it.
        /// </summary>
        internal override Telerik.Charting.ChartElement Element
        {
            get { return null; }
        }

        #endregion
    }
}
