// Part of the stand-in for the UI library's chart engine.
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>A line through the values of the categories, straight or as a spline.</summary>
    public class LineSeries : LineSeriesBase
    {
        public LineSeries()
        {
        }

        public LineSeries(string valueMember)
            : base(valueMember)
        {
        }

        public LineSeries(string valueMember, string categoryMember)
            : base(valueMember, categoryMember)
        {
        }

        public bool Spline { get; set; }

        public float SplineTension { get; set; } = 0.5f;
    }
}
