// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>An annotation in the layout tree: it works out its places from the axes, then its rectangle.</summary>
    public abstract class ChartAnnotationModel : ChartElement
    {
        public virtual bool IsUpdated
        {
            get { return true; }
        }

        internal virtual void ResetState()
        {
        }

        /// <summary>The place of a value on an axis; false when there is no axis or value, or the value is off the axis.</summary>
        internal static bool TryCreatePlotInfo(AxisModel axis, object value, out AxisPlotInfo plotInfo)
        {
            plotInfo = axis != null && value != null ? axis.CreatePlotInfo(null, value) as AxisPlotInfo : null;
            return plotInfo != null;
        }

        internal void Update()
        {
            this.UpdateCore();
        }

        protected virtual void UpdateCore()
        {
        }

        protected virtual RadRect ArrangeCore(RadRect rect)
        {
            return rect;
        }

        internal override RadRect ArrangeOverride(RadRect rect)
        {
            this.ResetState();
            this.UpdateCore();
            if (!this.IsUpdated)
            {
                return RadRect.Empty;
            }
            return this.ArrangeCore(rect);
        }
    }
}
