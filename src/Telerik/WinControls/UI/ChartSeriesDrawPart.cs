using Telerik.Charting;
using Telerik.WinControls.Paint;
using Telerik.WinControls.Primitives;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Extends the DrawPart class and implements the DrawPart for the <see cref="ChartSeries"/> element. Using this class for the drawing the element allows isolating the UI mechanism and the business logic of the element.
    /// </summary>   
    public class ChartSeriesDrawPart : DrawPart<ChartSeries>
    {
        /// <summary>
        /// Initializes a new instance of the ChartSeriesDrawPart class.
        /// </summary>
        /// <param name="series">The destination series.</param>
        /// <param name="renderer">A <see cref="IChartRenderer"/> object that will be used by the element for the drawing.</param>
        public ChartSeriesDrawPart(ChartSeries series, IChartRenderer renderer)
            : base(series, renderer)
        {
        }

        /// <summary>
        /// Executes the draw logic.
        /// </summary>
        public override void Draw()
        {
            var isElementValid = this.IsElementValid();
            if (!isElementValid)
            {
                return;
            }

			Graphics itemsGraphics = this.Renderer.Surface as Graphics;
			// Both the clip and the full state are captured. The clip is put back before Restore,
			// which then returns the transform and the other settings.
			GraphicsState previousState = itemsGraphics.Save();
			Region previousRegion = itemsGraphics.Clip;

			CartesianSeries cartesianSeries = this.Element as CartesianSeries;
			if (cartesianSeries != null)
			{
				// Only cartesian series are clipped, to their area's clip rect. Other series draw
				// with whatever clip the surface already has.
				RectangleF clipRect = cartesianSeries.area.GetCartesianClipRect();
				itemsGraphics.Clip = new Region(clipRect);
			}

			this.DrawSeriesParts();
			
			itemsGraphics.Clip = previousRegion;
			itemsGraphics.Restore(previousState);
        }

        /// <summary>
        /// Virtual method that should be overriden to provide the actual drawing logic of the series.
        /// </summary>
        public virtual void DrawSeriesParts()
        {
        }

        /// <summary>
        /// Determines whether the element is valid and does not require repaint.
        /// </summary>
        /// <returns>True if the element is valid and does not require repaint.</returns>
        protected override bool IsElementValid()
        {
            // A missing model, an invalid slot size or no data points means nothing is drawn, and
            // the base check is not reached.
            if (this.Element.Model == null || !this.Element.Model.layoutSlot.IsSizeValid())
            {
                return false;
            }

            if (this.Element.DataPoints.Count == 0)
            {
                return false;
            }

            return base.IsElementValid();
        }
    }
}
