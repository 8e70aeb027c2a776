/*
 * Describes one pivot table in a document: its name, source file and worksheet, plus the
 * containing file's folder, name, extension, dates, owner and SharePoint URL. All ten properties
 * are plain string pass-throughs to private fields, with no checks, conversion or change
 * notification.
 */
using System.Security;
using Alphaleonis.Win32.Filesystem;

namespace Cynotia.ReplaceMagic.GridArrays
{
    /// <summary>
    /// Unlike the link source and OLE object records, this one has no existence flag; it carries no
    /// field saying whether SourceFile can be found.
    /// </summary>
    public class ArrayPivotTables
    {

        private string _Name;

        /// <summary>
        /// Held as plain text; nothing here checks that it names a real file or normalises the
        /// path.
        /// </summary>
        private string _SourceFile;


        private string _Worksheet;


        private string _Folder;

        private string _Filename;

        private string _Extension;

        /// <summary>
        /// Dates are strings, so their format is whatever the caller wrote; a DateTime value must
        /// be formatted before it is stored here.
        /// </summary>
        private string _LastModificationDate;

        private string _LastAccessDate;

        private string _Owner;


        private string _SharePointURL;

        /// <summary>
        /// Leaves all fields null; callers assign only the properties they know.
        /// </summary>
        public ArrayPivotTables()
        {
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public string SourceFile
        {
            get
            {
                return _SourceFile;
            }
            set
            {
                _SourceFile = value;
            }
        }

        public string Worksheet
        {
            get
            {
                return _Worksheet;
            }
            set
            {
                _Worksheet = value;
            }
        }

        public string Folder
        {
            get
            {
                return _Folder;
            }
            set
            {
                _Folder = value;
            }
        }

        public string Filename
        {
            get
            {
                return _Filename;
            }
            set
            {
                _Filename = value;
            }
        }

        public string Extension
        {
            get
            {
                return _Extension;
            }
            set
            {
                _Extension = value;
            }
        }

        public string LastModificationDate
        {
            get
            {
                return _LastModificationDate;
            }
            set
            {
                _LastModificationDate = value;
            }
        }

        public string LastAccessDate
        {
            get
            {
                return _LastAccessDate;
            }
            set
            {
                _LastAccessDate = value;
            }
        }

        public string Owner
        {
            get
            {
                return _Owner;
            }
            set
            {
                _Owner = value;
            }
        }

        public string SharePointURL
        {
            get
            {
                return _SharePointURL;
            }
            set
            {
                _SharePointURL = value;
            }
        }
    }
}
