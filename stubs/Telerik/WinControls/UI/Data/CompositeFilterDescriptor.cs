// Part of the stand-in for the UI library: a group of filter conditions joined by one logical operator.
namespace Telerik.WinControls.UI.Data
{
    public class CompositeFilterDescriptor : FilterDescriptor
    {
        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();

        public FilterLogicalOperator LogicalOperator
        {
            get { return FilterDescriptors.LogicalOperator; }
            set { FilterDescriptors.LogicalOperator = value; }
        }

        /// <summary>The group's conditions joined, in brackets when there is more than one.</summary>
        public override string Expression
        {
            get
            {
                string inner = FilterDescriptors.Expression;
                return FilterDescriptors.Count > 1 ? "(" + inner + ")" : inner;
            }
        }
    }
}
