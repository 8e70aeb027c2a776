// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A cartesian axis of numbers.</summary>
    public abstract class NumericalAxis : CartesianAxis
    {
        public double Minimum
        {
            get { return ((NumericalAxisModel)this.Model).Minimum; }
            set { ((NumericalAxisModel)this.Model).Minimum = value; }
        }

        public double Maximum
        {
            get { return ((NumericalAxisModel)this.Model).Maximum; }
            set { ((NumericalAxisModel)this.Model).Maximum = value; }
        }

        public int DesiredTickCount
        {
            get { return ((NumericalAxisModel)this.Model).DesiredTickCount; }
            set { ((NumericalAxisModel)this.Model).DesiredTickCount = value; }
        }

        public NumericalAxisRangeExtendDirection RangeExtendDirection
        {
            get { return ((NumericalAxisModel)this.Model).RangeExtendDirection; }
            set { ((NumericalAxisModel)this.Model).RangeExtendDirection = value; }
        }

        public ValueRange<double> ActualRange
        {
            get { return ((NumericalAxisModel)this.Model).ActualRange; }
        }
    }
}
