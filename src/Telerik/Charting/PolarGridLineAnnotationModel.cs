/*
 * Arranges a grid line on a polar chart as a circle around the centre of the given rectangle. The
 * radius is the plot info's normalized value times half the rectangle's width. When the presenter
 * clips to the plot area, the normalized value is capped at 1, so the circle never goes past that
 * half-width.
 */
using System;

namespace Telerik.Charting
{
    /// <summary>
    /// Polar grid line annotation is a polar vector that is displayed on the Logical axis of the Polar coordinate system.
    /// </summary>   
    internal class PolarGridLineAnnotationModel : GridLineAnnotationModel
    {
        #region Fields

        internal RadCircle polarLine;

        #endregion

        #region Initialization

        public PolarGridLineAnnotationModel() : base()
        {
        }

        #endregion

        #region Overrides

        protected override RadRect ArrangeCore(RadRect rect)
        {
            double diameter = rect.Width / 2d;
            RadPoint center = rect.Center;

            Telerik.WinControls.UI.PolarAxisGridLineAnnotation presenter = this.presenter as Telerik.WinControls.UI.PolarAxisGridLineAnnotation;

            var plotInfo = this.plotInfo as NumericalAxisPlotInfo;

            double normalizedValue;
            if (presenter != null && presenter.ClipToPlotArea)
            {
                // For example, with a width of 200 and a normalized value of 1.5, clipping gives a
                // radius of 100 instead of 150.
                normalizedValue = Math.Min(1d, plotInfo.NormalizedValue);
            }
            else
            {
                normalizedValue = plotInfo.NormalizedValue;
            }

            this.polarLine = new RadCircle(center, normalizedValue * diameter);

            // The circle's bounds become the arranged rectangle.
            return this.polarLine.Bounds;
        }

        protected override void UpdateCore()
        {
            base.UpdateCore();
        }

        #endregion
    }
}
