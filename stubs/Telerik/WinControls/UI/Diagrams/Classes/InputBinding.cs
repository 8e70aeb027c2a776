// Part of the stand-in for the UI library's diagram: the base of a binding of input to a command.
namespace Telerik.WinControls.UI.Diagrams.Classes
{
    public abstract class InputBinding
    {
    }
}
