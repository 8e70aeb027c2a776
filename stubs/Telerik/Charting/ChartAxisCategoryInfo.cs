// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>One category of a categorical axis: its key and what its label shows.</summary>
    public class ChartAxisCategoryInfo
    {
        public object Key;
        public object KeySource;

        /// <summary>What the category's label shows.</summary>
        public object Category
        {
            get { return this.KeySource; }
        }
        public System.Collections.Generic.List<DataPoint> Points = new System.Collections.Generic.List<DataPoint>();
    }
}
