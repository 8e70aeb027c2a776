// Stands in for Alphaleonis.Win32.Filesystem.FileStream (AlphaFS), named by a using alias in the program: a System.IO.FileStream.
using System.IO;

namespace Alphaleonis.Win32.Filesystem
{
    public class FileStream : System.IO.FileStream
    {
        public FileStream(string path, FileMode mode) : base(path, mode)
        {
        }
    }
}
