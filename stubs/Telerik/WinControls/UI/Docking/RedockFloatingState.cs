// Part of the stand-in for the UI library: where a window floated last.
namespace Telerik.WinControls.UI.Docking
{
    public class RedockFloatingState
    {
        public RedockFloatingState(FloatingWindow floatingWindow)
        {
            FloatingWindow = floatingWindow;
        }

        public FloatingWindow FloatingWindow { get; }
    }
}
