/*
 * Limits the expandable properties shown for an object to TipItems, and only when its type is
 * RadItemReadOnlyCollection.
 */
using System;
using System.ComponentModel;
using Telerik.WinControls.Elements;

namespace Telerik.WinControls.Assistance
{
    #region FilteredPropertiesConverter

    internal class RadFilteredPropertiesConverter : ExpandableObjectConverter
    {
        public override PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(value, attributes);
            // The result starts empty, so every property that fails the check below is dropped.
            PropertyDescriptorCollection filteredProps = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor prop in properties)
            {
                // Both name and type must match, so a TipItems property of any other type is
                // excluded.
                if (prop.Name == "TipItems" && prop.PropertyType == typeof(RadItemReadOnlyCollection))
                {
                    filteredProps.Add(prop);
                }
            }

            // Empty when value has no matching property.
            return filteredProps;
        }
    }

    #endregion
}
