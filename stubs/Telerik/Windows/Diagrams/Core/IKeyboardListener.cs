// Part of the stand-in for the UI library's diagram: a tool that is given the key presses.
namespace Telerik.Windows.Diagrams.Core
{
    public interface IKeyboardListener
    {
        bool KeyDown(KeyArgs key);

        bool KeyUp(KeyArgs key);
    }
}
