
/*
 * Defines a record for one link source of a document: its name, connection information, source
 * file, command text and an existence flag, together with the containing file's folder, name,
 * extension, dates, owner and SharePoint URL. All members are string properties that store and
 * return their backing field with no checks or conversion, so the record holds exactly what the
 * caller assigned, null included. Nothing ties ConnectionInfo, SourceFile and Command together;
 * each is set independently.
 */
namespace Cynotia.ReplaceMagic.GridArrays
{
    /// <summary>
    /// Shares the Folder through SharePointURL members with the hyperlink, OLE object and pivot
    /// table records by repetition rather than inheritance, so the classes can drift apart if only
    /// one is edited.
    /// </summary>
    public class ArrayLinkSources
    {
        private string _Name;

        private string _ConnectionInfo;


        private string _SourceFile;


        private string _Command;


        /// <summary>
        /// A string rather than a bool; the class attaches no meaning to its content.
        /// </summary>
        private string _LinkExists;


        private string _Folder;

        private string _Filename;

        private string _Extension;

        /// <summary>
        /// Held as text, like the other date fields in these link record classes and unlike the
        /// DateTime fields of ArrayFindDocuments.
        /// </summary>
        private string _LastModificationDate;

        private string _LastAccessDate;

        private string _Owner;


        private string _SharePointURL;

        /// <summary>
        /// Creates an empty record with every field null; no property is required before use.
        /// </summary>
        public ArrayLinkSources()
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

        public string ConnectionInfo
        {
            get
            {
                return _ConnectionInfo;
            }
            set
            {
                _ConnectionInfo = value;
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

        public string Command
        {
            get
            {
                return _Command;
            }
            set
            {
                _Command = value;
            }
        }

        public string LinkExists
        {
            get
            {
                return _LinkExists;
            }
            set
            {
                _LinkExists = value;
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
