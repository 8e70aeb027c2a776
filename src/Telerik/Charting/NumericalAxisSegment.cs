namespace Telerik.Charting
{
    /// <summary>
    /// Represents a segment in <see cref="NumericalAxisModel"/> between a scale break.
    /// </summary>
    public class NumericalAxisSegment
    {
        /// <summary>
        /// The range of data values this segment covers between the surrounding breaks.
        /// </summary>
        private ValueRange<double> valueRange;
        /// <summary>
        /// The share of the axis length given to this segment.
        /// </summary>
        private double fractionFromAxis;
        /// <summary>
        /// The distance between consecutive scale points within this segment.
        /// </summary>
        private double step;
        /// <summary>
        /// The position where this segment begins, relative to the chart area's pixels.
        /// </summary>
        private double normalizedStart;
        /// <summary>
        /// The number of scale points drawn in this segment. No setter validates this or the other
        /// values.
        /// </summary>
        private int pointsCount;

        /// <summary>
        /// Gets or sets the scale points count.
        /// </summary>
        /// <value>The points count.</value>
        public int PointsCount
        {
            get { return this.pointsCount; }
            set { this.pointsCount = value; }
        }

        /// <summary>
        ///  Gets or sets the normalized start of the segment in related to chart area's pixel.
        /// </summary>
        /// <value>The normalized start.</value>
        public double NormalizedStart
        {
            get { return this.normalizedStart; }
            set { this.normalizedStart = value; }
        }

        /// <summary>
        /// Gets or sets the step.
        /// </summary>
        /// <value>The step.</value>
        public double Step
        {
            get { return this.step; }
            set { this.step = value; }
        }

        /// <summary>
        /// Gets or sets the fraction from axis.
        /// </summary>
        /// <value>The fraction from axis.</value>
        public double FractionFromAxis
        {
            get { return this.fractionFromAxis; }
            set { this.fractionFromAxis = value; }
        }

        /// <summary>
        /// Gets or sets the value range.
        /// </summary>
        /// <value>The value range.</value>
        public ValueRange<double> ValueRange
        {
            get { return this.valueRange; }
            set { this.valueRange = value; }
        }
    }
}
