using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    using System.Drawing;

    /// <summary>
    /// Represents a base class that contains common properties and methods for all annotation visual elements.
    /// </summary>
    public abstract class ChartAnnotation : UIChartElement
	{
        /// <summary>
        /// Identifies the <see cref="ClipToPlotArea"/> property.
        /// </summary>
        public static readonly RadProperty ClipToPlotAreaProperty = RadProperty.Register(
            "ClipToPlotArea", typeof(bool), typeof(ChartAnnotation), new RadPropertyMetadata(true));

        /// <summary>
        /// Identifies the <see cref="DrawMode"/> property.
        /// </summary>
        public static readonly RadProperty DrawModeProperty = RadProperty.Register(
            "DrawMode", typeof(AnnotationDrawMode), typeof(ChartAnnotation), new RadPropertyMetadata(AnnotationDrawMode.AboveSeries));

        /// <summary>
        /// Identifies the <see cref="PositonOffset"/> property.
        /// </summary>
        public static readonly RadProperty PositionOffsetProperty = RadProperty.Register(
            "PostionOffset", typeof(SizeF), typeof(ChartAnnotation),
            new RadPropertyMetadata(SizeF.Empty)
        );

        /// <summary>
        /// Each subclass supplies the model that gets added to and removed from the plot area's
        /// annotation collection; it must stay the same instance across attach and detach so that
        /// Remove finds what Add inserted.
        /// </summary>
        internal abstract ChartAnnotationModel Model{ get; }

        /// <summary>
        /// Gets or sets a value indicating whether to clip the annotation relative to the left and right axes or to the chart display area..
        /// </summary>
        public bool ClipToPlotArea
        {
            get
            {
                return (bool)this.GetValue(ClipToPlotAreaProperty);
            }
            set
            {
                this.SetValue(ClipToPlotAreaProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that describes where the annotation will render.
        /// </summary>
        public AnnotationDrawMode DrawMode
        {
            get
            {
                return (AnnotationDrawMode)this.GetValue(DrawModeProperty);
            }
            set
            {
                this.SetValue(DrawModeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that offsets the position of this annotation.
        /// </summary>
        public SizeF PositonOffset
        {
            get
            {
                return (SizeF)this.GetValue(PositionOffsetProperty);
            }
            set
            {
                this.SetValue(PositionOffsetProperty, value);
            }
        }

        /// <summary>
        /// Gets the inner <see cref="ChartElement"/> of this visual element.
        /// </summary>
        internal override ChartElement Element
        {
            get
            {
                return this.Model;
            }
        }

        /// <summary>
        /// These overrides change only the default values. A value set explicitly on the element or
        /// by a theme still takes precedence.
        /// </summary>
        public ChartAnnotation()
        {
            // The alpha of 51 makes the default fill semi-transparent, so series drawn beneath the
            // annotation remain visible.
            this.SetDefaultValueOverride(ChartAnnotation.BackColorProperty, Color.FromArgb(51, 102, 102, 102));
            this.SetDefaultValueOverride(ChartAnnotation.ForeColorProperty, Color.FromArgb(51, 51, 51));
            this.SetDefaultValueOverride(ChartAnnotation.BorderWidthProperty, 2f);
            this.SetDefaultValueOverride(ChartAnnotation.BorderDashStyleProperty, System.Drawing.Drawing2D.DashStyle.Dash);
            this.SetDefaultValueOverride(ChartAnnotation.BorderColorProperty, Color.FromArgb(133, 133, 133));
        }

        /// <summary>
        /// Annotations can only live inside a ChartArea, so any other parent is rejected before the
        /// base class records the attachment.
        /// </summary>
        protected override void OnAttached(UIChartElement parent)
        {
            if (!(parent is ChartArea))
            {
                throw new System.ArgumentException("Only ChartArea parent is valid");
            }
            base.OnAttached(parent);

            ChartArea chartArea = (ChartArea)parent;

            // The model is registered only when a view exists, and the Contains check keeps
            // repeated attaches from adding the same model twice.
            if (null != this.View && !chartArea.AreaModel.PlotArea.Annotations.Contains(this.Model))
            {
                chartArea.AreaModel.PlotArea.Annotations.Add(this.Model);
            }
        }

        /// <summary>
        /// Removes the annotation from the plot area.
        /// </summary>
        protected override void OnDettached()
        {
            // The parent is read before the base detach runs, while it is still set, so the model
            // can be taken out of the same plot area it was added to.
            ChartArea chartArea = this.Parent as ChartArea;
            if (null != chartArea)
            {
                chartArea.AreaModel.PlotArea.Annotations.Remove(this.Model);
            }

            base.OnDettached();
        }
    }
}
