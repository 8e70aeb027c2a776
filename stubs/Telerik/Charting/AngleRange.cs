// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The arc a pie covers: where it starts and how far it goes, in degrees.</summary>
    public struct AngleRange
    {
        public static readonly AngleRange Default = new AngleRange(0, 360);
        private double startAngle;
        private double sweepAngle;

        public AngleRange(double startAngle, double sweepAngle)
        {
            this.startAngle = startAngle;
            this.sweepAngle = sweepAngle;
        }

        public double StartAngle
        {
            get { return this.startAngle; }
            set { this.startAngle = value; }
        }

        public double SweepAngle
        {
            get { return this.sweepAngle; }
            set { this.sweepAngle = value; }
        }

        public SweepDirection SweepDirection
        {
            get { return this.sweepAngle < 0 ? SweepDirection.Counterclockwise : SweepDirection.Clockwise; }
        }
    }
}
