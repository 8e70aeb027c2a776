// Part of the stand-in for the UI library (used by its chart).
namespace Telerik.WinControls
{
    /// <summary>A press-and-tap gesture.</summary>
    public class PressAndTapGestureEventArgs : GestureEventArgs
    {
        public System.Drawing.Size Delta { get; set; }
    }
}
