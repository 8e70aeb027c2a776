// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.Charting
{
    /// <summary>A minimum and a maximum.</summary>
    public struct ValueRange<T> where T : IComparable<T>
    {
        public T minimum;
        public T maximum;

        public ValueRange(T minimum, T maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
        }

        public T Minimum
        {
            get { return this.minimum; }
            set { this.minimum = value; }
        }

        public T Maximum
        {
            get { return this.maximum; }
            set { this.maximum = value; }
        }

        public bool IsInRangeInclusive(T value)
        {
            return value.CompareTo(this.minimum) >= 0 && value.CompareTo(this.maximum) <= 0;
        }

        public override string ToString()
        {
            return this.minimum + " - " + this.maximum;
        }
    }
}
