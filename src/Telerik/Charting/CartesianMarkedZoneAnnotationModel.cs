/*
 * Computes the rectangle of a shaded zone between optional horizontal and vertical from/to values
 * on a cartesian chart. Property changes and updates re-check whether every bound that has a value
 * also has resolved plot info, and expose the result through IsUpdated. Arrange maps each bound to
 * a pixel position in the zoomed plot area and clamps the zone to the available area.
 */
using System;
using System.Linq;

namespace Telerik.Charting
{
    internal class CartesianMarkedZoneAnnotationModel : CartesianFromToAnnotationModel
    {
        #region Fields

        /// <summary>
        /// The last arranged zone, kept after ArrangeCore returns it.
        /// </summary>
        internal RadRect rect;
        /// <summary>
        /// Set only by RenewIsUpdated and cleared by ResetState.
        /// </summary>
        private bool isUpdated;

        #endregion

        #region Properties

        public override bool IsUpdated
        {
            get
            {
                return this.isUpdated;
            }
        }

        #endregion

        #region Initialization

        public CartesianMarkedZoneAnnotationModel() : base()
        {
        }

        #endregion

        #region Overrides

        internal override void ResetState()
        {
            base.ResetState();
            this.isUpdated = false;
        }

        /// <summary>
        /// The flag is recomputed after the base handler runs, so it sees the state the base leaves
        /// behind.
        /// </summary>
        internal override void OnPropertyChanged(RadPropertyEventArgs e)
        {
            base.OnPropertyChanged(e);

            this.RenewIsUpdated();
        }

        protected override void UpdateCore()
        {
            base.UpdateCore();

            this.RenewIsUpdated();
        }

        /// <summary>
        /// The plot rectangle is scaled by the view's zoom factors, so plot positions are computed
        /// in the zoomed space and then shifted by the plot origin.
        /// </summary>
        protected override RadRect ArrangeCore(RadRect availableRect)
        {
            IChartView view = this.chartArea.view;
            RadRect plotRect = new RadRect(
                availableRect.X,
                availableRect.Y,
                availableRect.Width * view.ZoomWidth,
                availableRect.Height * view.ZoomHeight);

            bool isHorizontalAxisInverse = this.firstAxis != null && this.firstAxis.isInverse;
            bool isVerticalAxisInverse = this.secondAxis != null && this.secondAxis.isInverse;

            // A bound with no plot info becomes an infinity, so the zone reaches that edge. The
            // sign flips when the axis is inverse, so the missing bound still lands on the correct
            // side.
            double hFrom = this.horizontalFromPlot == null ? (isHorizontalAxisInverse ? double.PositiveInfinity : double.NegativeInfinity) : view.PlotOriginX + this.horizontalFromPlot.CenterX(plotRect);
            double hTo = this.horizontalToPlot == null ? (isHorizontalAxisInverse ? double.NegativeInfinity : double.PositiveInfinity) : view.PlotOriginX + this.horizontalToPlot.CenterX(plotRect);
            double vFrom = this.verticalFromPlot == null ? (isVerticalAxisInverse ? double.NegativeInfinity : double.PositiveInfinity) : view.PlotOriginY + this.verticalFromPlot.CenterY(plotRect);
            double vTo = this.verticalToPlot == null ? (isVerticalAxisInverse ? double.PositiveInfinity : double.NegativeInfinity) : view.PlotOriginY + this.verticalToPlot.CenterY(plotRect);

            //We arrange is available rect + 1px, because this way
            //lines plotted at the edge of the plot area are also visible.
            double minLeft = availableRect.X - 1;
            double maxRight = availableRect.Right + 1;
            double minTop = availableRect.Y - 1;
            double maxBottom = availableRect.Bottom + 1;

            // Min/Max order the bounds whatever direction they were given in, and coercion pulls
            // infinities to the padded edges. For example, with X=0, Width=100, hFrom unset on a
            // normal axis and hTo at 40, left becomes -1 and right becomes 40.
            double left = RadMath.Coerce(Math.Min(hFrom, hTo), minLeft, maxRight);
            double right = RadMath.Coerce(Math.Max(hFrom, hTo), minLeft, maxRight);
            double top = RadMath.Coerce(Math.Min(vFrom, vTo), minTop, maxBottom);
            double bottom = RadMath.Coerce(Math.Max(vFrom, vTo), minTop, maxBottom);

            this.rect = new RadRect(left, top, right - left, bottom - top);

            return this.rect;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// True when each bound that has a value has a plot info. A bound with no value counts as
        /// satisfied, because ArrangeCore stretches it to the edge.
        /// </summary>
        private void RenewIsUpdated()
        {
            this.isUpdated = (this.horizontalFromPlot != null || this.horizontalFrom == null) &&
                    (this.horizontalToPlot != null || this.horizontalTo == null) &&
                    (this.verticalFromPlot != null || this.verticalFrom == null) &&
                    (this.verticalToPlot != null || this.verticalTo == null);
        }

        #endregion
    }
}
