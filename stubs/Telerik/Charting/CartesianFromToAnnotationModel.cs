// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>An annotation between a horizontal from..to and a vertical from..to.</summary>
    public abstract class CartesianFromToAnnotationModel : MultipleAxesAnnotationModel
    {
        internal static readonly int HorizontalFromPropertyKey = PropertyKeys.Register(typeof(CartesianFromToAnnotationModel), "HorizontalFrom", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal static readonly int HorizontalToPropertyKey = PropertyKeys.Register(typeof(CartesianFromToAnnotationModel), "HorizontalTo", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal static readonly int VerticalFromPropertyKey = PropertyKeys.Register(typeof(CartesianFromToAnnotationModel), "VerticalFrom", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal static readonly int VerticalToPropertyKey = PropertyKeys.Register(typeof(CartesianFromToAnnotationModel), "VerticalTo", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal object horizontalFrom;
        internal object horizontalTo;
        internal object verticalFrom;
        internal object verticalTo;
        internal AxisPlotInfo horizontalFromPlot;
        internal AxisPlotInfo horizontalToPlot;
        internal AxisPlotInfo verticalFromPlot;
        internal AxisPlotInfo verticalToPlot;

        public object HorizontalFrom
        {
            get { return this.GetValue(HorizontalFromPropertyKey); }
            set { this.SetValue(HorizontalFromPropertyKey, value); }
        }

        public object HorizontalTo
        {
            get { return this.GetValue(HorizontalToPropertyKey); }
            set { this.SetValue(HorizontalToPropertyKey, value); }
        }

        public object VerticalFrom
        {
            get { return this.GetValue(VerticalFromPropertyKey); }
            set { this.SetValue(VerticalFromPropertyKey, value); }
        }

        public object VerticalTo
        {
            get { return this.GetValue(VerticalToPropertyKey); }
            set { this.SetValue(VerticalToPropertyKey, value); }
        }

        internal override void ResetState()
        {
            this.horizontalFromPlot = null;
            this.horizontalToPlot = null;
            this.verticalFromPlot = null;
            this.verticalToPlot = null;
        }

        internal override void OnPropertyChanged(RadPropertyEventArgs e)
        {
            if (e.Key == HorizontalFromPropertyKey)
            {
                this.horizontalFrom = e.NewValue;
            }
            else if (e.Key == HorizontalToPropertyKey)
            {
                this.horizontalTo = e.NewValue;
            }
            else if (e.Key == VerticalFromPropertyKey)
            {
                this.verticalFrom = e.NewValue;
            }
            else if (e.Key == VerticalToPropertyKey)
            {
                this.verticalTo = e.NewValue;
            }
            base.OnPropertyChanged(e);
        }

        protected override void UpdateCore()
        {
            this.horizontalFromPlot = this.Plot(this.firstAxis, this.horizontalFrom);
            this.horizontalToPlot = this.Plot(this.firstAxis, this.horizontalTo);
            this.verticalFromPlot = this.Plot(this.secondAxis, this.verticalFrom);
            this.verticalToPlot = this.Plot(this.secondAxis, this.verticalTo);
        }
    }
}
