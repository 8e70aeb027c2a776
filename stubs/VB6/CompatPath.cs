// Stand-in for the VB6 compatibility list controls (Microsoft.VisualBasic.Compatibility.VB6): how
// they read a path. A drive letter has no meaning where the file system has one root, so there it
// is dropped and backslashes become slashes.
using System.IO;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
    internal static class CompatPath
    {
        internal static string Full(string path)
        {
            if (Path.DirectorySeparatorChar == '/')
            {
                if (path.Length >= 2 && path[1] == ':' && char.IsLetter(path[0])) path = path.Substring(2);
                path = path.Replace('\\', '/');
                if (path.Length == 0) path = "/";
            }
            return Path.GetFullPath(path);
        }
    }
}
