// Part of the stand-in for the UI library: how a filter descriptor compares a property with its value.
namespace Telerik.WinControls.UI.Data
{
    public enum FilterOperator
    {
        None,
        IsEqualTo,
        IsNotEqualTo,
        IsLessThan,
        IsLessThanOrEqualTo,
        IsGreaterThan,
        IsGreaterThanOrEqualTo,
        StartsWith,
        EndsWith,
        Contains,
        NotContains,
        IsNull,
        IsNotNull
    }
}
