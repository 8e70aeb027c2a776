// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A tick of an axis: its value, its place (0 to 1) and its rectangle.</summary>
    public class AxisTickModel : ChartNode
    {
        internal double value;
        internal double normalizedValue;
        internal TickPosition position = TickPosition.Inner;
        internal TickType type = TickType.Major;
        internal AxisTickModel previous;
        internal AxisTickModel next;
        internal bool scaleBreakTick;
        internal int virtualIndex;

        public double Value
        {
            get { return this.value; }
        }

        public double NormalizedValue
        {
            get { return this.normalizedValue; }
        }

        public TickPosition Position
        {
            get { return this.position; }
        }

        public TickType Type
        {
            get { return this.type; }
        }

        public AxisTickModel Next
        {
            get { return this.next; }
        }

        public AxisTickModel Previous
        {
            get { return this.previous; }
        }
    }
}
