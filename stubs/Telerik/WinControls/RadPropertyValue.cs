// Part of the stand-in for the UI library: the value layers one object holds for one property (local, binding, style, default override); the strongest set layer wins.
using Telerik.WinControls.Styles;

namespace Telerik.WinControls
{
    public class RadPropertyValue
    {
        private object localValue = RadProperty.UnsetValue;
        private object bindingValue = RadProperty.UnsetValue;
        private object styleValue = RadProperty.UnsetValue;
        private object animatedValue = RadProperty.UnsetValue;
        private object defaultValueOverride = RadProperty.UnsetValue;

        public RadPropertyValue(RadObject owner, RadProperty property)
        {
            this.Owner = owner;
            this.Property = property;
        }

        public RadObject Owner { get; private set; }

        public RadProperty Property { get; private set; }

        public int StyleVersion { get; private set; }

        public IPropertySetting StyleSetting { get; private set; }

        public RadObject BindingSourceObject { get; internal set; }

        public RadProperty BindingSourceProperty { get; internal set; }

        public PropertyBindingOptions BindingOptions { get; internal set; }

        public object LocalValue
        {
            get { return this.localValue; }
        }

        public object DefaultValueOverride
        {
            get { return this.defaultValueOverride; }
        }

        public void SetStyleVersion(int version)
        {
            this.StyleVersion = version;
        }

        /// <summary>The strongest layer that holds a value.</summary>
        public ValueSource ValueSource
        {
            get
            {
                if (this.animatedValue != RadProperty.UnsetValue)
                {
                    return ValueSource.Animation;
                }

                if (this.bindingValue != RadProperty.UnsetValue)
                {
                    return ValueSource.PropertyBinding;
                }

                if (this.localValue != RadProperty.UnsetValue)
                {
                    return ValueSource.Local;
                }

                if (this.styleValue != RadProperty.UnsetValue)
                {
                    return ValueSource.Style;
                }

                if (this.defaultValueOverride != RadProperty.UnsetValue)
                {
                    return ValueSource.DefaultValueOverride;
                }

                object inherited;
                if (this.Property.DefaultMetadata.IsInherited && this.Owner.TryGetInheritedValueInternal(this.Property, out inherited))
                {
                    return ValueSource.Inherited;
                }

                return ValueSource.DefaultValue;
            }
        }

        /// <summary>The current value; where no layer is set, the inherited or default value (or UnsetValue when useDefault is false).</summary>
        public object GetCurrentValue(bool useDefault)
        {
            switch (this.ValueSource)
            {
                case ValueSource.Animation:
                    return this.animatedValue;
                case ValueSource.PropertyBinding:
                    return this.bindingValue;
                case ValueSource.Local:
                    return this.localValue;
                case ValueSource.Style:
                    return this.styleValue;
                case ValueSource.DefaultValueOverride:
                    return this.defaultValueOverride;
            }

            if (!useDefault)
            {
                return RadProperty.UnsetValue;
            }

            object inherited;
            if (this.Property.DefaultMetadata.IsInherited && this.Owner.TryGetInheritedValueInternal(this.Property, out inherited))
            {
                return inherited;
            }

            return this.Owner.GetDefaultValueInternal(this.Property);
        }

        internal void SetLayer(ValueSource source, object value, IPropertySetting setting)
        {
            switch (source)
            {
                case ValueSource.Animation:
                    this.animatedValue = value;
                    break;
                case ValueSource.PropertyBinding:
                case ValueSource.LocalFromBinding:
                    this.bindingValue = value;
                    break;
                case ValueSource.Style:
                    this.styleValue = value;
                    this.StyleSetting = value == RadProperty.UnsetValue ? null : setting;
                    break;
                case ValueSource.DefaultValueOverride:
                    this.defaultValueOverride = value;
                    break;
                default:
                    this.localValue = value;
                    break;
            }
        }

        internal bool Reset(ValueResetFlags flags)
        {
            bool changed = false;
            if ((flags & ValueResetFlags.Local) != 0 && this.localValue != RadProperty.UnsetValue)
            {
                this.localValue = RadProperty.UnsetValue;
                changed = true;
            }

            if ((flags & ValueResetFlags.Style) != 0 && this.styleValue != RadProperty.UnsetValue)
            {
                this.styleValue = RadProperty.UnsetValue;
                this.StyleSetting = null;
                changed = true;
            }

            if ((flags & ValueResetFlags.Animation) != 0 && this.animatedValue != RadProperty.UnsetValue)
            {
                this.animatedValue = RadProperty.UnsetValue;
                changed = true;
            }

            if ((flags & ValueResetFlags.Binding) != 0 && this.bindingValue != RadProperty.UnsetValue)
            {
                this.bindingValue = RadProperty.UnsetValue;
                changed = true;
            }

            if ((flags & ValueResetFlags.DefaultValueOverride) != 0 && this.defaultValueOverride != RadProperty.UnsetValue)
            {
                this.defaultValueOverride = RadProperty.UnsetValue;
                changed = true;
            }

            return changed;
        }
    }
}
