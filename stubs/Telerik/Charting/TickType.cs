// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Major or minor tick.</summary>
    public enum TickType
    {
        Major,
        Minor,
    }
}
