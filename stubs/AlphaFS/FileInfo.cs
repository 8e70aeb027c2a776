// Stands in for Alphaleonis.Win32.Filesystem.FileInfo (AlphaFS): the members the program calls, handed on to System.IO.
namespace Alphaleonis.Win32.Filesystem
{
    public sealed class FileInfo
    {
        private readonly System.IO.FileInfo m_info;

        public FileInfo(string fileName)
        {
            m_info = new System.IO.FileInfo(fileName);
        }

        public string Extension => m_info.Extension;

        public bool IsReadOnly
        {
            get => m_info.IsReadOnly;
            set => m_info.IsReadOnly = value;
        }
    }
}
