// Part of the stand-in for the UI library: reads cursors from the resources of an assembly.
using System;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public static class ResourceHelper
    {
        /// <summary>The cursor stored under the name in the type's assembly, or null when there is none.</summary>
        public static Cursor CursorFromResource(Type type, string name)
        {
            var stream = type.Assembly.GetManifestResourceStream(name);
            return stream == null ? null : new Cursor(stream);
        }
    }
}
