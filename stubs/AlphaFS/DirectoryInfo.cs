// Stands in for Alphaleonis.Win32.Filesystem.DirectoryInfo (AlphaFS): the members the program calls, handed on to System.IO.
namespace Alphaleonis.Win32.Filesystem
{
    public sealed class DirectoryInfo
    {
        private readonly System.IO.DirectoryInfo m_info;

        public DirectoryInfo(string path)
        {
            m_info = new System.IO.DirectoryInfo(path);
        }

        public bool Exists => m_info.Exists;

        public string FullName => m_info.FullName;

        public string Extension => m_info.Extension;
    }
}
