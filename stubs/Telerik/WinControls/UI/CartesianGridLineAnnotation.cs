// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A line across a cartesian plot at one value of one axis, with a label.</summary>
    public class CartesianGridLineAnnotation : CartesianChartAnnotation
    {
        private readonly CartesianGridLineAnnotationModel model = new CartesianGridLineAnnotationModel();
        private CartesianAxis axis;

        public CartesianGridLineAnnotation()
        {
        }

        public CartesianGridLineAnnotation(CartesianAxis axis, object value)
        {
            this.Axis = axis;
            this.Value = value;
        }

        internal override ChartAnnotationModel Model
        {
            get { return this.model; }
        }

        public CartesianAxis Axis
        {
            get { return this.axis; }
            set
            {
                this.axis = value;
                this.model.Axis = value != null ? value.Model : null;
            }
        }

        public object Value
        {
            get { return this.model.Value; }
            set { this.model.Value = value; }
        }

        public string Label { get; set; }
    }
}
