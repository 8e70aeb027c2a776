// Stands in for Alphaleonis.Win32.Filesystem.Directory (AlphaFS): the members the program calls, handed on to System.IO.
namespace Alphaleonis.Win32.Filesystem
{
    public static class Directory
    {
        public static bool Exists(string path) => System.IO.Directory.Exists(path);
    }
}
