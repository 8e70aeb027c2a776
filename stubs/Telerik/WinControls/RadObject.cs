// Part of the stand-in for the UI library: the base of every element: stores property values over their defaults and tells of changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Telerik.WinControls
{
    public class RadObject : INotifyPropertyChanged, IDisposable
    {
        private readonly Dictionary<RadProperty, object> localValues = new Dictionary<RadProperty, object>();
        private readonly Dictionary<RadProperty, object> defaultOverrides = new Dictionary<RadProperty, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        public event RadPropertyChangedEventHandler RadPropertyChanged;

        public event RadPropertyChangingEventHandler RadPropertyChanging;

        public event EventHandler Disposed;

        public bool IsDisposed { get; private set; }

        public bool IsDisposing { get; private set; }

        public virtual object GetValue(RadProperty property)
        {
            object value;
            if (this.localValues.TryGetValue(property, out value))
            {
                return value;
            }

            if (this.defaultOverrides.TryGetValue(property, out value))
            {
                return value;
            }

            if (property.DefaultMetadata.IsInherited && this.TryGetInheritedValue(property, out value))
            {
                return value;
            }

            return this.GetDefaultValue(property);
        }

        public virtual ValueUpdateResult SetValue(RadProperty property, object value)
        {
            if (value == RadProperty.UnsetValue)
            {
                return this.ResetValue(property, ValueResetFlags.Local);
            }

            object oldValue = this.GetValue(property);
            ValueSource oldSource = this.GetValueSource(property);
            if (!object.Equals(oldValue, value) && this.RaiseChanging(property, oldValue, ref value))
            {
                return ValueUpdateResult.Canceled;
            }

            this.localValues[property] = value;
            return this.Changed(property, oldValue, oldSource);
        }

        public ValueUpdateResult ResetValue(RadProperty property)
        {
            return this.ResetValue(property, ValueResetFlags.Local);
        }

        public virtual ValueUpdateResult ResetValue(RadProperty property, ValueResetFlags flags)
        {
            object oldValue = this.GetValue(property);
            ValueSource oldSource = this.GetValueSource(property);
            bool removed = false;
            if ((flags & ValueResetFlags.Local) != 0)
            {
                removed |= this.localValues.Remove(property);
            }

            if ((flags & ValueResetFlags.DefaultValueOverride) != 0)
            {
                removed |= this.defaultOverrides.Remove(property);
            }

            return removed ? this.Changed(property, oldValue, oldSource) : ValueUpdateResult.NotUpdated;
        }

        public ValueUpdateResult SetDefaultValueOverride(RadProperty property, object value)
        {
            object oldValue = this.GetValue(property);
            ValueSource oldSource = this.GetValueSource(property);
            this.defaultOverrides[property] = value;
            return this.Changed(property, oldValue, oldSource);
        }

        public virtual ValueSource GetValueSource(RadProperty property)
        {
            object value;
            if (this.localValues.ContainsKey(property))
            {
                return ValueSource.Local;
            }

            if (this.defaultOverrides.ContainsKey(property))
            {
                return ValueSource.DefaultValueOverride;
            }

            if (property.DefaultMetadata.IsInherited && this.TryGetInheritedValue(property, out value))
            {
                return ValueSource.Inherited;
            }

            return ValueSource.DefaultValue;
        }

        public bool IsPropertySet(RadProperty property)
        {
            return this.localValues.ContainsKey(property);
        }

        public void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            this.IsDisposing = true;
            this.Dispose(true);
            this.IsDisposing = false;
            this.IsDisposed = true;
            GC.SuppressFinalize(this);
            EventHandler handler = this.Disposed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeManagedResources();
            }

            this.DisposeUnmanagedResources();
        }

        protected virtual void DisposeManagedResources()
        {
        }

        protected virtual void DisposeUnmanagedResources()
        {
        }

        protected virtual object GetDefaultValue(RadProperty property)
        {
            return property.GetMetadata(this).DefaultValue;
        }

        /// <summary>The value a parent passes on to a property that can be inherited; a plain object has no parent.</summary>
        protected virtual bool TryGetInheritedValue(RadProperty property, out object value)
        {
            value = null;
            return false;
        }

        protected virtual void OnPropertyChanging(RadPropertyChangingEventArgs args)
        {
            RadPropertyChangingEventHandler handler = this.RadPropertyChanging;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        protected virtual void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            RadPropertyChangedEventHandler handler = this.RadPropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }

            this.OnNotifyPropertyChanged(e.Property.Name);
        }

        protected virtual void OnNotifyPropertyChanged(string propertyName)
        {
            this.OnNotifyPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNotifyPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>Raises the change notice for a property whose value changed elsewhere (e.g. on the parent it inherits from).</summary>
        internal void RaisePropertyChanged(RadProperty property, object oldValue, object newValue, ValueSource oldSource)
        {
            RadPropertyChangedEventArgs e = new RadPropertyChangedEventArgs(property, property.GetMetadata(this), oldValue, newValue);
            e.OldValueSource = oldSource;
            e.NewValueSource = this.GetValueSource(property);
            this.OnPropertyChanged(e);
        }

        private bool RaiseChanging(RadProperty property, object oldValue, ref object value)
        {
            if ((property.DefaultMetadata.Options & ElementPropertyOptions.Cancelable) == 0 && this.RadPropertyChanging == null)
            {
                return false;
            }

            RadPropertyChangingEventArgs args = new RadPropertyChangingEventArgs(property, oldValue, value);
            this.OnPropertyChanging(args);
            value = args.NewValue;
            return args.Cancel;
        }

        private ValueUpdateResult Changed(RadProperty property, object oldValue, ValueSource oldSource)
        {
            object newValue = this.GetValue(property);
            if (object.Equals(oldValue, newValue))
            {
                return ValueUpdateResult.Updated;
            }

            this.RaisePropertyChanged(property, oldValue, newValue, oldSource);
            return ValueUpdateResult.UpdatedChanged;
        }
    }
}
