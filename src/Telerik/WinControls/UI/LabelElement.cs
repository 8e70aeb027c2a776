/*
 * Builds the text labels shown next to data points and works out where each label is placed. The
 * base LabelElement chooses its text either from an explicit Text value or by formatting
 * DataPoint.Label with the series' LabelFormat. It measures that text rounded up to whole pixels
 * plus padding and refreshes on any property change. Subclasses override GetLayoutSlot to place
 * the measured size. The funnel label aligns to the series slot and the point slot according to
 * the series' LabelAlignment. The HLC label centres above the point. The polar label sits at an
 * angle and distance from the point's centre. HLC and polar labels are then shifted by
 * PositionOffset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Charting;
using Telerik.WinControls.Paint;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents a label belonging to a DataPoint.
    /// </summary>
    public class LabelElement : ChartImageElement
    {
        /// <summary>
        /// Default is LineSide.Bottom. Because every property change refreshes the label, changing
        /// it redraws the label.
        /// </summary>
        public static readonly RadProperty LineSideProperty = RadProperty.Register(
            "LineSide", typeof(LineSide), typeof(LabelElement),
            new RadPropertyMetadata(LineSide.Bottom));

        private DataPointElement dataPointElement;

        /// <summary>
        /// Assigned from outside before rendering. This class only stores it.
        /// </summary>
        private Rectangle smartRectangle;
        /// <summary>
        /// When null, Text falls back to the formatted label content. Setting Text back to null
        /// restores that behaviour.
        /// </summary>
        private string text;
        private ContentAlignment textAlignement = ContentAlignment.TopLeft;

        #region Construction

        public LabelElement(DataPointElement dataPointElement)
        {
            this.dataPointElement = dataPointElement;
            // This padding is added to every measured label size, giving 4 extra pixels in each
            // direction by default.
            this.Padding = new Padding(2);
        }

        #endregion

        internal override ChartElement Element
        {
            // A label has no chart model element of its own.
            get { return null; }
        }

        #region Events

        public void OnLabelFormatting(ChartViewLabelFormattingEventArgs e)
        {
            // The formatting event is forwarded to the wrapper control only when the label belongs
            // to a view. Otherwise the call does nothing.
            if (this.View != null)
            {
                ((ChartWrapper)this.View.Owner).OnLabelFormatting(this, e);
            }
        }

        #endregion

        #region Properties

        public DataPointElement DataPointElement
        {
            get
            {
                return this.dataPointElement;
            }
        }

        public DataPoint DataPoint
        {
            get
            {
                return this.dataPointElement.DataPoint;
            }
        }

        public LineSide LineSide
        {
            get
            {
                return (LineSide)this.GetValue(LabelElement.LineSideProperty);
            }
            set
            {
                this.SetValue(LabelElement.LineSideProperty, value);
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Deliberately empty and does not call the base implementation, so attaching a label skips
        /// the base attach behaviour.
        /// </summary>
        protected override void OnAttached(UIChartElement parent)
        {
        }

        #endregion

        /// <summary>
        /// Gets a prediction where the label should be laid out.
        /// </summary>
        /// <returns>A measured RectangleF.</returns>
        public virtual RadRect GetLayoutSlot()
        {
            // The base label has no placement. Subclasses return a real rectangle.
            return RadRect.Empty;
        }

        #region Protected interface

        /// <summary>
        /// The text that is rendered by this label. If not set by the user - formatted
        /// using DataPoint.Label and the series LabelFormat.
        /// </summary>
        public string Text
        {
            get
            {
                if (this.text != null)
                {
                    return this.text;
                }

                return this.GetFormattedLabelContent();
            }
            set
            {
                this.text = value;
            }
        }

        /// <summary>
        /// Gets or sets alignment to use for this label's text.
        /// </summary>
        public ContentAlignment TextAlignment
        {
            get
            {
                return this.textAlignement;
            }
            set
            {
                // The label is invalidated only when the alignment actually changes.
                if (this.textAlignement != value)
                {
                    this.textAlignement = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets a rectangle that is assigned to this label by a SmartLabelLayerStrategy before rendering.
        /// </summary>
        public virtual Rectangle SmartRectangle
        {
            get
            {
                return this.smartRectangle;
            }
            set
            {
                this.smartRectangle = value;
            }
        }

        protected string GetFormattedLabelContent()
        {
            // Without a series parent, the label's plain string form is returned, or an empty
            // string when the label is null.
            ChartSeries series = this.DataPointElement.Parent as ChartSeries;

            string content = this.DataPoint.Label == null ? string.Empty : this.DataPoint.Label.ToString();

            if (series == null)
            {
                return content;
            }

            string format = series.LabelFormat;
            if (string.IsNullOrEmpty(format))
            {
                // For a pie series with no LabelFormat and no DisplayMember, the value is shown as
                // a whole-number percentage, so 0.25 formats as about 25% in the provider's
                // culture. Every other series with an empty format shows the plain value.
                if ((series is PieSeries) && string.IsNullOrEmpty(series.DisplayMember))
                {
                    format = "{0:p0}";
                }
                else
                {
                    format = "{0}";
                }
            }
            return string.Format(series.LabelFormatProvider, format, this.DataPoint.Label);
        }

        protected SizeF MeasureLabel(string text, Font font)
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                // Width and height are rounded up to whole pixels before padding is added. For
                // example, 37.2 × 13.6 with the default padding of 2 becomes 42 × 18.
                SizeF size = RadGdiGraphics.MeasurementGraphics.MeasureString(text, font);
                size.Width = (float)Math.Ceiling(size.Width);
                size.Height = (float)Math.Ceiling(size.Height);
                size.Width += Padding.Horizontal;
                size.Height += Padding.Vertical;
                return size;
            }
        }

        #endregion

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Every property change, including LineSide, triggers a refresh.
            this.Refresh();
        }
    }

    /// <summary>
    /// Places funnel segment labels using the series' LabelAlignment.
    /// </summary>
    public class FunnelLabelElement : LabelElement
    {
        public FunnelLabelElement(DataPointElement dataPointElement)
            : base(dataPointElement)
        {
        }

        public override RadRect GetLayoutSlot()
        {
            // A label whose parent is not a FunnelSeries gets an all-zero rectangle.
            RadRect measure = new RadRect();

            FunnelSeries series = this.DataPointElement.Parent as FunnelSeries;
            if (series == null)
            {
                return measure;
            }

            RadRect slot = series.Model.LayoutSlot;
            RadRect point = this.DataPointElement.DataPoint.LayoutSlot;
            SizeF measured = this.MeasureLabel(this.Text, this.Font);

            double x = 0;
            double y = 0;

            // Horizontally, Left and Right snap to the edges of the whole series slot, while
            // Center centres on the segment. Vertically, the label aligns within the segment's own
            // slot. For example, a segment at X=100 that is 200 wide, with a 50-wide label and
            // TopCenter alignment, gives x = 100 + (200 − 50) / 2 = 175. An alignment not listed
            // here leaves x and y at 0.
            switch (series.LabelAlignment)
            {
                case ContentAlignment.TopLeft:
                    x = slot.X;
                    y = point.Y;
                    break;
                case ContentAlignment.TopCenter:
                    x = point.X + ((point.Width - measured.Width) / 2d);
                    y = point.Y;
                    break;
                case ContentAlignment.TopRight:
                    x = slot.Right - measured.Width;
                    y = point.Y;
                    break;
                case ContentAlignment.MiddleLeft:
                    x = slot.X;
                    y = point.Y + ((point.Height - measured.Height) / 2d);
                    break;
                case ContentAlignment.MiddleCenter:
                    x = point.X + ((point.Width - measured.Width) / 2d);
                    y = point.Y + ((point.Height - measured.Height) / 2d);
                    break;
                case ContentAlignment.MiddleRight:
                    x = slot.Right - measured.Width;
                    y = point.Y + ((point.Height - measured.Height) / 2d);
                    break;
                case ContentAlignment.BottomLeft:
                    x = slot.X;
                    y = point.Bottom - measured.Height;
                    break;
                case ContentAlignment.BottomCenter:
                    x = point.X + ((point.Width - measured.Width) / 2d);
                    y = point.Bottom - measured.Height;
                    break;
                case ContentAlignment.BottomRight:
                    x = slot.Right - measured.Width;
                    y = point.Bottom - measured.Height;
                    break;
            }

            measure = new RadRect(x, y, measured.Width, measured.Height);

            return measure;
        }
    }

    /// <summary>
    /// Label for HLC points, placed centred on the top edge of the point's slot.
    /// </summary>
    public class HlcLabelElement : LabelElement
    {
        public static readonly RadProperty PositionOffsetProperty = RadProperty.Register(
           "PositionOffset", typeof(PointF), typeof(HlcLabelElement),
           new RadPropertyMetadata(PointF.Empty));

        public HlcLabelElement(DataPointElement dataPointElement)
            : base(dataPointElement)
        {
        }

        public PointF PositionOffset
        {
            get
            {
                return (PointF)this.GetValue(HlcLabelElement.PositionOffsetProperty);
            }
            set
            {
                this.SetValue(HlcLabelElement.PositionOffsetProperty, value);
                // A named property change notification is raised in addition to the RadProperty
                // change.
                this.OnNotifyPropertyChanged("PositionOffset");
            }
        }

        public override RadRect GetLayoutSlot()
        {
            SizeF measure = this.MeasureLabel(this.Text, this.Font);
            var slot = this.DataPoint.LayoutSlot;
            // The label's bottom edge touches the slot's top edge, centred horizontally. For
            // example, a slot centred at X=50 with top Y=80 and a 30 × 16 label gives (35, 64)
            // before the offset is applied.
            RadPoint labelPoint = new RadPoint(slot.Center.X - measure.Width / 2f, slot.Y - measure.Height);

            labelPoint.X += this.PositionOffset.X;
            labelPoint.Y += this.PositionOffset.Y;

            return new RadRect(labelPoint.X, labelPoint.Y, measure.Width, measure.Height);
        }
    }

    /// <summary>
    /// Label placed around a point at an angle and distance taken from its series.
    /// </summary>
    public class PolarLabelElement : LabelElement
    {
        public static readonly RadProperty PositionOffsetProperty = RadProperty.Register(
           "PositionOffset", typeof(PointF), typeof(PolarLabelElement),
           new RadPropertyMetadata(PointF.Empty));

        public PolarLabelElement(DataPointElement dataPointElement)
            : base(dataPointElement)
        {
        }

        public PointF PositionOffset
        {
            get
            {
                return (PointF)this.GetValue(PolarLabelElement.PositionOffsetProperty);
            }
            set
            {
                this.SetValue(PolarLabelElement.PositionOffsetProperty, value);
                this.OnNotifyPropertyChanged("PositionOffset");
            }
        }

        public override RadRect GetLayoutSlot()
        {
            SizeF measure = this.MeasureLabel(this.Text, this.Font);

            ChartSeries series = this.DataPointElement.Parent as ChartSeries;
            // A series that is neither cartesian-point nor polar keeps angle 0 and distance 0, so
            // the label is centred on the point.
            double labelAngle = 0.0;
            double labelDistanceToPoint = 0.0;

            if (series is CartesianPointSeries)
            {
                labelAngle = ((CartesianPointSeries)series).LabelAngle;
                labelDistanceToPoint = ((CartesianPointSeries)series).LabelDistanceToPoint;
            }

            if (series is PolarSeries)
            {
                labelAngle = ((PolarSeries)series).LabelAngle;
                labelDistanceToPoint = ((PolarSeries)series).LabelDistanceToPoint;
            }

            // The angle is in degrees, converted to radians. Sine is subtracted from Y because
            // screen Y grows downward, so angles increase counter-clockwise. For example, 90° at
            // distance 10 centres the label 10 pixels above the point's centre.
            double rad = labelAngle * (Math.PI / 180.0);
            double x = this.DataPoint.LayoutSlot.Center.X + Math.Cos(rad) * labelDistanceToPoint - measure.Width / 2.0f;
            double y = this.DataPoint.LayoutSlot.Center.Y - Math.Sin(rad) * labelDistanceToPoint - measure.Height / 2.0f;

            // The user offset is applied last, after the angle and distance placement.
            x += this.PositionOffset.X;
            y += this.PositionOffset.Y;

            return new RadRect(x, y, measure.Width, measure.Height);
        }
    }
}
