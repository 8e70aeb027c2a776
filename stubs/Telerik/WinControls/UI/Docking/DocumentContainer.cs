// Part of the stand-in for the UI library: the area of a dock that holds the documents.
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public class DocumentContainer : SplitPanel
    {
        public DocumentContainer(RadDock dockManager)
        {
            DockManager = dockManager;
            TabStrip = new DocumentTabStrip(dockManager) { Dock = DockStyle.Fill };
            Controls.Add(TabStrip);
        }

        public RadDock DockManager { get; }

        /// <summary>The strip the documents are tabbed in.</summary>
        public DocumentTabStrip TabStrip { get; }
    }
}
