// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A named gap in a numerical axis from one value to another.</summary>
    public class AxisScaleBreak
    {
        public AxisScaleBreak()
        {
        }

        public AxisScaleBreak(string name, double from, double to)
        {
            this.Name = name;
            this.From = from;
            this.To = to;
        }

        public string Name { get; set; }
        public double From { get; set; }
        public double To { get; set; }
    }
}
