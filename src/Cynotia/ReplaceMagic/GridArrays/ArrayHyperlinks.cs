/*
 * Holds one row describing a single hyperlink found in a document: its title, target, whether the
 * target exists, its position, and the containing file's folder, name, extension, dates, owner and
 * SharePoint URL. Every property simply reads or writes its private string field, with no parsing
 * or validation, so null or empty values pass through unchanged. The file-location members repeat
 * those of the other link record classes; they share no base type, so a change to one of these
 * columns has to be made in each class separately.
 */
using Aspose.Words;
using Microsoft.VisualBasic;
using Cynotia.ReplaceMagic.My.Resources;

namespace Cynotia.ReplaceMagic.GridArrays
{
    public class ArrayHyperlinks
    {

        private string _LinkTitle;

        private string _Hyperlink;

        /// <summary>
        /// Stored as text, not bool, so whatever wording the caller assigns is what a reader gets
        /// back; nothing here interprets it.
        /// </summary>
        private string _HyperlinkExists;

        private string _Position;

        private string _Folder;

        private string _Filename;

        private string _Extension;

        /// <summary>
        /// Dates are strings here, so their format is fixed by the caller, and comparing two of
        /// them compares characters, not points in time.
        /// </summary>
        private string _LastModificationDate;

        private string _LastAccessDate;

        private string _Owner;


        private string _SharePointURL;

        /// <summary>
        /// Leaves all fields null until set.
        /// </summary>
        public ArrayHyperlinks()
        {
        }

        public string LinkTitle
        {
            get
            {
                return _LinkTitle;
            }
            set
            {
                _LinkTitle = value;
            }
        }

        public string Hyperlink
        {
            get
            {
                return _Hyperlink;
            }
            set
            {
                _Hyperlink = value;
            }
        }

        public string HyperlinkExists
        {
            get
            {
                return _HyperlinkExists;
            }
            set
            {
                _HyperlinkExists = value;
            }
        }

        public string Position
        {
            get
            {
                return _Position;
            }
            set
            {
                _Position = value;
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
