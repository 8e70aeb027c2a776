// Stands in for Alphaleonis.Win32.Filesystem.Path (AlphaFS): the members the program calls, handed on to System.IO.
namespace Alphaleonis.Win32.Filesystem
{
    public static class Path
    {
        public static string GetDirectoryName(string path) => System.IO.Path.GetDirectoryName(path);
        public static string GetExtension(string path) => System.IO.Path.GetExtension(path);
        public static string GetFileNameWithoutExtension(string path) => System.IO.Path.GetFileNameWithoutExtension(path);
        public static string GetPathRoot(string path) => System.IO.Path.GetPathRoot(path);
    }
}
