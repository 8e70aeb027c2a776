// Part of the stand-in for the UI library: the default value and options of a registered property.
namespace Telerik.WinControls
{
    public class RadPropertyMetadata
    {
        public RadPropertyMetadata()
        {
        }

        public RadPropertyMetadata(object defaultValue)
        {
            this.DefaultValue = defaultValue;
        }

        public RadPropertyMetadata(object defaultValue, ElementPropertyOptions options)
            : this(defaultValue)
        {
            this.Options = options;
        }

        public RadPropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
            : this(defaultValue)
        {
            this.PropertyChangedCallback = propertyChangedCallback;
        }

        /// <summary>Called on every object whose value of the property changes.</summary>
        public PropertyChangedCallback PropertyChangedCallback { get; set; }

        /// <summary>Called with each value set locally; its result is the value stored.</summary>
        public CoerceValueCallback CoerceValueCallback { get; set; }

        public object DefaultValue { get; set; }

        public ElementPropertyOptions Options { get; set; }

        public bool IsInherited
        {
            get { return (this.Options & ElementPropertyOptions.CanInheritValue) != 0; }
        }
    }
}
