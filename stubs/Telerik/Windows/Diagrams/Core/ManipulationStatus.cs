// Part of the stand-in for the UI library's diagram: the stages of a connection manipulation.

namespace Telerik.Windows.Diagrams.Core
{
    public enum ManipulationStatus
    {
        Free,
        Attaching,
        Attached,
        Detaching,
        Detached,
        Blocked,
        Move,
        Snap,
        ConnectionStart,
        ConnectionEnd
    }
}
