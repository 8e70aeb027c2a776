// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>A cartesian series drawn as points (line and scatter series): where its labels stand round the points.</summary>
    public abstract class CartesianPointSeries : CartesianSeries
    {
        protected CartesianPointSeries()
        {
        }

        protected CartesianPointSeries(string valueMember)
            : base(valueMember)
        {
        }

        protected CartesianPointSeries(string valueMember, string categoryMember)
            : base(valueMember, categoryMember)
        {
        }

        /// <summary>The direction (degrees) of a label from its point.</summary>
        public double LabelAngle { get; set; } = 90;

        /// <summary>The distance of a label from its point.</summary>
        public double LabelDistanceToPoint { get; set; } = 8;
    }
}
