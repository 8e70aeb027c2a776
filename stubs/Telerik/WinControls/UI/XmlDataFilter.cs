// Part of the stand-in for the UI library: the saved form of a data filter (its expression).
namespace Telerik.WinControls.UI
{
    public class XmlDataFilter
    {
        public XmlDataFilter() { }

        public XmlDataFilter(RadDataFilter filter)
        {
            Expression = filter.Expression;
        }

        public string Expression { get; set; }

        /// <summary>Gives the saved expression back to the filter.</summary>
        public void Deserialize(RadDataFilter filter)
        {
            filter.Expression = Expression;
        }
    }
}
