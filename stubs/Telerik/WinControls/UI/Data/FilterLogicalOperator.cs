// Part of the stand-in for the UI library: how the conditions of a filter group combine.
namespace Telerik.WinControls.UI.Data
{
    public enum FilterLogicalOperator
    {
        And,
        Or
    }
}
