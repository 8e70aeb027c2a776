// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A label of an axis: its content and its place along the axis (0 to 1).</summary>
    public class AxisLabelModel : ChartNode
    {
        internal double normalizedPosition;
        private object content;

        public AxisLabelModel()
        {
        }

        public AxisLabelModel(double normalizedPosition, object content)
        {
            this.normalizedPosition = normalizedPosition;
            this.content = content;
        }

        public object Content
        {
            get { return this.content; }
            set { this.content = value; }
        }

        /// <summary>The element that shows this label.</summary>
        public Telerik.WinControls.UI.AxisLabelElement Element { get; set; }

        public double NormalizedPosition
        {
            get { return this.normalizedPosition; }
        }
    }
}
