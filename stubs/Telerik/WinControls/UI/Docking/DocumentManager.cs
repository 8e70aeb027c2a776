// Part of the stand-in for the UI library: the documents of a dock and which one is active.
using System.Collections.Generic;
using System.Linq;

namespace Telerik.WinControls.UI.Docking
{
    public class DocumentManager
    {
        private readonly RadDock dockManager;

        public DocumentManager(RadDock dockManager)
        {
            this.dockManager = dockManager;
        }

        /// <summary>The documents, strip by strip in the order of their tabs.</summary>
        public List<DocumentWindow> DocumentArray => dockManager.GetChildControls<DocumentTabStrip>(true).SelectMany(s => s.Windows.OfType<DocumentWindow>()).ToList();

        /// <summary>The document last made active.</summary>
        public DocumentWindow ActiveDocument { get; set; }

        /// <summary>Activates the document after the active one (the first after the last).</summary>
        public void ActivateNextDocument()
        {
            var documents = DocumentArray;
            if (documents.Count == 0) return;
            var next = documents[(documents.IndexOf(ActiveDocument) + 1) % documents.Count];
            next.DockTabStrip.ActiveWindow = next;
            ActiveDocument = next;
        }
    }
}
