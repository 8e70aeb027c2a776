// Part of the stand-in for the UI library's diagram: a link of a graph source between two of its items.
namespace Telerik.Windows.Diagrams.Core
{
    public interface ILink
    {
        object Source { get; set; }

        object Target { get; set; }
    }
}
