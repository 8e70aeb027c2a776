namespace Telerik.Windows.Diagrams.Core
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Generic class for events with one argument, can be used for manipulations, etc.
    /// </summary>
    /// <typeparam name="T">Type of event data.</typeparam>
    public class GenericEventArgs<T> : EventArgs
    {
        /// <summary>
        /// The original event arguments from the composite control.
        /// </summary>
        public MouseEventArgs OriginalEventArgs;

        /// <summary>
        /// This leaves Entity at its default and OriginalEventArgs null.
        /// </summary>
        public GenericEventArgs()
        {
        }

        /// <summary>
        /// OriginalEventArgs is a public field, not a property, and stays null unless a mouse event
        /// is supplied.
        /// </summary>
        public GenericEventArgs(T entity, MouseEventArgs originalEventArgs = null)
        {
            this.Entity = entity;
            this.OriginalEventArgs = originalEventArgs;
        }

        /// <summary>
        /// Gets or sets a generic entity.
        /// </summary>
        public T Entity { get; set; }
    }
}
