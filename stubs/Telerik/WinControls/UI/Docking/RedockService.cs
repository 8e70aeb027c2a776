// Part of the stand-in for the UI library: remembers the floating window each dock window left, so it can float the same way again.
using System.Collections.Generic;

namespace Telerik.WinControls.UI.Docking
{
    public class RedockService : StateService
    {
        private readonly Dictionary<DockWindow, RedockFloatingState> floating = new Dictionary<DockWindow, RedockFloatingState>();

        public bool CanOperate() => DockManager != null && State != ServiceState.Working;

        /// <summary>Records that the window leaves the floating window.</summary>
        public void SaveFloatingState(DockWindow window, FloatingWindow floatingWindow)
        {
            floating[window] = new RedockFloatingState(floatingWindow);
        }

        /// <summary>The saved state of the window for the dock state (only floating states are kept), or null.</summary>
        public object GetState(DockWindow window, DockState state, bool remove)
        {
            RedockFloatingState saved;
            if (state != DockState.Floating || !floating.TryGetValue(window, out saved)) return null;
            if (remove) floating.Remove(window);
            return saved;
        }
    }
}
