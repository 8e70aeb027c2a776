// Part of the stand-in for the UI library's diagram: the state of the item container generator.

namespace Telerik.Windows.Diagrams.Core
{
    public enum GeneratorStatus
    {
        NotStarted,
        GeneratingContainers,
        ContainersGenerated,
        Error
    }
}
