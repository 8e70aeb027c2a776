// Part of the stand-in for the UI library: a registered property (name, type, owner, default) that RadObject stores values for.
using System;
using System.Collections.Generic;

namespace Telerik.WinControls
{
    public class RadProperty
    {
        public static readonly object UnsetValue = new object();

        private static readonly Dictionary<string, RadProperty> registered = new Dictionary<string, RadProperty>();
        private static int counter;

        private RadProperty(string name, Type propertyType, Type ownerType, RadPropertyMetadata metadata, bool attached)
        {
            this.Name = name;
            this.PropertyType = propertyType;
            this.OwnerType = ownerType;
            this.DefaultMetadata = metadata ?? new RadPropertyMetadata();
            this.IsAttached = attached;
            this.GlobalIndex = ++counter;
            object value = this.DefaultMetadata.DefaultValue;
            if (value == null && propertyType != null && propertyType.IsValueType)
            {
                this.DefaultMetadata.DefaultValue = Activator.CreateInstance(propertyType);
            }
        }

        public string Name { get; private set; }

        public Type PropertyType { get; private set; }

        public Type OwnerType { get; private set; }

        public RadPropertyMetadata DefaultMetadata { get; private set; }

        public bool IsAttached { get; private set; }

        public int GlobalIndex { get; private set; }

        public string FullName
        {
            get { return this.OwnerType.FullName + "." + this.Name; }
        }

        public static RadProperty Register(string name, Type propertyType, Type ownerType, RadPropertyMetadata typeMetadata)
        {
            return Add(new RadProperty(name, propertyType, ownerType, typeMetadata, false));
        }

        public static RadProperty RegisterAttached(string name, Type propertyType, Type ownerType, RadPropertyMetadata defaultMetadata)
        {
            return Add(new RadProperty(name, propertyType, ownerType, defaultMetadata, true));
        }

        public static RadProperty Find(Type ownerType, string name)
        {
            lock (registered)
            {
                for (Type type = ownerType; type != null; type = type.BaseType)
                {
                    RadProperty property;
                    if (registered.TryGetValue(type.FullName + "." + name, out property))
                    {
                        return property;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// This stub ignores the object and always returns DefaultMetadata. In the Telerik library,
        /// metadata can be overridden for a derived type through OverrideMetadata, and an object of
        /// such a type gets the overriding metadata here instead.
        /// </summary>
        public RadPropertyMetadata GetMetadata(RadObject radObject)
        {
            return this.DefaultMetadata;
        }

        public bool IsValidType(object value)
        {
            return value == null ? !this.PropertyType.IsValueType || Nullable.GetUnderlyingType(this.PropertyType) != null : this.PropertyType.IsInstanceOfType(value);
        }

        public override string ToString()
        {
            return this.Name;
        }

        private static RadProperty Add(RadProperty property)
        {
            lock (registered)
            {
                registered[property.FullName] = property;
            }

            return property;
        }
    }
}
