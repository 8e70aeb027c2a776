// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A ring of a polar area between two values of the polar axis.</summary>
    public class PolarAxisPlotBandAnnotation : PolarChartAnnotation
    {
        private readonly PolarPlotBandAnnotationModel model = new PolarPlotBandAnnotationModel();

        public PolarAxisPlotBandAnnotation()
        {
        }

        public PolarAxisPlotBandAnnotation(object from, object to)
        {
            this.From = from;
            this.To = to;
        }

        internal override ChartAnnotationModel Model
        {
            get { return this.model; }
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

        internal override void ChartAxisChanged(Axis oldAxis, Axis newAxis)
        {
            base.ChartAxisChanged(oldAxis, newAxis);
            if (newAxis is PolarAxis)
            {
                this.model.Axis = newAxis.Model;
            }
        }
    }
}
