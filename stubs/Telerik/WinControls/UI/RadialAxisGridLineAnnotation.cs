// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A ray of a polar area at one value of the radial axis.</summary>
    public class RadialAxisGridLineAnnotation : PolarChartAnnotation
    {
        private readonly RadialGridLineAnnotationModel model = new RadialGridLineAnnotationModel();

        public RadialAxisGridLineAnnotation()
        {
        }

        public RadialAxisGridLineAnnotation(object value)
        {
            this.Value = value;
        }

        internal override ChartAnnotationModel Model
        {
            get { return this.model; }
        }

        public object Value
        {
            get { return this.model.Value; }
            set { this.model.Value = value; }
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
