// Part of the stand-in for the UI library: finds types by name for theming and serialization.
using System;
using System.Reflection;

namespace Telerik.WinControls
{
    public class RadTypeResolver
    {
        private static readonly RadTypeResolver instance = new RadTypeResolver();

        public static RadTypeResolver Instance
        {
            get { return instance; }
        }

        /// <summary>Whether a name is looked up in the calling assembly too, before the loaded ones.</summary>
        public bool ResolveTypesInCurrentAssembly { get; set; }

        public Type GetTypeByName(string typeName)
        {
            return this.GetTypeByName(typeName, false);
        }

        /// <summary>As GetTypeByName(typeName, throwOnError), the name compared as written.</summary>
        public Type GetTypeByName(string typeName, bool throwOnError, bool ignoreCase)
        {
            return this.GetTypeByName(typeName, throwOnError);
        }

        public Type GetTypeByName(string typeName, bool throwOnError)
        {
            Type type = Type.GetType(typeName, false);
            if (type == null && this.ResolveTypesInCurrentAssembly)
            {
                Assembly entry = Assembly.GetEntryAssembly();
                type = entry != null ? entry.GetType(typeName, false) : null;
            }

            if (type == null)
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = assembly.GetType(typeName, false);
                    if (type != null)
                    {
                        break;
                    }
                }
            }

            if (type == null && throwOnError)
            {
                throw new TypeLoadException("Type not found: " + typeName);
            }

            return type;
        }
    }
}
