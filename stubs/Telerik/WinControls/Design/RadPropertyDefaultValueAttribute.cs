// Part of the stand-in for the UI library: marks a property whose default is that of a registered property (property name, owner type).
using System;
using System.ComponentModel;

namespace Telerik.WinControls.Design
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RadPropertyDefaultValueAttribute : DefaultValueAttribute
    {
        public RadPropertyDefaultValueAttribute(string propertyName, Type ownerType)
            : base(GetDefault(propertyName, ownerType))
        {
            this.PropertyName = propertyName;
            this.OwnerType = ownerType;
        }

        public string PropertyName { get; private set; }

        public Type OwnerType { get; private set; }

        private static object GetDefault(string propertyName, Type ownerType)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(ownerType.TypeHandle);
            RadProperty property = RadProperty.Find(ownerType, propertyName);
            return property != null ? property.DefaultMetadata.DefaultValue : null;
        }
    }
}
