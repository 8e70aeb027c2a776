// Part of the stand-in for the UI library's diagram: the data of a manipulation point of a connection becoming active.
namespace Telerik.Windows.Diagrams.Core
{
    public class ManipulationPointActivatedEventArgs<T> : GenericEventArgs<T>
    {
        public ManipulationPointActivatedEventArgs(T manipulationPoint)
            : base(manipulationPoint)
        {
        }
    }
}
