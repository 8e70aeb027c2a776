// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>A numerical axis on which each step multiplies the value by the logarithm base.</summary>
    public class LogarithmicAxisModel : NumericalAxisModel
    {
        private double logarithmBase = 10;
        private double exponentStep = 1;

        public double LogarithmBase
        {
            get { return this.logarithmBase; }
            set { this.logarithmBase = value > 1 ? value : 10; this.Invalidate(); }
        }

        public double ExponentStep
        {
            get { return this.exponentStep; }
            set { this.exponentStep = value > 0 ? value : 1; this.Invalidate(); }
        }

        internal override void UpdateActualRange(double min, double max)
        {
            double minExp = Math.Floor(Math.Log(min > 0 ? min : 1, this.logarithmBase) / this.exponentStep) * this.exponentStep;
            double maxExp = Math.Ceiling(Math.Log(max > 0 ? max : 1, this.logarithmBase) / this.exponentStep) * this.exponentStep;
            if (!double.IsInfinity(this.Minimum) && this.Minimum > 0)
            {
                minExp = Math.Log(this.Minimum, this.logarithmBase);
            }
            if (!double.IsInfinity(this.Maximum) && this.Maximum > 0)
            {
                maxExp = Math.Log(this.Maximum, this.logarithmBase);
            }
            if (maxExp <= minExp)
            {
                maxExp = minExp + this.exponentStep;
            }
            this.majorStep = this.exponentStep;
            this.actualRange = new ValueRange<double>(Math.Pow(this.logarithmBase, minExp), Math.Pow(this.logarithmBase, maxExp));
        }

        public override double TransformValue(double value)
        {
            double minExp = Math.Log(this.actualRange.minimum, this.logarithmBase);
            double maxExp = Math.Log(this.actualRange.maximum, this.logarithmBase);
            if (value <= 0 || maxExp <= minExp)
            {
                return 0;
            }
            return (Math.Log(value, this.logarithmBase) - minExp) / (maxExp - minExp);
        }

        public override double ReverseTransformValue(double normalized)
        {
            double minExp = Math.Log(this.actualRange.minimum, this.logarithmBase);
            double maxExp = Math.Log(this.actualRange.maximum, this.logarithmBase);
            return Math.Pow(this.logarithmBase, minExp + normalized * (maxExp - minExp));
        }

        internal override IList<KeyValuePair<double, object>> GetTickValues()
        {
            List<KeyValuePair<double, object>> values = new List<KeyValuePair<double, object>>();
            double minExp = Math.Log(this.actualRange.minimum, this.logarithmBase);
            double maxExp = Math.Log(this.actualRange.maximum, this.logarithmBase);
            for (double exp = minExp; exp <= maxExp + 1e-9 && values.Count < 1000; exp += this.exponentStep)
            {
                double value = Math.Pow(this.logarithmBase, exp);
                values.Add(new KeyValuePair<double, object>(this.TransformValue(value), Math.Round(value, 10)));
            }
            return values;
        }
    }
}
