// Part of the stand-in for the UI library's diagram: the base of the render transforms.
namespace Telerik.WinControls.UI.Diagrams
{
    public abstract class Transform
    {
        public abstract Matrix Value { get; }
    }
}
