// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>Registry of the integer keys under which chart nodes keep their property values.</summary>
    public static class PropertyKeys
    {
        private static readonly List<ChartAreaInvalidateFlags> flags = new List<ChartAreaInvalidateFlags>();
        private static readonly List<string> names = new List<string>();

        public static int Register(Type ownerType, string name)
        {
            return Register(ownerType, name, ChartAreaInvalidateFlags.None);
        }

        public static int Register(Type ownerType, string name, ChartAreaInvalidateFlags invalidateFlags)
        {
            lock (flags)
            {
                flags.Add(invalidateFlags);
                names.Add(ownerType.Name + "." + name);
                return flags.Count - 1;
            }
        }

        public static ChartAreaInvalidateFlags GetPropertyFlags(int key)
        {
            return key >= 0 && key < flags.Count ? flags[key] : ChartAreaInvalidateFlags.None;
        }

        public static string GetName(int key)
        {
            return key >= 0 && key < names.Count ? names[key] : null;
        }
    }
}
