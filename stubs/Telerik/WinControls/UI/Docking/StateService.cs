// Part of the stand-in for the UI library: a dock service that runs from Start to Stop on a context (what it works on)
// and, when stopped with commit, commits its work.
using System;
using System.ComponentModel;

namespace Telerik.WinControls.UI.Docking
{
    public abstract class StateService : IDisposable
    {
        private RadDock dockManager;

        protected EventHandlerList Events { get; } = new EventHandlerList();

        public ServiceState State { get; private set; } = ServiceState.Initial;

        public object Context { get; private set; }

        public RadDock DockManager
        {
            get { return dockManager; }
            internal set
            {
                dockManager = value;
                OnDockManagerChanged();
            }
        }

        public virtual bool AvailableAtDesignTime => false;

        protected bool DockManagerDesignMode => dockManager != null && dockManager.Site != null && dockManager.Site.DesignMode;

        public bool Disposing { get; private set; }

        public bool IsDisposed { get; private set; }

        /// <summary>Starts working on the context, when the service takes it and may start.</summary>
        public void Start(object context)
        {
            if (State == ServiceState.Working || !IsContextValid(context) || !CanStart(context)) return;
            Context = context;
            State = ServiceState.Working;
            PerformStart();
        }

        /// <summary>Stops working; with commit the work is committed first. A Stopping handler may cancel.</summary>
        public void Stop(bool commit)
        {
            if (State != ServiceState.Working) return;
            var e = new StateServiceStoppingEventArgs(commit);
            OnStopping(e);
            if (e.Cancel) return;
            if (commit) Commit();
            PerformStop();
            State = ServiceState.Stopped;
            Context = null;
        }

        protected void SetContext(object context)
        {
            Context = context;
        }

        protected virtual bool IsContextValid(object context) => context != null;

        protected virtual bool CanStart(object context) => dockManager != null && (!DockManagerDesignMode || AvailableAtDesignTime);

        protected virtual void PerformStart() { }

        protected virtual void PerformStop() { }

        protected virtual void OnStopping(StateServiceStoppingEventArgs e) { }

        protected virtual void Commit() { }

        protected virtual void OnDockManagerChanged() { }

        protected virtual void DisposeManagedResources()
        {
            Events.Dispose();
        }

        public void Dispose()
        {
            if (IsDisposed) return;
            Disposing = true;
            DisposeManagedResources();
            Disposing = false;
            IsDisposed = true;
        }
    }
}
