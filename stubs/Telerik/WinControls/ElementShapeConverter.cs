// Part of the stand-in for the UI library: shows element shapes in the property grid, and writes a shape as text (its type and its number settings) and reads it back.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Telerik.WinControls
{
    /// <summary>
    /// Writes a shape as its full type name followed by Name=value pairs, in invariant culture, for
    /// the public int, float and double properties with getters and setters that its own type
    /// declares, and reads such text back; empty text or null means no shape, as does an unresolved
    /// type, a non-shape type or one without a parameterless constructor.
    /// </summary>
    public class ElementShapeConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// "type name;Property=value;..." for the writable number properties of the shape's own type; no shape is "", which reads back as no shape.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var shape = value as ElementShape;
            if (destinationType != typeof(string) || shape == null)
            {
                return destinationType == typeof(string) && value == null ? string.Empty : base.ConvertTo(context, culture, value, destinationType);
            }

            var parts = new[] { shape.GetType().FullName }.Concat(
                NumberProperties(shape.GetType()).Select(p => p.Name + "=" + Convert.ToString(p.GetValue(shape, null), CultureInfo.InvariantCulture)));
            return string.Join(";", parts);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text == null)
            {
                return base.ConvertFrom(context, culture, value);
            }

            if (text.Length == 0)
            {
                return null;
            }

            string[] parts = text.Split(';');
            Type type = RadTypeResolver.Instance.GetTypeByName(parts[0]);
            if (type == null || !typeof(ElementShape).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }

            var shape = (ElementShape)Activator.CreateInstance(type);
            foreach (string part in parts.Skip(1))
            {
                string[] pair = part.Split('=');
                PropertyInfo property = NumberProperties(type).FirstOrDefault(p => pair.Length == 2 && p.Name == pair[0]);
                if (property != null)
                {
                    property.SetValue(shape, Convert.ChangeType(pair[1], property.PropertyType, CultureInfo.InvariantCulture), null);
                }
            }

            return shape;
        }

        private static PropertyInfo[] NumberProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => p.CanRead && p.CanWrite && (p.PropertyType == typeof(int) || p.PropertyType == typeof(float) || p.PropertyType == typeof(double)))
                .ToArray();
        }
    }
}
