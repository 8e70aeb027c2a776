/*
 * Defines a range series whose points are drawn as RangeBarPointElement bars and whose model is a
 * RangeBarSeriesModel. The constructors pass the high, low and category member names to
 * RangeSeriesBase. CreateModel and Model are overridden together, so the series reports its own
 * model rather than the base's.
 */
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    public class RangeBarSeries : RangeSeriesBase
    {
        #region Private members
        private RangeBarSeriesModel model;
        #endregion

        #region Constructors

        public RangeBarSeries() : base()
        {
        }

        public RangeBarSeries(string highMember, string lowMember)
            : base(highMember, lowMember)
        {
        }

        public RangeBarSeries(string highMember, string lowMember, string categoryMember)
            : base(highMember, lowMember, categoryMember)
        {
        }
        #endregion

        #region ChartSeries overrides

        /// <summary>
        /// The model is created as a side effect of this call, so Model returns null until it has
        /// run. The private model field of RangeSeriesBase is not set here.
        /// </summary>
        protected override ChartDataPointCollection CreateModel()
        {
            this.model = new RangeBarSeriesModel();
            return new ChartDataPointCollection(this);
        }

        public override Telerik.Charting.ChartSeriesModel Model
        {
            get
            {
                return this.model;
            }
        }

        protected override DataPointElement CreatePointElement(DataPoint point)
        {
            return new RangeBarPointElement(point);
        }
        #endregion
    }
}
