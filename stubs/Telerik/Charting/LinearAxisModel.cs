// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A numerical axis with evenly spaced values.</summary>
    public class LinearAxisModel : NumericalAxisModel
    {
    }
}
