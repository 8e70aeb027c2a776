// Part of the stand-in for the UI library: the tab strip of document windows.
namespace Telerik.WinControls.UI.Docking
{
    public class DocumentTabStrip : DockTabStrip
    {
        public DocumentTabStrip(RadDock dockManager) : base(dockManager) { }

        /// <summary>The split panel the strip is laid out in.</summary>
        public SplitPanel SplitContainer => Parent as SplitPanel;
    }
}
