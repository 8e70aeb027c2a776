/*
 * Pie segment element that exposes radius aspect ratio, offset from center and legend visibility
 * as RadProperty values, binding the first two to the matching PieDataPoint property keys. When
 * attached to a PieSeries it creates its legend item once, adds it to the chart area's legend
 * collection if visible, and takes fill and border colors from the series palette unless the
 * element's own colors have higher precedence. Detaching removes the legend item, and changing
 * IsVisibleInLegend adds or removes it at runtime. The style index that picks palette colors is
 * the point's position in the series data points.
 */
namespace Telerik.WinControls.UI
{
    using System;
    using System.Collections.Generic;
    using Telerik.Charting;

    public class PiePointElement : DataPointElement
    {
        /// <summary>
        /// Default 1F; bound to PieDataPoint.RadiusAspectRatioPropertyKey in the static
        /// constructor.
        /// </summary>
        public static RadProperty RadiusAspectRatioProperty;
        /// <summary>
        /// Default 0.0; bound to PieDataPoint.OffsetFromCenterPropertyKey in the static
        /// constructor.
        /// </summary>
        public static RadProperty OffsetFromCenterProperty;
        /// <summary>
        /// Default true; it has no data point key, so it lives only on the element.
        /// </summary>
        public static RadProperty IsVisibleInLegendProperty;

        /// <summary>
        /// Created on the first attach to a PieSeries and reused afterwards, so Contains and Remove
        /// always work on the same instance.
        /// </summary>
        private LegendItem legendItem;

        static PiePointElement()
        {
            RadiusAspectRatioProperty = RadProperty.Register(
                "RadiusAspectRatio", typeof(float), typeof(PiePointElement), new RadPropertyMetadata(1F));

            OffsetFromCenterProperty = RadProperty.Register(
                "OffsetFromCenter", typeof(double), typeof(PiePointElement), new RadPropertyMetadata(0.0));

            IsVisibleInLegendProperty = RadProperty.Register("IsVisibleInLegend", typeof(bool), typeof(PiePointElement), new RadPropertyMetadata(true));

            // Links each data point key to its element property; IsVisibleInLegendProperty has no
            // counterpart and stays unbound.
            Bind(PieDataPoint.OffsetFromCenterPropertyKey, OffsetFromCenterProperty);
            Bind(PieDataPoint.RadiusAspectRatioPropertyKey, RadiusAspectRatioProperty);
        }

        public PiePointElement(PieDataPoint dataPoint)
            : base(dataPoint)
        {
            // The data point's current values become the defaults, so an element built for a point
            // with OffsetFromCenter 0.2 reports 0.2 until a value is set on it.
            this.SetDefaultValueOverride(OffsetFromCenterProperty, dataPoint.OffsetFromCenter);
            this.SetDefaultValueOverride(RadiusAspectRatioProperty, dataPoint.RadiusAspectRatio);
        }

        public string LegendTitle
        {
            get
            {
                // Reads and writes go straight to the PieDataPoint; the element keeps no copy of
                // the title.
                return ((PieDataPoint)this.DataPoint).LegendTitle;
            }
            set
            {
                ((PieDataPoint)this.DataPoint).LegendTitle = value;
            }
        }

        public bool IsVisibleInLegend
        {
            get
            {
                return (bool)this.GetValue(IsVisibleInLegendProperty);
            }
            set
            {
                this.SetValue(IsVisibleInLegendProperty, value);
            }
        }

        public double OffsetFromCenter
        {
            get
            {
                return (double)this.GetValue(OffsetFromCenterProperty);
            }
            set
            {
                this.SetValue(OffsetFromCenterProperty, value);
            }
        }

        public float RadiusAspectRatio
        {
            get
            {
                return (float)this.GetValue(RadiusAspectRatioProperty);
            }
            set
            {
                this.SetValue(RadiusAspectRatioProperty, value);
            }
        }

        public override string ThemeRole
        {
            get
            {
                return "PieSegment";
            }
        }

        protected override void OnAttached(UIChartElement parent)
        {
            base.OnAttached(parent);

            // Only a PieSeries parent gets legend and palette handling; any other parent leaves
            // the element as the base attach left it.
            PieSeries series = parent as PieSeries;
            if (series != null)
            {
                if (this.legendItem == null)
                {
                    this.legendItem = new LegendItem(this);
                }

                // The Contains check keeps a reattached element from adding its legend item twice.
                if (this.IsVisibleInLegend && !series.View.Area.LegendInfosInternal.Contains(this.legendItem))
                {
                    series.View.Area.LegendInfosInternal.Add(this.legendItem);
                }

                if (series.Palette != null)
                {
                    // GetValueSource compares precedence: the palette fill is applied only when
                    // the element's BackColor comes from a lower-precedence source than the
                    // series' BackColor, so a color set at higher precedence on the element is
                    // kept.
                    if (this.GetValueSource(BackColorProperty) < series.GetValueSource(BackColorProperty))
                    {
                        // The style index is the point's position in the series, so the third
                        // point takes GetPieSegmentColors(2).
                        this.BackColor = series.GetPieSegmentColors(this.GetStyleIndex()).Fill;
                    }

                    if (this.GetValueSource(BorderColorProperty) < series.GetValueSource(BorderColorProperty))
                    {
                        this.BorderColor = series.GetPieSegmentColors(this.GetStyleIndex()).Stroke;
                    }
                }
            }
        }

        protected override void OnDettached()
        {
            // The legend item is removed while the parent series still leads to the area, and only
            // then does the base detach run.
            PieSeries series = this.Parent as PieSeries;
            if (series != null)
            {
                series.View.Area.LegendInfosInternal.Remove(this.legendItem);
            }
            base.OnDettached();
        }

        /// <summary>
        /// Returns 0 when there is no PieSeries parent; otherwise the point's index in the series
        /// DataPoints.
        /// </summary>
        protected override int GetStyleIndex()
        {
            PieSeries series = this.Parent as PieSeries;
            if (series == null)
            {
                return 0;
            }

            return series.DataPoints.IndexOf(this.DataPoint);
        }

        /// <summary>
        /// Index 0 yields the state "PieSegment.0".
        /// </summary>
        protected override string GetDefaultVisualState(ChartSeries series, int index)
        {
            return "PieSegment." + index.ToString();
        }

        protected override LabelElement CreateLabelElement(DataPointElement point)
        {
            return new PieLabelElement(point);
        }

        /// <summary>
        /// The base handles every property change first; only IsVisibleInLegend changes are handled
        /// here.
        /// </summary>
        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == IsVisibleInLegendProperty)
            {
                if ((bool)e.NewValue)
                {
                    // Reaches the area through View rather than the parent series, and adds the
                    // item only if absent, as OnAttached does.
                    if (!this.View.Area.LegendInfosInternal.Contains(this.legendItem))
                    {
                        this.View.Area.LegendInfosInternal.Add(this.legendItem);
                    }
                }
                else
                {
                    this.View.Area.LegendInfosInternal.Remove(this.legendItem);
                }
            }
        }
    }
}
