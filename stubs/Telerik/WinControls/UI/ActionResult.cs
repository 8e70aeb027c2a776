// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>What a chart controller did with an input: nothing, or a view to draw.</summary>
    public abstract class ActionResult
    {
        /// <summary>Whether the chart should be drawn again.</summary>
        public bool ShouldInvalidate { get; set; }

        /// <summary>Whether the host element should be drawn again too.</summary>
        public bool IsDirtyHost { get; set; }
    }
}
