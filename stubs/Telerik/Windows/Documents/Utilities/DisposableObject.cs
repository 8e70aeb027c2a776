// Part of the stand-in for the UI library's PDF document model: runs an action when disposed.
using System;

namespace Telerik.Windows.Documents.Utilities
{
    internal class DisposableObject : IDisposable
    {
        private Action action;

        public DisposableObject(Action action)
        {
            this.action = action;
        }

        public void Dispose()
        {
            if (this.action != null)
            {
                this.action();
                this.action = null;
            }
        }
    }
}
