// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A slice of a polar area between two values of the radial axis.</summary>
    public class RadialAxisPlotBandAnnotation : PolarChartAnnotation
    {
        private readonly RadialPlotBandAnnotationModel model = new RadialPlotBandAnnotationModel();

        public RadialAxisPlotBandAnnotation()
        {
        }

        public RadialAxisPlotBandAnnotation(object from, object to)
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
            if (newAxis is RadialAxis)
            {
                this.model.Axis = newAxis.Model;
            }
        }
    }
}
