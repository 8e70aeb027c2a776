/*
 * Positions bubble points in the zoomed plot area and sizes each bubble as a square whose side is
 * the point's value times a scale factor. The factor is either the fixed Scale or, with AutoScale
 * on, AutoScaleMaxWidth divided by the largest value. ArrangeOverride recomputes the factor on
 * every arrange and stores it in the cache that ScaleCache reads.
 */
namespace Telerik.Charting
{
    internal class BubbleSeriesModel : SeriesModelWithAxes<BubbleDataPoint>
    {
        #region Scale

        /// <summary>
        /// Fixed factor, used when AutoScale is off or the series has no points.
        /// </summary>
        private double scale = 10;

        /// <summary>
        /// Gets or sets the Scale property.
        /// </summary>
        public double Scale
        {
            get
            {
                return this.scale;
            }
            set
            {
                this.scale = value;
            }
        }

        #endregion

        #region AutoScale

        private bool autoScale = true;

        /// <summary>
        /// Gets or sets the AutoScale property.
        /// </summary>
        public bool AutoScale
        {
            get
            {
                return this.autoScale;
            }
            set
            {
                this.autoScale = value;
            }
        }

        #endregion

        #region AutoScaleMaxWidth

        /// <summary>
        /// With AutoScale on, this is the side length given to the bubble with the largest value.
        /// </summary>
        private int autoScaleMaxWidth = 100;

        /// <summary>
        /// Gets or sets the AutoScaleMaxWidth property.
        /// </summary>
        public int AutoScaleMaxWidth
        {
            get
            {
                return this.autoScaleMaxWidth;
            }
            set
            {
                this.autoScaleMaxWidth = value;
            }
        }

        #endregion

        /// <summary>
        /// A negative value means not yet computed; ScaleCache fills it on first read and
        /// ArrangeOverride overwrites it on each arrange.
        /// </summary>
        private double scaleCache = -1;

        internal double ScaleCache
        {
            get
            {
                if (this.scaleCache < 0)
                    this.scaleCache = this.GetScale();
                return this.scaleCache;
            }
        }

        #region Methods

        internal override ModifyChildrenResult CanAddChild(ChartNode child)
        {
            if (child is BubbleDataPoint)
            {
                return ModifyChildrenResult.Accept;
            }
            else
            {
                return base.CanAddChild(child);
            }
        }

        internal override RadRect ArrangeOverride(RadRect rect)
        {
            rect = this.GetZoomedRect(rect);

            double x = 0;
            double y = 0;
            double w = 0;
            double scale = 1;

            scale = this.GetScale();

            // Storing the fresh factor keeps ScaleCache consistent with the sizes used in this
            // arrange.
            this.scaleCache = scale;

            foreach (BubbleDataPoint point in this.DataPoints)
            {
                if (point.IsInPlotRange && point.xPlot != null && point.yPlot != null)
                {
                    x = rect.X + (point.xPlot.NormalizedValue * rect.Width);
                    y = rect.Y + ((1 - point.yPlot.NormalizedValue) * rect.Height);

                    // Example: with a scale of 2, a value of 20 gives a 40 by 40 bubble.
                    w = point.Value * scale;

                    RadSize size = new RadSize(w, w);

                    // The measured size is not used; the bubble is centred on (x, y) with the
                    // value-derived size instead.
                    point.Measure();
                    point.Arrange(new RadRect(x - size.Width / 2, y - size.Height / 2, size.Width, size.Height), true);
                }
            }
            return rect;
        }

        private double GetScale()
        {
            if (!this.AutoScale || this.DataPoints.Count == 0)
                return Scale;

            double maxVal = double.MinValue;

            foreach (BubbleDataPoint point in this.DataPoints)
            {
                if (maxVal < point.Value)
                    maxVal = point.Value;
            }

            // A largest value of 0 is replaced by 1 so the division below is never by zero.
            if (maxVal == 0)
                maxVal = 1;

            // Example: AutoScaleMaxWidth 100 and a largest value of 50 give a scale of 2, so that
            // bubble's side is 100.
            return this.AutoScaleMaxWidth / maxVal;
        }

        #endregion
    }
}
