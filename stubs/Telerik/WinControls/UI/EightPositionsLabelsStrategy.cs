// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Puts each point label in the first of eight places round its point that is free of other labels.</summary>
    public class EightPositionsLabelsStrategy : FourPositionsLabelsStrategy
    {
        protected override double[] Angles
        {
            get { return new double[] { 270, 315, 0, 45, 90, 135, 180, 225 }; }
        }
    }
}
