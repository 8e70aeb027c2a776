// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>An angle axis of numbers: 0 to 360 degrees round the circle.</summary>
    public class NumericRadialAxisModel : NumericalAxisModel, IRadialAxis
    {
        public NumericRadialAxisModel()
        {
            this.type = AxisType.Second;
            this.Minimum = 0;
            this.Maximum = 360;
            this.MajorStep = 30;
        }

        public bool IsLargeArc
        {
            get { return true; }
        }

        internal override IList<KeyValuePair<double, object>> GetTickValues()
        {
            IList<KeyValuePair<double, object>> values = base.GetTickValues();
            // 360 falls on 0: the last tick is dropped.
            if (values.Count > 1)
            {
                values.RemoveAt(values.Count - 1);
            }
            return values;
        }
    }
}
