using System;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents an event data for property changed event.
    /// </summary>
    public class PropertyEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyEventArgs"/> class. 
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        public PropertyEventArgs(string propertyName)
        {
            // The name is stored without validation and may be null.
            this.PropertyName = propertyName;
        }

        /// <summary>
        /// Gets the property name.
        /// </summary>
        public string PropertyName { get; private set; }
    }

    /// <summary>
    /// Generic class containing changed property name as string and its old and new values.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public class PropertyEventArgs<T> : PropertyEventArgs
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyEventArgs{T}"/> class. 
        ///  The old and new values of the generic property will be stored.
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        /// <param name="oldValue">The old value of the generic property.</param>
        /// <param name="newValue">The new value of the generic property.</param>
        public PropertyEventArgs(string propertyName, T oldValue, T newValue)
            : base(propertyName)
        {
            // Unlike PropertyName, OldValue and NewValue have public setters. A handler can
            // overwrite them, and anyone reading the same instance afterwards sees the change.
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        /// <summary>
        /// Gets or sets the old value of the property.
        /// </summary>
        public T OldValue { get; set; }

        /// <summary>
        /// Gets or sets the new value of the property.
        /// </summary>
        public T NewValue { get; set; }

        #endregion
    }
}
