// Part of the stand-in for the UI library: which guide and which of its positions the mouse is over.
namespace Telerik.WinControls.UI.Docking
{
    public struct DockingGuideHitTest
    {
        public static readonly DockingGuideHitTest Empty = new DockingGuideHitTest();

        public DockingGuideHitTest(DockingGuidesPosition guidePosition, DockPosition dockPosition, bool? dockAsDocument)
        {
            GuidePosition = guidePosition;
            DockPosition = dockPosition;
            DockAsDocument = dockAsDocument;
        }

        public DockingGuidesPosition GuidePosition { get; }

        /// <summary>The position hit; null when no guide is hit.</summary>
        public DockPosition? DockPosition { get; }

        /// <summary>Whether the position docks beside documents as a document.</summary>
        public bool? DockAsDocument { get; }

        public bool IsEmpty() => DockPosition == null;

        public static bool operator ==(DockingGuideHitTest a, DockingGuideHitTest b) =>
            a.GuidePosition == b.GuidePosition && a.DockPosition == b.DockPosition && a.DockAsDocument == b.DockAsDocument;

        public static bool operator !=(DockingGuideHitTest a, DockingGuideHitTest b) => !(a == b);

        public override bool Equals(object obj) => obj is DockingGuideHitTest && this == (DockingGuideHitTest)obj;

        public override int GetHashCode() => ((int)GuidePosition * 31 + (DockPosition.HasValue ? (int)DockPosition.Value + 1 : 0)) * 3 + (DockAsDocument == true ? 1 : 0);
    }
}
