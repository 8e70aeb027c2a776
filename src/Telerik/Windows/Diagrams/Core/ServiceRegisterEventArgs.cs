namespace Telerik.Windows.Diagrams.Core
{
    using System;

    /// <summary>
    /// Represents service register event data that contains old and a new value.
    /// </summary>
    public class ServiceRegisterEventArgs : EventArgs
    {
        /// <summary>
        /// Both services are untyped, so handlers must cast them.
        /// </summary>
        public ServiceRegisterEventArgs(object oldService, object newService)
        {
            this.OldService = oldService;
            this.NewService = newService;
        }

        public object OldService { get; private set; }

        public object NewService { get; private set; }
    }
}
