// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>The rectangle of an area that its series are drawn in.</summary>
    public class ChartPlotAreaModel : ChartElement
    {
        private readonly ElementCollection<ChartAnnotationModel> annotations;

        public ChartPlotAreaModel()
        {
            this.annotations = new ElementCollection<ChartAnnotationModel>(this);
        }

        /// <summary>The annotations drawn over (or under) the plot.</summary>
        public ElementCollection<ChartAnnotationModel> Annotations
        {
            get { return this.annotations; }
        }
    }
}
