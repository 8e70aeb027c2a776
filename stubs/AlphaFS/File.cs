// Stands in for Alphaleonis.Win32.Filesystem.File (AlphaFS): the members the program calls, handed on to System.IO.
using System.IO;
using System.Text;

namespace Alphaleonis.Win32.Filesystem
{
    /// <summary>
    /// Every call goes straight to System.IO, not through AlphaFS's own Win32 calls, which accept
    /// long and \\?\-prefixed paths.
    /// </summary>
    public static class File
    {
        public static bool Exists(string path) => System.IO.File.Exists(path);
        public static System.IO.FileStream Open(string path, FileMode mode) => System.IO.File.Open(path, mode);
        public static System.IO.FileStream OpenRead(string path) => System.IO.File.OpenRead(path);
        public static string ReadAllText(string path) => System.IO.File.ReadAllText(path);
        public static void WriteAllText(string path, string contents) => System.IO.File.WriteAllText(path, contents);
        public static StreamWriter CreateText(string path) => System.IO.File.CreateText(path);
        public static void Delete(string path) => System.IO.File.Delete(path);
        public static FileAttributes GetAttributes(string path) => System.IO.File.GetAttributes(path);
        public static void SetAttributes(string path, FileAttributes fileAttributes) => System.IO.File.SetAttributes(path, fileAttributes);
    }
}
