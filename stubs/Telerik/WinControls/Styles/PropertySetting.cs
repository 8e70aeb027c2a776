// Part of the stand-in for the UI library: a style's value for one property; applying it sets the object's style layer.
namespace Telerik.WinControls.Styles
{
    public class PropertySetting : IPropertySetting
    {
        public PropertySetting()
        {
        }

        public PropertySetting(RadProperty property, object value)
        {
            this.Property = property;
            this.Value = value;
        }

        public RadProperty Property { get; set; }

        public object Value { get; set; }

        /// <summary>The end value of an animated setting (none here: settings are applied at once).</summary>
        public object EndValue { get; set; }

        public object GetCurrentValue(RadObject forObject)
        {
            return this.Value;
        }

        public void ApplyValue(RadObject element)
        {
            element.AddStylePropertySetting(this);
        }

        public void UnapplyValue(RadObject element)
        {
            element.ResetValue(this.Property, ValueResetFlags.Style);
        }
    }
}
