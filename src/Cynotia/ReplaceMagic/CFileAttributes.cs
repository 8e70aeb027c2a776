/*
 * Reads, adjusts and writes back a file's attribute flags, and toggles its read-only flag.
 * GetFileAttributes caches the flags in the public attributes field and SetAttributes writes that
 * field back. The two are therefore meant to be called in that order for the same file.
 */
using Alphaleonis.Win32.Filesystem;

namespace Cynotia.ReplaceMagic
{
    public class CFileAttributes
    {
        public System.IO.FileAttributes attributes;

        public CFileAttributes()
        {
        }

        /// <summary>
        /// Clears the read-only flag. A path that does not exist is ignored.
        /// </summary>
        public void RemoteReadOnly(string officeDocument)
        {
            if (File.Exists(officeDocument))
            {
                FileInfo objFileInfo = new FileInfo(officeDocument);
                objFileInfo.IsReadOnly = false;
            }
        }

        public void SetReadOnly(string officeDocument)
        {
            if (File.Exists(officeDocument))
            {
                FileInfo objFileInfo = new FileInfo(officeDocument);
                objFileInfo.IsReadOnly = true;
            }
        }



        /// <summary>
        /// If the file is hidden or read-only, ReadOnly is removed from the cached copy while
        /// Hidden is kept. When the file does not exist, the field keeps whatever it held before
        /// and that value is returned.
        /// </summary>
        public System.IO.FileAttributes GetFileAttributes(string officeDocument)
        {
            if (File.Exists(officeDocument))
            {
                attributes = File.GetAttributes(officeDocument);
                if ((attributes & System.IO.FileAttributes.Hidden) == System.IO.FileAttributes.Hidden | (attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                {
                    attributes = RemoveAttribute(attributes, System.IO.FileAttributes.ReadOnly);
                }
            }
            return attributes;
        }

        /// <summary>
        /// Clears the given bits. For example, ReadOnly|Archive (1|32 = 33) with ReadOnly removed
        /// gives 32, which is Archive alone.
        /// </summary>
        public static System.IO.FileAttributes RemoveAttribute(System.IO.FileAttributes attributes, System.IO.FileAttributes attributesToRemove)
        {
            return attributes & ~attributesToRemove;
        }

        public void SetAttributes(string officeDocument)
        {
            // Writes the cached flags as they stand, so without a prior GetFileAttributes call the
            // field's default value is applied.
            File.SetAttributes(officeDocument, attributes);
        }

        public void GetTimeAttributes()
        {
        }

        public void SetTimeAttributes()
        {
        }
    }
}
