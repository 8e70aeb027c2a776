// Part of the stand-in for the UI library: the filter conditions of a group and the expression they make together.
using System.Linq;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI.Data
{
    public class FilterDescriptorCollection : ObservableCollection<FilterDescriptor>
    {
        public FilterLogicalOperator LogicalOperator { get; set; }

        /// <summary>The conditions that say something, joined by AND or OR.</summary>
        public string Expression
        {
            get
            {
                string joint = LogicalOperator == FilterLogicalOperator.And ? " AND " : " OR ";
                return string.Join(joint, this.Select(d => d.Expression).Where(e => e.Length > 0));
            }
        }
    }
}
