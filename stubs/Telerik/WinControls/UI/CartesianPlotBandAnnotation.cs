// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A band across a cartesian plot between two values of one axis, with a label.</summary>
    public class CartesianPlotBandAnnotation : CartesianChartAnnotation
    {
        private readonly CartesianPlotBandAnnotationModel model = new CartesianPlotBandAnnotationModel();
        private CartesianAxis axis;

        public CartesianPlotBandAnnotation()
        {
        }

        public CartesianPlotBandAnnotation(CartesianAxis axis, object from, object to)
        {
            this.Axis = axis;
            this.From = from;
            this.To = to;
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

        public object From
        {
            get { return this.model.From; }
            set { this.model.From = value; }
        }

        public object To
        {
            get { return this.model.To; }
            set { this.model.To = value; }
        }

        public string Label { get; set; }
    }
}
