/*
 * Holds one record of three strings (a file name, an insert time and an owner), each kept in a
 * private field behind a property that stores and returns it unchanged.
 */
using System.Windows.Forms;

namespace Cynotia.ReplaceMagic.GridArrays
{
    public class ArrayActiveDocuments
    {
        private string _Filename;
        private string _InsertTimestamp;
        private string _Owner;
        public ArrayActiveDocuments()
        {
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

        /// <summary>
        /// Stored as plain text, so no date format is checked or parsed here.
        /// </summary>
        public string InsertTimestamp
        {
            get
            {
                return _InsertTimestamp;
            }

            set
            {
                _InsertTimestamp = value;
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
    }
}
