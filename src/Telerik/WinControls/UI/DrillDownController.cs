/*
 * On a mouse down, finds the data point under the cursor and asks the chart wrapper to drill down
 * into it, then lets the base class handle the mouse as usual. AllowDrill switches the drill off
 * and raises PropertyChanged only when its value actually changes.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;
    using System.Windows.Forms;

    public class DrillDownController : ChartViewController
    {
        private bool allowDrill = true;

        public DrillDownController()
        {
        }

        #region Properties
        
        public bool AllowDrill
        {
            get
            {
                return this.allowDrill;
            }
            set
            {
                if (this.allowDrill != value)
                {
                    this.allowDrill = value;
                    this.OnPropertyChanged("AllowDrill");
                }
            }
        }
        #endregion

        protected internal override ActionResult OnMouseDown(MouseEventArgs e)
        {
            if (this.allowDrill == false)
            {
                return base.OnMouseDown(e);
            }

            // Without an area, view or owner there is nothing to hit-test, so only the base
            // handling runs.
            if (this.Area == null || this.Area.View == null || this.Area.Owner == null)
            {
                return base.OnMouseDown(e);
            }

            DataPoint point = null;
            // The cast throws if the view's owner is not a ChartWrapper.
            ChartWrapper wrapper = (ChartWrapper)this.Area.View.Owner;
            foreach (ChartSeries currentSeries in this.Area.Series)
            {
                point = currentSeries.HitTest(e.X, e.Y);
                // Series are tried in Area.Series order; the first hit drills and later series are
                // not tested.
                if (point != null)
                {
                    wrapper.DrillDown(point);
                    break;
                }
            }

            // Base handling runs on every path, whether or not a drill happened.
            return base.OnMouseDown(e);
        }
    }
}
