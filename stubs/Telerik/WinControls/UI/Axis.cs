// Part of the stand-in for the UI library's chart engine.
using System;
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>An axis of an area: its model, labels (made on demand), title and look.</summary>
    public abstract class Axis : UIChartElement
    {
        public static readonly RadProperty ShowLabelsProperty = RadProperty.Register("ShowLabels", typeof(bool), typeof(Axis), new RadPropertyMetadata(true));
        public static readonly RadProperty LabelRotationAngleProperty = RadProperty.Register("LabelRotationAngle", typeof(double), typeof(Axis), new RadPropertyMetadata(0d));
        public static readonly RadProperty TickLengthProperty = RadProperty.Register("TickLength", typeof(float), typeof(Axis), new RadPropertyMetadata(5f));
        public static readonly RadProperty TickWidthProperty = RadProperty.Register("TickWidth", typeof(float), typeof(Axis), new RadPropertyMetadata(1f));
        private readonly AxisModel model;
        private readonly AxisTitleElement titleElement;

        public event ChartAxisLabelFormattingEventHandler LabelFormatting;

        protected Axis()
        {
            this.model = this.CreateModel();
            this.model.presenter = this;
            this.titleElement = new AxisTitleElement(this);
            this.Children = new AxisLabelElementCollection(this);
        }

        internal abstract AxisModel CreateModel();

        public AxisModel Model
        {
            get { return this.model; }
        }

        internal override ChartElement Element
        {
            get { return this.model; }
        }

        public AxisType AxisType
        {
            get { return this.model.Type; }
            set { this.model.Type = value; }
        }

        public AxisTitleElement TitleElement
        {
            get { return this.titleElement; }
        }

        public string Title
        {
            get { return this.titleElement.Text; }
            set
            {
                this.titleElement.Text = value;
                this.model.Title.Content = value;
                this.Refresh();
            }
        }

        public bool ShowLabels
        {
            get { return (bool)this.GetValue(ShowLabelsProperty); }
            set
            {
                this.SetValue(ShowLabelsProperty, value);
                this.model.ShowLabels = value;
            }
        }

        public double LabelRotationAngle
        {
            get { return (double)this.GetValue(LabelRotationAngleProperty); }
            set { this.SetValue(LabelRotationAngleProperty, value); }
        }

        /// <summary>The composite format of the labels, e.g. "{0:N0}".</summary>
        public string LabelFormat
        {
            get { return this.model.LabelFormat; }
            set { this.model.LabelFormat = value; }
        }

        public int LabelInterval
        {
            get { return this.model.LabelInterval; }
            set { this.model.LabelInterval = value; }
        }

        public AxisLabelFitMode LabelFitMode
        {
            get { return this.model.LabelFitMode; }
            set { this.model.LabelFitMode = value; }
        }

        public AxisLastLabelVisibility LastLabelVisibility
        {
            get { return this.model.LastLabelVisibility; }
            set { this.model.LastLabelVisibility = value; }
        }

        public float TickLength
        {
            get { return (float)this.GetValue(TickLengthProperty); }
            set
            {
                this.SetValue(TickLengthProperty, value);
                this.model.MajorTickLength = value;
            }
        }

        public float TickWidth
        {
            get { return (float)this.GetValue(TickWidthProperty); }
            set
            {
                this.SetValue(TickWidthProperty, value);
                this.model.TickThickness = value;
            }
        }

        public bool IsInverse
        {
            get { return this.model.isInverse; }
            set { this.model.isInverse = value; }
        }

        public virtual bool HasScaleBreaks
        {
            get { return this.model.HasScaleBreaks; }
        }

        protected internal virtual AxisLabelElement CreateLabelElement(AxisLabelModel labelModel)
        {
            return new AxisLabelElement();
        }

        protected virtual string GetLabelCacheKey(AxisLabelModel label)
        {
            return Convert.ToString(label.Content);
        }

        /// <summary>Where a value falls along the axis, in the host's coordinates.</summary>
        public virtual double GetLocationOfValue(object value)
        {
            AxisPlotInfo info = this.model.CreatePlotInfo(null, value) as AxisPlotInfo;
            if (info == null)
            {
                return 0;
            }
            return this.model.IsVertical ? info.CenterY(this.model.LayoutSlot) : info.CenterX(this.model.LayoutSlot);
        }

        internal void OnLabelFormatting(ChartAxisLabelFormattingEventArgs e)
        {
            if (this.LabelFormatting != null)
            {
                this.LabelFormatting(this, e);
            }
        }

        /// <summary>Labels and the title are measured with the axis font.</summary>
        protected override RadSize MeasureContentOverride(ChartNode owner, object content)
        {
            Font font = this.Font;
            if (owner is AxisTitleModel)
            {
                font = this.titleElement.Font ?? font;
            }
            SizeF size = RadGdiGraphicsMeasure.MeasureString(Convert.ToString(content), font);
            return new RadSize(Math.Ceiling(size.Width), Math.Ceiling(size.Height));
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == FontProperty)
            {
                this.Refresh();
            }
        }
    }
}
