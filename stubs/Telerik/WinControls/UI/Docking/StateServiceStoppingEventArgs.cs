// Part of the stand-in for the UI library: a dock service about to stop (with or without committing); a handler may cancel.
using System.ComponentModel;

namespace Telerik.WinControls.UI.Docking
{
    public class StateServiceStoppingEventArgs : CancelEventArgs
    {
        public StateServiceStoppingEventArgs(bool commit)
        {
            Commit = commit;
        }

        public bool Commit { get; }
    }
}
