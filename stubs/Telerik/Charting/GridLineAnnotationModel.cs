// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A line at one value of one axis.</summary>
    public abstract class GridLineAnnotationModel : SingleAxisAnnotationModel
    {
        internal static readonly int ValuePropertyKey = PropertyKeys.Register(typeof(GridLineAnnotationModel), "Value", ChartAreaInvalidateFlags.InvalidateAnnotations);
        internal AxisPlotInfo plotInfo;

        public object Value
        {
            get { return this.GetValue(ValuePropertyKey); }
            set { this.SetValue(ValuePropertyKey, value); }
        }

        public override bool IsUpdated
        {
            get { return this.plotInfo != null; }
        }

        internal override void ResetState()
        {
            this.plotInfo = null;
        }

        protected override void UpdateCore()
        {
            AxisModel axis = this.Axis;
            this.plotInfo = axis != null && this.Value != null ? axis.CreatePlotInfo(null, this.Value) as AxisPlotInfo : null;
        }
    }
}
