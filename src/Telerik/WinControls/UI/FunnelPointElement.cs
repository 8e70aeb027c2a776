/*
 * Draws one segment of a funnel series and manages that segment's legend entry. A single
 * LegendItem is created the first time the element is attached to a FunnelSeries and is reused
 * after that. It is added to the area's legend list while IsVisibleInLegend is true, and removed
 * on detach or when the property turns false. BackColor and BorderColor come from the series
 * palette, indexed by the point's position in the series, unless this element's own value source
 * ranks at least as high as the series'. Labels are produced as FunnelLabelElement instances.
 */
using System;
namespace Telerik.WinControls.UI
{
    public class FunnelPointElement : DataPointElement
    {
        #region RadProperties
        /// <summary>
        /// Gets or sets if the legend will appear in the legend.
        /// </summary>
        public static RadProperty IsVisibleInLegendProperty = RadProperty.Register(
            "IsVisibleInLegend", typeof(bool), typeof(FunnelPointElement),
            new RadPropertyMetadata(true));

        #endregion RadProperties

        /// <summary>
        /// Initializes a new instance of the <see cref="FunnelPointElement"/> class.
        /// </summary>
        public FunnelPointElement(Telerik.Charting.FunnelDataPoint dataPoint)
            : base(dataPoint)
        {
        }

        /// <summary>
        /// Created on the first attach to a FunnelSeries. Reusing it lets the Contains checks keep
        /// the legend list free of duplicates across repeated attaches.
        /// </summary>
        private LegendItem legendItem;

        /// <summary>
        /// Gets or sets the legend title.
        /// </summary>
        public string LegendTitle
        {
            get
            {
                // The title lives on the data point, not on the element, and the cast requires a
                // FunnelDataPoint.
                return ((Telerik.Charting.FunnelDataPoint)this.DataPoint).LegendTitle;
            }
            set
            {
                ((Telerik.Charting.FunnelDataPoint)this.DataPoint).LegendTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets if the legend will appear in the legend.
        /// </summary>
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

        /// <summary>
        /// Always returns <value>FunnelSegment</value>.
        /// </summary>
        public override string ThemeRole
        {
            get
            {
                return "FunnelSegment";
            }
        }

        #region Overloads

        protected override void OnAttached(UIChartElement parent)
        {
            base.OnAttached(parent);

            FunnelSeries series = parent as FunnelSeries;
            if (series != null)
            {
                if (this.legendItem == null)
                {
                    this.legendItem = new LegendItem(this);
                }

                // The item is added only when the element should appear in the legend and the item
                // is not already listed.
                if (this.IsVisibleInLegend && !series.View.Area.LegendInfosInternal.Contains(this.legendItem))
                {
                    series.View.Area.LegendInfosInternal.Add(this.legendItem);
                }
            }
        }

        protected override void OnDettached()
        {
            FunnelSeries series = this.Parent as FunnelSeries;

            if (series != null)
            {
                // The legend entry is removed before base detach runs, while Parent still refers
                // to the series.
                series.View.Area.LegendInfosInternal.Remove(this.legendItem);
            }

            base.OnDettached();
        }

        protected override int GetStyleIndex()
        {
            // The style index is the point's position in the series' DataPoints, or 0 when the
            // parent is not a FunnelSeries.
            FunnelSeries series = this.Parent as FunnelSeries;
            if (series == null)
            {
                return 0;
            }
            return series.DataPoints.IndexOf(this.DataPoint);
        }

        protected override string GetDefaultVisualState(ChartSeries series, int index)
        {
            // Appends the index to the segment role. For example, index 2 gives "FunnelSegment.2".
            string vsName = "FunnelSegment";
            vsName += "." + index.ToString();
            return vsName;
        }

        public override object GetValue(RadProperty property)
        {
            FunnelSeries series = this.Parent as FunnelSeries;
            if (series != null && property.Name == "BackColor")
            {
                ValueSource source = this.GetValueSource(property);
                // The palette colour wins when the element's own value source ranks below the
                // series' source for the same property. If the series has no palette, or the
                // element's value ranks at least as high, the normal value lookup is used.
                if (source < series.GetValueSource(property) && series.Palette != null)
                {
                    return series.GetFunnelSegmentColors(this.GetStyleIndex()).Fill;
                }
            }

            if (series != null && property.Name == "BorderColor")
            {
                ValueSource source = this.GetValueSource(property);
                if (source < series.GetValueSource(property) && series.Palette != null)
                {
                    // The border follows the same rule as the fill but uses the palette's Stroke
                    // at the same style index.
                    return series.GetFunnelSegmentColors(this.GetStyleIndex()).Stroke;
                }
            }

            return base.GetValue(property);
        }

        protected override LabelElement CreateLabelElement(DataPointElement point)
        {
            return new FunnelLabelElement(point);
        }

        #endregion
        /// <summary>
        /// Called when a RadProperty of this element changes. Adds or removes the legend item of this element.
        /// </summary>
        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Keeps the legend in step with the property: an item is added if it is missing when
            // the value becomes true, and removed when the value becomes false.
            if (e.Property == IsVisibleInLegendProperty)
            {
                if ((bool)e.NewValue)
                {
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
