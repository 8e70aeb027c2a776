/*
 * Describes one OLE object found in a document: its identifying text, position, an existence flag
 * and a worksheet name, alongside the containing file's folder, name, extension, dates, owner and
 * SharePoint URL. Each property is a direct pass-through to a private string field, with no
 * validation, defaults or change notification, so values are returned exactly as assigned.
 */
using Cynotia.ReplaceMagic.My.Resources;

namespace Cynotia.ReplaceMagic.GridArrays
{
    public class ArrayOLEObjects
    {

        private string _OLEObject;

        /// <summary>
        /// Position is kept as free text, so no numeric range or ordering is enforced here;
        /// comparing two positions compares them character by character.
        /// </summary>
        private string _OLEObjectPosition;

        /// <summary>
        /// A string, not a bool, so the class does not decide what counts as existing; it returns
        /// the caller's text as is.
        /// </summary>
        private string _OLEObjectExists;

        /// <summary>
        /// Stays null unless assigned, and nothing here requires it to be set alongside the other
        /// fields.
        /// </summary>
        private string _Worksheet;

        private string _Folder;

        private string _Filename;

        private string _Extension;

        private string _LastModificationDate;

        private string _LastAccessDate;

        private string _Owner;


        private string _SharePointURL;

        /// <summary>
        /// Returns a record with every field null, to be filled one property at a time.
        /// </summary>
        public ArrayOLEObjects()
        {
        }

        public string OLEObject
        {
            get
            {
                return _OLEObject;
            }
            set
            {
                _OLEObject = value;
            }
        }

        public string OLEObjectPosition
        {
            get
            {
                return _OLEObjectPosition;
            }
            set
            {
                _OLEObjectPosition = value;
            }
        }

        public string OLEObjectExists
        {
            get
            {
                return _OLEObjectExists;
            }
            set
            {
                _OLEObjectExists = value;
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
