// Part of the stand-in for the UI library: the base of every element: holds property values in layers over their defaults, binds properties and tells of changes.
using System;
using System.ComponentModel;
using Telerik.WinControls.Styles;

namespace Telerik.WinControls
{
    public class RadObject : INotifyPropertyChanged, IDisposable
    {
        private readonly RadPropertyValueCollection propertyValues;

        public RadObject()
        {
            this.propertyValues = new RadPropertyValueCollection(this);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event RadPropertyChangedEventHandler RadPropertyChanged;

        public event RadPropertyChangingEventHandler RadPropertyChanging;

        public event EventHandler Disposed;

        [Browsable(false)]
        public bool IsDisposed { get; private set; }

        [Browsable(false)]
        public bool IsDisposing { get; private set; }

        protected internal RadPropertyValueCollection PropertyValues
        {
            get { return this.propertyValues; }
        }

        public virtual object GetValue(RadProperty property)
        {
            RadPropertyValue entry = this.propertyValues.GetEntry(property, false);
            if (entry != null)
            {
                return entry.GetCurrentValue(true);
            }

            object value;
            if (property.DefaultMetadata.IsInherited && this.TryGetInheritedValue(property, out value))
            {
                return value;
            }

            return this.GetDefaultValue(property);
        }

        public virtual ValueUpdateResult SetValue(RadProperty property, object value)
        {
            RadPropertyValue entry = this.propertyValues.GetEntry(property, true);
            if (value == RadProperty.UnsetValue)
            {
                return this.ResetValue(property, ValueResetFlags.Local);
            }

            RadPropertyMetadata metadata = property.GetMetadata(this);
            if (metadata != null && metadata.CoerceValueCallback != null)
            {
                value = metadata.CoerceValueCallback(this, value);
            }

            return this.SetValueCore(entry, null, value, ValueSource.Local);
        }

        public ValueUpdateResult ResetValue(RadProperty property)
        {
            return this.ResetValue(property, ValueResetFlags.Local);
        }

        public virtual ValueUpdateResult ResetValue(RadProperty property, ValueResetFlags flags)
        {
            RadPropertyValue entry = this.propertyValues.GetEntry(property, false);
            if (entry == null)
            {
                return ValueUpdateResult.NotUpdated;
            }

            object oldValue = entry.GetCurrentValue(true);
            ValueSource oldSource = entry.ValueSource;
            return entry.Reset(flags) ? this.Changed(entry, oldValue, oldSource) : ValueUpdateResult.NotUpdated;
        }

        public ValueUpdateResult SetDefaultValueOverride(RadProperty property, object value)
        {
            return this.SetValueCore(this.propertyValues.GetEntry(property, true), null, value, ValueSource.DefaultValueOverride);
        }

        public virtual ValueSource GetValueSource(RadProperty property)
        {
            RadPropertyValue entry = this.propertyValues.GetEntry(property, false);
            if (entry != null)
            {
                return entry.ValueSource;
            }

            object value;
            return property.DefaultMetadata.IsInherited && this.TryGetInheritedValue(property, out value) ? ValueSource.Inherited : ValueSource.DefaultValue;
        }

        public bool IsPropertySet(RadProperty property)
        {
            RadPropertyValue entry = this.propertyValues.GetEntry(property, false);
            return entry != null && entry.LocalValue != RadProperty.UnsetValue;
        }

        /// <summary>Makes the property follow the source's property (OneWay), or both follow each other (TwoWay).</summary>
        public void BindProperty(RadProperty propertyToBind, RadObject sourceObject, RadProperty sourceProperty, PropertyBindingOptions options)
        {
            RadPropertyValue entry = this.propertyValues.GetEntry(propertyToBind, true);
            this.UnbindProperty(propertyToBind);
            entry.BindingSourceObject = sourceObject;
            entry.BindingSourceProperty = sourceProperty;
            entry.BindingOptions = options;
            sourceObject.RadPropertyChanged += this.OnBindingSourcePropertyChanged;
            if ((options & PropertyBindingOptions.TwoWay) != 0)
            {
                this.RadPropertyChanged += sourceObject.OnTwoWayTargetPropertyChanged;
            }

            this.SetValueCore(entry, null, sourceObject.GetValue(sourceProperty), ValueSource.PropertyBinding);
        }

        public ValueUpdateResult UnbindProperty(RadProperty boundProperty)
        {
            RadPropertyValue entry = this.propertyValues.GetEntry(boundProperty, false);
            if (entry == null || entry.BindingSourceObject == null)
            {
                return ValueUpdateResult.NotUpdated;
            }

            entry.BindingSourceObject.RadPropertyChanged -= this.OnBindingSourcePropertyChanged;
            this.RadPropertyChanged -= entry.BindingSourceObject.OnTwoWayTargetPropertyChanged;
            object current = entry.GetCurrentValue(true);
            bool keep = (entry.BindingOptions & PropertyBindingOptions.PreserveAsLocalValue) != 0;
            entry.BindingSourceObject = null;
            entry.BindingSourceProperty = null;
            ValueUpdateResult result = this.ResetValue(boundProperty, ValueResetFlags.Binding);
            return keep ? this.SetValue(boundProperty, current) : result;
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

        /// <summary>Sets one layer of the entry (source tells which) and raises the change notice when the current value changes.</summary>
        protected internal virtual ValueUpdateResult SetValueCore(RadPropertyValue propVal, IPropertySetting propertySetting, object newValue, ValueSource source)
        {
            object oldValue = propVal.GetCurrentValue(true);
            ValueSource oldSource = propVal.ValueSource;
            if (propertySetting != null && newValue == null)
            {
                newValue = propertySetting.GetCurrentValue(this);
            }

            if (source == ValueSource.Local && this.RadPropertyChanging != null && !object.Equals(oldValue, newValue))
            {
                RadPropertyChangingEventArgs args = new RadPropertyChangingEventArgs(propVal.Property, oldValue, newValue);
                this.OnPropertyChanging(args);
                if (args.Cancel)
                {
                    return ValueUpdateResult.Canceled;
                }

                newValue = args.NewValue;
            }

            propVal.SetLayer(source, newValue, propertySetting);
            return this.Changed(propVal, oldValue, oldSource);
        }

        /// <summary>Takes a style's value for a property (weaker than a local value).</summary>
        protected internal virtual ValueUpdateResult AddStylePropertySetting(IPropertySetting setting)
        {
            return this.SetValueCore(this.propertyValues.GetEntry(setting.Property, true), setting, null, ValueSource.Style);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (RadPropertyValue entry in this.propertyValues)
                {
                    if (entry.BindingSourceObject != null)
                    {
                        entry.BindingSourceObject.RadPropertyChanged -= this.OnBindingSourcePropertyChanged;
                    }
                }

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

        internal bool TryGetInheritedValueInternal(RadProperty property, out object value)
        {
            return this.TryGetInheritedValue(property, out value);
        }

        internal object GetDefaultValueInternal(RadProperty property)
        {
            return this.GetDefaultValue(property);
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

            // The event is raised through the args overload: the string overload is what derived
            // classes override to react to their own plain properties.
            this.OnNotifyPropertyChanged(new PropertyChangedEventArgs(e.Property.Name));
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
            RadPropertyMetadata metadata = property.GetMetadata(this);
            if (metadata != null && metadata.PropertyChangedCallback != null)
            {
                metadata.PropertyChangedCallback(this, e);
            }
            this.OnPropertyChanged(e);
        }

        private void OnBindingSourcePropertyChanged(object sender, RadPropertyChangedEventArgs e)
        {
            foreach (RadPropertyValue entry in this.propertyValues)
            {
                if (entry.BindingSourceObject == sender && entry.BindingSourceProperty == e.Property)
                {
                    this.SetValueCore(entry, null, e.NewValue, ValueSource.PropertyBinding);
                    return;
                }
            }
        }

        private void OnTwoWayTargetPropertyChanged(object sender, RadPropertyChangedEventArgs e)
        {
            RadObject target = (RadObject)sender;
            RadPropertyValue entry = target.propertyValues.GetEntry(e.Property, false);
            if (entry != null && entry.BindingSourceObject == this && !object.Equals(this.GetValue(entry.BindingSourceProperty), e.NewValue))
            {
                this.SetValue(entry.BindingSourceProperty, e.NewValue);
            }
        }

        private ValueUpdateResult Changed(RadPropertyValue entry, object oldValue, ValueSource oldSource)
        {
            object newValue = entry.GetCurrentValue(true);
            if (object.Equals(oldValue, newValue))
            {
                return ValueUpdateResult.Updated;
            }

            this.RaisePropertyChanged(entry.Property, oldValue, newValue, oldSource);
            return ValueUpdateResult.UpdatedChanged;
        }
    }
}
