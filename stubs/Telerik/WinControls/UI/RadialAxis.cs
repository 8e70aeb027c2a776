// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>The angle axis of a polar area, of numbers from 0 to 360.</summary>
    public class RadialAxis : Axis
    {
        public RadialAxis()
        {
            this.AxisType = AxisType.Second;
        }

        internal override AxisModel CreateModel()
        {
            return new NumericRadialAxisModel();
        }

        public double MajorStep
        {
            get { return ((NumericalAxisModel)this.Model).MajorStep; }
            set { ((NumericalAxisModel)this.Model).MajorStep = value; }
        }
    }
}
