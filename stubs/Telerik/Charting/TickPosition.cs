// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>Whether a tick is the first, the last or one between.</summary>
    public enum TickPosition
    {
        First,
        Inner,
        Last,
    }
}
