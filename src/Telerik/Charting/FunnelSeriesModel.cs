/*
 * Lays out a funnel chart by turning each data point into a closed four-corner GraphicsPath, with
 * segments stacked from top to bottom. Settings live in registered property keys with constant
 * defaults. The sum of all values is cached and recomputed on the next arrange after the data
 * changes. ArrangeOverride reserves room for spacing gaps and the widest label, then builds each
 * segment in one of two ways. With DynamicSlope, widths follow the ratio between neighbouring
 * values. Otherwise the shape narrows step by step toward a neck set by NeckRatio. Each point is
 * then arranged to the bounds of its path.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Telerik.Charting
{
    public class FunnelSeriesModel : DataPointSeriesModel<FunnelDataPoint>
    {
        internal const string DefaultLabelFormat = "p0";
        internal const float DefaultNeckRatio = 0.3f;
        internal const bool DefaultDynamicSlope = false;
        internal const bool DefaultDynamicHeight = true;
        internal const int DefaultSegmentSpacing = 0;
        internal const ContentAlignment DefaultLabelAlignment = ContentAlignment.MiddleCenter;

        /// <summary>
        /// Every key is registered with ChartAreaInvalidateFlags.All, so changing any funnel
        /// setting invalidates the whole chart area.
        /// </summary>
        internal static readonly int LabelFormatPropertyKey = PropertyKeys.Register(typeof(FunnelSeriesModel), "LabelFormat", ChartAreaInvalidateFlags.All);
        internal static readonly int NeckRatioPropertyKey = PropertyKeys.Register(typeof(FunnelSeriesModel), "NeckRation", ChartAreaInvalidateFlags.All);
        internal static readonly int DynamicSlopePropertyKey = PropertyKeys.Register(typeof(FunnelSeriesModel), "DynamicSlope", ChartAreaInvalidateFlags.All);
        internal static readonly int DynamicHeightPropertyKey = PropertyKeys.Register(typeof(FunnelSeriesModel), "DynamicHeight", ChartAreaInvalidateFlags.All);
        internal static readonly int SegmentSpacingPropertyKey = PropertyKeys.Register(typeof(FunnelSeriesModel), "SegmentSpacing", ChartAreaInvalidateFlags.All);
        internal static readonly int LabelAlignmentPropertyKey = PropertyKeys.Register(typeof(FunnelSeriesModel), "LabelAlignment", ChartAreaInvalidateFlags.All);

        /// <summary>
        /// False means total is stale. ArrangeOverride recomputes it and sets this true, and a data
        /// or point-property change resets it.
        /// </summary>
        internal bool isDataPrepared = false;
        /// <summary>
        /// Sum of all non-null point values, used as the denominator for every percentage in
        /// ArrangeOverride.
        /// </summary>
        private double total;

        public FunnelSeriesModel()
        {
            this.TrackPropertyChanged = true;
        }

        public string LabelFormat
        {
            get
            {
                return this.GetTypedValue<string>(LabelFormatPropertyKey, DefaultLabelFormat);
            }
            set
            {
                this.SetValue(LabelFormatPropertyKey, value);
            }
        }

        public float NeckRatio
        {
            get
            {
                return this.GetTypedValue<float>(NeckRatioPropertyKey, DefaultNeckRatio);
            }
            set
            {
                this.SetValue(NeckRatioPropertyKey, value);
            }
        }

        public bool DynamicSlope
        {
            get
            {
                return this.GetTypedValue<bool>(DynamicSlopePropertyKey, DefaultDynamicSlope);
            }
            set
            {
                this.SetValue(DynamicSlopePropertyKey, value);
            }
        }

        public bool DynamicHeight
        {
            get
            {
                return this.GetTypedValue<bool>(DynamicHeightPropertyKey, DefaultDynamicHeight);
            }
            set
            {
                this.SetValue(DynamicHeightPropertyKey, value);
            }
        }

        public int SegmentSpacing
        {
            get
            {
                return this.GetTypedValue<int>(SegmentSpacingPropertyKey, DefaultSegmentSpacing);
            }
            set
            {
                this.SetValue(SegmentSpacingPropertyKey, value);
            }
        }

        public ContentAlignment LabelAlignment
        {
            get
            {
                return this.GetTypedValue<ContentAlignment>(LabelAlignmentPropertyKey, DefaultLabelAlignment);
            }
            set
            {
                this.SetValue(LabelAlignmentPropertyKey, value);
            }
        }

        internal override void OnPropertyChanged(RadPropertyEventArgs e)
        {
            base.OnPropertyChanged(e);
        }

        internal override RadRect ArrangeOverride(RadRect rect)
        {
            if (!this.isDataPrepared)
            {
                this.UpdateTotal();
                this.isDataPrepared = true;
            }

            // n points have n-1 gaps, so 5 points with spacing 4 take 16 pixels off the height
            // available to segments. The incoming rect is what gets returned.
            RadRect newRect = new RadRect(rect.X, rect.Y, rect.Width, rect.Height - (this.DataPoints.Count - 1) * this.SegmentSpacing);

            if (this.DataPoints.Count == 0)
            {
                return rect;
            }

            FunnelDataPoint firstItem = this.DataPoints[0];
            FunnelDataPoint maxItem = firstItem;
            SizeF textSize = SizeF.Empty;

            // Finds the largest-valued point, keeping the first of equal maxima and skipping null
            // values, and the widest label across all points.
            foreach (FunnelDataPoint point in this.DataPoints)
            {
                if (point.Value.HasValue && (!maxItem.Value.HasValue || point.Value.Value > maxItem.Value.Value))
                {
                    maxItem = point;
                }

                // The label font comes from the point's own presenter, falling back to the series
                // presenter.
                UIChartElement cartesianSeries = point.Presenter as UIChartElement;
                if(cartesianSeries == null)
                {
                    cartesianSeries = this.Presenter as UIChartElement;
                }

                SizeF currentTextSize;
                using (Graphics measureGraphics = Graphics.FromHwnd(IntPtr.Zero))
                {
                    // Labels are measured on a screen device context, and a null label converts to
                    // an empty string.
                    currentTextSize = measureGraphics.MeasureString(Convert.ToString(point.Label), cartesianSeries.Font);
                }
                if(currentTextSize.Width > textSize.Width)
                {
                    textSize = currentTextSize;
                }
            }
            // Left alignments move the funnel right by the widest label and narrow it, right
            // alignments only narrow it, and the centre column keeps the full width.
            switch(this.LabelAlignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    {
                        newRect.X += textSize.Width;
                        newRect.Width -= textSize.Width;

                        break;
                    }
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    {
                        newRect.Width -= textSize.Width;

                        break;
                    }
            }

            // At or below 1, NeckRatio is the bottom width as a fraction of the full width. Above
            // 1, the top is inset to side/NeckRatio and the bottom keeps the full width: side 300
            // and ratio 1.5 give left 50, a 200-wide top and a 300-wide bottom.
            bool specialRatio = this.NeckRatio <= 1.0f;
            double side = newRect.Width;

            //This is the distance from the border to the segment if NeckRatio is greater than one and 0 otherwise
            double left = specialRatio ? 0 : (side - side / this.NeckRatio) / 2.0;
           
            //This is the width of the last segment
            double lastSegmentWidth = specialRatio ? this.NeckRatio * side : side;
            
            // Running top edge of the next segment, relative to newRect.Y.
            double yOffset = 0.0f;

            if (this.DynamicSlope)
            {
                // The top width is the first value's share of the largest value: first 40 and max
                // 80 on side 300 give width 150 and left 75.
                double firstSegmentPercentage = firstItem.Value.GetValueOrDefault() / total;
                double maxSegmentPercentage = maxItem.Value.GetValueOrDefault() / total;
                
                double actualWidth = (firstSegmentPercentage / maxSegmentPercentage) * side;
                
                left = (side - actualWidth) / 2.0f;

                for(int i = 0; i < this.DataPoints.Count; i++)
                {
                    double valuePercent = this.DataPoints[i].Value.GetValueOrDefault() / total;
                    // The last point is paired with itself, so its bottom width equals its top
                    // width.
                    FunnelDataPoint nextPoint = this.DataPoints[i];
                    if(i < this.DataPoints.Count - 1)
                    {
                        nextPoint = this.DataPoints[i + 1];
                    }

                    double nextValuePercent = nextPoint.Value.GetValueOrDefault() / total;

                    // With DynamicHeight each segment's height is its share of the total,
                    // otherwise every segment gets an equal height.
                    double height = this.DynamicHeight ? newRect.Height * valuePercent : newRect.Height / this.DataPoints.Count;

                    // The bottom width is this width scaled by next/current. Width 150 with values
                    // 40 and then 20 gives a bottom of 75 and an offset of (300-75)/2 = 112.5,
                    // clamped to 0..side.
                    double rightOffset = (side - (actualWidth * (nextValuePercent / valuePercent))) / 2.0f;

                    rightOffset = this.ClampValue(rightOffset, 0f, side);

                    // Corners run top-left, top-right, bottom-right, bottom-left, and CloseFigure
                    // joins the last back to the first.
                    PointF[] points = new PointF[] 
                    {
                        new PointF((float)(newRect.X + left), (float)(newRect.Y + yOffset)),
                        new PointF((float)(newRect.X + side - left), (float)(newRect.Y + yOffset)),
                        new PointF((float)(newRect.X + side - rightOffset), (float)(newRect.Y + height + yOffset)),
                        new PointF((float)(newRect.X + rightOffset), (float)(newRect.Y + height + yOffset))
                    };

                    GraphicsPath path = new GraphicsPath();
                    path.AddLines(points);
                    path.CloseFigure();
                    this.DataPoints[i].Path = path;

                    RectangleF pathBounds = path.GetBounds();
                    // The point's layout slot is the bounding box of its trapezoid.
                    this.DataPoints[i].Arrange(new RadRect(pathBounds.X, pathBounds.Y, pathBounds.Width, pathBounds.Height), true);

                    // The next segment's top starts at this bottom edge, and the width is carried
                    // forward with the same ratio and clamp.
                    left = rightOffset;
                    yOffset += height + this.SegmentSpacing;

                    actualWidth = actualWidth * (nextValuePercent / valuePercent);
                    actualWidth = this.ClampValue(actualWidth, 0f, side);
                }
            }
            else
            {
                // lastSegmentLeft is the total inset per side from the top width down to the neck.
                // With side 300 and NeckRatio 0.3 the neck is 90 wide, so the inset is 105.
                double actualWidth = specialRatio ? side : side - left * 2;

                double lastSegmentLeft = (actualWidth - lastSegmentWidth) / 2.0f;

                for(int i = 0; i < this.DataPoints.Count; i++)
                {
                    double valuePercent = this.DataPoints[i].Value.GetValueOrDefault() / total;

                    // Each segment takes a slice of that inset, by value share under DynamicHeight
                    // or as 1/n otherwise. When every value is non-null the slices add up to the
                    // full 105, which ends at the 90-wide neck.
                    double rightOffset = this.DynamicHeight ? lastSegmentLeft * valuePercent : lastSegmentLeft / this.DataPoints.Count;

                    double height = this.DynamicHeight ? newRect.Height * valuePercent : newRect.Height / this.DataPoints.Count;

                    PointF[] points = new PointF[] 
                    {
                        new PointF((float)(newRect.X + left), (float)(newRect.Y + yOffset)),
                        new PointF((float)(newRect.X + side - left), (float)(newRect.Y + yOffset)),
                        new PointF((float)(newRect.X + side - left -rightOffset), (float)(newRect.Y + height + yOffset)),
                        new PointF((float)(newRect.X + left + rightOffset), (float)(newRect.Y + height + yOffset))
                    };

                    GraphicsPath path = new GraphicsPath();
                    path.AddLines(points);
                    path.CloseFigure();
                    this.DataPoints[i].Path = path;
             
                    RectangleF pathBounds = path.GetBounds();
                    this.DataPoints[i].Arrange(new RadRect(pathBounds.X, pathBounds.Y, pathBounds.Width, pathBounds.Height), true);

                    // Accumulating the inset makes each segment's top match the previous segment's
                    // bottom.
                    left += rightOffset;
                    yOffset += height + this.SegmentSpacing;
                }
            }
            return rect;
        }

        private double ClampValue(double value, double min, double max)
        {
            if(value < min)
            {
                return min;
            }
            if(value > max)
            {
                return max;
            }

            return value;
        }
       
        /// <summary>
        /// Only FunnelDataPoint children are accepted directly, and any other child is left to the
        /// base class.
        /// </summary>
        internal override ModifyChildrenResult CanAddChild(ChartNode child)
        {
            if (child is FunnelDataPoint)
            {
                return ModifyChildrenResult.Accept;
            }
            return base.CanAddChild(child);
        }

        /// <summary>
        /// Any change to the point collection forces total to be recomputed on the next arrange.
        /// </summary>
        internal override void OnDataPointsModified()
        { 
            base.OnDataPointsModified();
            this.isDataPrepared = false;
        }

        void UpdateTotal()
        {
            // Null values are left out of the sum, and GetValueOrDefault then counts them as 0 in
            // every percentage.
            total = 0;
            foreach (FunnelDataPoint point in DataPoints)
            {
                if (point.Value.HasValue)
                {
                    total += point.Value.Value;
                }
            }
        }

        internal override void ProcessMessage(ChartMessage message)
        {
            base.ProcessMessage(message);
            // A property-change message sent by a PieDataPoint marks the data as unprepared, so
            // total is rebuilt on the next arrange.
            PieDataPoint pie = message.Sender as PieDataPoint;
            
            if (pie != null && message.Id == ChartNode.PropertyChangedMessage)
            {
                this.isDataPrepared = false;
            }
        }
    }
}
