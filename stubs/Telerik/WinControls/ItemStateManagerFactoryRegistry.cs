// Part of the stand-in for the UI library: which state manager factory serves which element type.
using System;
using System.Collections.Generic;

namespace Telerik.WinControls
{
    public static class ItemStateManagerFactoryRegistry
    {
        private static readonly Dictionary<Type, ItemStateManagerFactoryBase> factories = new Dictionary<Type, ItemStateManagerFactoryBase>();

        public static void AddStateManagerFactory(ItemStateManagerFactoryBase factory, Type itemType)
        {
            lock (factories)
            {
                factories[itemType] = factory;
            }
        }

        /// <summary>The factory registered for the type (or, with searchBaseTypes, for its nearest base type), else null.</summary>
        public static ItemStateManagerFactoryBase GetStateManagerFactory(Type itemType, bool searchBaseTypes)
        {
            lock (factories)
            {
                for (Type type = itemType; type != null; type = searchBaseTypes ? type.BaseType : null)
                {
                    ItemStateManagerFactoryBase factory;
                    if (factories.TryGetValue(type, out factory))
                    {
                        return factory;
                    }
                }
            }

            return null;
        }
    }
}
