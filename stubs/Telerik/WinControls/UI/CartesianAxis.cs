// Part of the stand-in for the UI library's chart engine.
using System.Drawing;
using Telerik.Charting;

namespace Telerik.WinControls.UI
{
    /// <summary>An axis of a cartesian area, on one of its sides.</summary>
    public abstract class CartesianAxis : LineAxis
    {
        public AxisHorizontalLocation HorizontalLocation
        {
            get { return this.Model.HorizontalLocation; }
            set { this.Model.HorizontalLocation = value; }
        }

        public AxisVerticalLocation VerticalLocation
        {
            get { return this.Model.VerticalLocation; }
            set { this.Model.VerticalLocation = value; }
        }

        public bool ClipLabels { get; set; }

        /// <summary>An axis whose value this axis starts at (none: the plot's edge).</summary>
        public Axis StartPositionAxis { get; set; }

        public object StartPositionValue { get; set; }

        public double ScaleBreakSize { get; set; } = 5;

        public ScaleBreakStyle ScaleBreakStyle { get; set; } = ScaleBreakStyle.Ragged;

        public Color ScaleBreakBackColor { get; set; } = Color.White;

        public Color ScaleBreakBorderColor { get; set; } = Color.Gray;
    }
}
