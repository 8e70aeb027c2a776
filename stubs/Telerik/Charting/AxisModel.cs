// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>An axis: it turns values into places (plot infos), lays out its ticks and labels and measures its own thickness.</summary>
    public abstract class AxisModel : ChartElement
    {
        public static readonly int PlotDirectionPropertyKey = PropertyKeys.Register(typeof(AxisModel), "PlotDirection", ChartAreaInvalidateFlags.All);
        public static readonly int LabelFormatPropertyKey = PropertyKeys.Register(typeof(AxisModel), "LabelFormat", ChartAreaInvalidateFlags.All);
        public const double DefaultMajorTickLength = 5;
        public const double LabelMargin = 2;
        internal readonly List<AxisTickModel> ticks = new List<AxisTickModel>();
        internal readonly List<AxisLabelModel> labels = new List<AxisLabelModel>();
        internal readonly AxisTitleModel title = new AxisTitleModel();
        internal AxisType type = AxisType.First;
        internal bool isPrimary = true;
        internal bool isUpdated;
        internal bool isInverse;
        private AxisHorizontalLocation horizontalLocation = AxisHorizontalLocation.Left;
        private AxisVerticalLocation verticalLocation = AxisVerticalLocation.Bottom;
        private double majorTickLength = DefaultMajorTickLength;
        private int labelInterval = 1;
        private bool showLabels = true;

        public AxisType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public AxisHorizontalLocation HorizontalLocation
        {
            get { return this.horizontalLocation; }
            set { this.horizontalLocation = value; this.Invalidate(); }
        }

        public AxisVerticalLocation VerticalLocation
        {
            get { return this.verticalLocation; }
            set { this.verticalLocation = value; this.Invalidate(); }
        }

        public IList<AxisTickModel> Ticks
        {
            get { return this.ticks; }
        }

        public IList<AxisLabelModel> Labels
        {
            get { return this.labels; }
        }

        public AxisTitleModel Title
        {
            get { return this.title; }
        }

        public string LabelFormat
        {
            get { return this.GetTypedValue<string>(LabelFormatPropertyKey, null); }
            set { this.SetValue(LabelFormatPropertyKey, value); }
        }

        public double MajorTickLength
        {
            get { return this.majorTickLength; }
            set { this.majorTickLength = value; this.Invalidate(); }
        }

        public double TickThickness { get; set; } = 1;

        public int LabelInterval
        {
            get { return this.labelInterval; }
            set { this.labelInterval = Math.Max(1, value); this.Invalidate(); }
        }

        public bool ShowLabels
        {
            get { return this.showLabels; }
            set { this.showLabels = value; this.Invalidate(); }
        }

        public AxisLabelFitMode LabelFitMode { get; set; }

        public AxisLastLabelVisibility LastLabelVisibility { get; set; }

        public bool IsPrimary
        {
            get { return this.isPrimary; }
        }

        public bool IsVertical
        {
            get { return this.type == AxisType.Second; }
        }

        public virtual bool HasScaleBreaks
        {
            get { return false; }
        }

        /// <summary>Runs before the axis is drawn: in a zoomed cartesian plot only the ticks and labels that the pan brings inside the axis show.</summary>
        public virtual void OnZoomChanged()
        {
            IChartView view = this.chartArea is CartesianChartAreaModel ? this.chartArea.view : null;
            if (view == null)
            {
                return;
            }
            double pan = this.IsVertical ? view.PlotOriginY : view.PlotOriginX;
            double start = this.IsVertical ? this.layoutSlot.Y : this.layoutSlot.X;
            double end = this.IsVertical ? this.layoutSlot.Bottom : this.layoutSlot.Right;
            foreach (AxisTickModel tick in this.ticks)
            {
                double place = (this.IsVertical ? tick.layoutSlot.Y : tick.layoutSlot.X) + pan;
                tick.isVisible = place > start - 0.5 && place < end + 0.5;
            }
            foreach (AxisLabelModel label in this.labels)
            {
                double place = (this.IsVertical ? label.layoutSlot.Center.Y : label.layoutSlot.Center.X) + pan;
                label.isVisible = place > start - 0.5 && place < end + 0.5;
            }
        }

        /// <summary>Collects the values of the series plotted against this axis and builds the ticks and labels.</summary>
        internal void Update(IList<DataPoint> points)
        {
            this.UpdateCore(points);
            this.BuildTicksAndLabels();
            this.isUpdated = true;
        }

        internal abstract void UpdateCore(IList<DataPoint> points);

        /// <summary>The tick places (0 to 1) and values of this axis.</summary>
        internal abstract IList<KeyValuePair<double, object>> GetTickValues();

        /// <summary>The label places (0 to 1) and contents of this axis.</summary>
        internal virtual IList<KeyValuePair<double, object>> GetLabelValues()
        {
            return this.GetTickValues();
        }

        /// <summary>Where a value of a point falls on this axis, or null when it is out of the axis range.</summary>
        internal abstract object CreatePlotInfo(DataPoint point, object value);

        internal virtual object FormatLabelContent(object value)
        {
            string format = this.LabelFormat;
            if (!string.IsNullOrEmpty(format) && value != null)
            {
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, format, value);
            }
            return value;
        }

        private void BuildTicksAndLabels()
        {
            this.ticks.Clear();
            IList<KeyValuePair<double, object>> tickValues = this.GetTickValues();
            AxisTickModel previousTick = null;
            for (int i = 0; i < tickValues.Count; i++)
            {
                AxisTickModel tick = new AxisTickModel();
                tick.normalizedValue = tickValues[i].Key;
                tick.value = tickValues[i].Value is double ? (double)tickValues[i].Value : i;
                tick.position = i == 0 ? TickPosition.First : (i == tickValues.Count - 1 ? TickPosition.Last : TickPosition.Inner);
                tick.virtualIndex = i;
                tick.previous = previousTick;
                if (previousTick != null)
                {
                    previousTick.next = tick;
                }
                tick.parent = this;
                tick.chartArea = this.chartArea;
                tick.isVisible = true;
                this.ticks.Add(tick);
                previousTick = tick;
            }

            List<AxisLabelModel> oldLabels = new List<AxisLabelModel>(this.labels);
            this.labels.Clear();
            if (!this.showLabels)
            {
                return;
            }
            IList<KeyValuePair<double, object>> labelValues = this.GetLabelValues();
            for (int i = 0; i < labelValues.Count; i += this.labelInterval)
            {
                // Label models are reused where they can be, so the UI keeps the elements it made for them.
                AxisLabelModel label = this.labels.Count < oldLabels.Count ? oldLabels[this.labels.Count] : new AxisLabelModel();
                label.normalizedPosition = labelValues[i].Key;
                label.Content = this.FormatLabelContent(labelValues[i].Value);
                label.parent = this;
                label.chartArea = this.chartArea;
                this.labels.Add(label);
            }
        }

        /// <summary>The thickness this axis needs across its length: ticks, labels and title.</summary>
        internal double MeasureThickness()
        {
            double labelThickness = 0;
            foreach (AxisLabelModel label in this.labels)
            {
                label.desiredSize = label.MeasureContent(label, label.Content);
                double thickness = this.IsVertical ? label.desiredSize.Width : label.desiredSize.Height;
                labelThickness = Math.Max(labelThickness, thickness);
            }
            double titleThickness = 0;
            if (this.title.Content != null && !string.IsNullOrEmpty(this.title.Content.ToString()))
            {
                this.title.desiredSize = this.title.MeasureContent(this.title, this.title.Content);
                titleThickness = (this.IsVertical ? this.title.desiredSize.Width : this.title.desiredSize.Height) + LabelMargin;
            }
            return this.majorTickLength + (labelThickness > 0 ? labelThickness + LabelMargin : 0) + titleThickness;
        }

        /// <summary>Places the ticks, labels and title along the given slot; the slot touches the plot area on its inner side. In a zoomed cartesian plot the ticks and labels spread over the zoomed length, as the series do (the pan is added when they are drawn).</summary>
        internal override RadRect ArrangeOverride(RadRect rect)
        {
            IChartView view = this.chartArea is CartesianChartAreaModel ? this.chartArea.view : null;
            double width = rect.Width * (view != null ? view.ZoomWidth : 1);
            double height = rect.Height * (view != null ? view.ZoomHeight : 1);
            foreach (AxisTickModel tick in this.ticks)
            {
                RadRect tickRect;
                if (!this.IsVertical)
                {
                    double x = rect.X + tick.normalizedValue * width;
                    double y = this.verticalLocation == AxisVerticalLocation.Bottom ? rect.Y : rect.Bottom - this.majorTickLength;
                    tickRect = new RadRect(x, y, this.TickThickness, this.majorTickLength);
                }
                else
                {
                    double y = rect.Y + (1 - tick.normalizedValue) * height;
                    double x = this.horizontalLocation == AxisHorizontalLocation.Left ? rect.Right - this.majorTickLength : rect.X;
                    tickRect = new RadRect(x, y, this.majorTickLength, this.TickThickness);
                }
                tick.layoutSlot = tickRect;
            }

            foreach (AxisLabelModel label in this.labels)
            {
                RadSize size = label.desiredSize;
                double x, y;
                if (!this.IsVertical)
                {
                    x = rect.X + label.normalizedPosition * width - size.Width / 2;
                    y = this.verticalLocation == AxisVerticalLocation.Bottom
                        ? rect.Y + this.majorTickLength + LabelMargin
                        : rect.Bottom - this.majorTickLength - LabelMargin - size.Height;
                }
                else
                {
                    y = rect.Y + (1 - label.normalizedPosition) * height - size.Height / 2;
                    x = this.horizontalLocation == AxisHorizontalLocation.Left
                        ? rect.Right - this.majorTickLength - LabelMargin - size.Width
                        : rect.X + this.majorTickLength + LabelMargin;
                }
                label.layoutSlot = new RadRect(x, y, size.Width, size.Height);
            }

            RadSize titleSize = this.title.desiredSize;
            if (!this.IsVertical)
            {
                double ty = this.verticalLocation == AxisVerticalLocation.Bottom ? rect.Bottom - titleSize.Height : rect.Y;
                this.title.layoutSlot = new RadRect(rect.X + (rect.Width - titleSize.Width) / 2, ty, titleSize.Width, titleSize.Height);
            }
            else
            {
                double tx = this.horizontalLocation == AxisHorizontalLocation.Left ? rect.X : rect.Right - titleSize.Width;
                this.title.layoutSlot = new RadRect(tx, rect.Y + (rect.Height - titleSize.Height) / 2, titleSize.Width, titleSize.Height);
            }
            return rect;
        }
    }
}
