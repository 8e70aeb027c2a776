namespace Telerik.Windows.Diagrams.Core
{
    using System;

    /// <summary>
    /// Represents cancelling event data.
    /// </summary>
    public class CancelingEventArgs : EventArgs
    {
        public CancelingEventArgs()
        {
        }

        /// <summary>
        /// Cancel starts false.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
