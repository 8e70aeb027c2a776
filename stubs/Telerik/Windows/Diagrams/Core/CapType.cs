// Part of the stand-in for the UI library's diagram: the end marks of a connection.
namespace Telerik.Windows.Diagrams.Core
{
    public enum CapType
    {
        None,
        Arrow,
        ArrowFilled
    }
}
