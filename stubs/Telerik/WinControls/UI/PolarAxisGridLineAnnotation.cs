// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A circle of a polar area at one value of the polar axis.</summary>
    public class PolarAxisGridLineAnnotation : PolarChartAnnotation
    {
        private readonly PolarGridLineAnnotationModel model = new PolarGridLineAnnotationModel();

        public PolarAxisGridLineAnnotation()
        {
        }

        public PolarAxisGridLineAnnotation(object value)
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
            if (newAxis is PolarAxis)
            {
                this.model.Axis = newAxis.Model;
            }
        }
    }
}
