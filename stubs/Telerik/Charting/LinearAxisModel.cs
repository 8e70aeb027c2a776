// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>A numerical axis with evenly spaced values.</summary>
    public class LinearAxisModel : NumericalAxisModel
    {
        /// <summary>A value the ticks fall on (rounded down to a whole step from it); none starts them at the minimum.</summary>
        public decimal? TickOrigin { get; set; }

        internal override IList<KeyValuePair<double, object>> GetTickValues()
        {
            if (!this.TickOrigin.HasValue)
            {
                return base.GetTickValues();
            }
            List<KeyValuePair<double, object>> values = new List<KeyValuePair<double, object>>();
            double origin = (double)this.TickOrigin.Value;
            double step = this.majorStep;
            double first = origin + Math.Ceiling((this.actualRange.minimum - origin) / step - 1e-9) * step;
            for (double value = first; value <= this.actualRange.maximum + 1e-9 && values.Count < 1000; value += step)
            {
                values.Add(new KeyValuePair<double, object>(this.TransformValue(value), Math.Round(value, 10)));
            }
            return values;
        }
    }
}
