// Part of the stand-in for the UI library: hands the application's messages to its listeners before they are dispatched.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public class RadMessageFilter : IMessageFilter
    {
        private readonly List<IMessageListener> listeners = new List<IMessageListener>();

        public static RadMessageFilter Instance { get; } = new RadMessageFilter();

        public void AddListener(IMessageListener listener)
        {
            if (listeners.Count == 0) Application.AddMessageFilter(this);
            if (!listeners.Contains(listener)) listeners.Add(listener);
        }

        public void RemoveListener(IMessageListener listener)
        {
            if (listeners.Remove(listener) && listeners.Count == 0) Application.RemoveMessageFilter(this);
        }

        /// <summary>True (the message is not dispatched) when a listener says so.</summary>
        public bool PreFilterMessage(ref Message m)
        {
            foreach (var listener in listeners.ToArray())
            {
                if ((listener.DesiredHook & InstalledHook.CallWndProc) != 0) listener.PreviewWndProc(m);
                if ((listener.DesiredHook & InstalledHook.GetMessage) != 0 && listener.PreviewMessage(ref m) == MessagePreviewResult.ProcessedNoDispatch) return true;
            }
            return false;
        }
    }
}
