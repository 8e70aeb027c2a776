/*
 * Holds one record describing a single document: where it sits (folder, file name, extension), its
 * template, counts of hyperlinks, OLE links, link sources, pivot tables and broken links, plus
 * size, read-only flag, dates, owner and a SharePoint URL. Every member is a plain read/write
 * property over a private field, with no validation, computation or change notification, so each
 * value is exactly what the caller last assigned. Unlike the per-link record classes, counts, size
 * and dates here are typed as int, double and DateTime rather than text.
 */
using System;

namespace Cynotia.ReplaceMagic.GridArrays
{
    /// <summary>
    /// None of the counters is derived from another here; BrokenLinksCounter, for instance, is
    /// stored as given and is not checked against the other counts.
    /// </summary>
    public class ArrayFindDocuments
    {

        private string _Folder;

        private string _Filename;

        private string _Extension;

        private string _TemplateName;


        private string _TemplatePath;


        /// <summary>
        /// The int counters start at 0 on a new instance, so a record whose counts were never
        /// assigned cannot be told apart from one where zero links were found.
        /// </summary>
        private int _NumberOfHyperlinks;


        private int _NumberOfOLELinks;


        private int _NumberOfLinkSources;

        private int _NumberOfPivotTables;


        private int _BrokenLinksCounter;


        /// <summary>
        /// No unit is fixed here; the value is stored as the caller computed it, and starts at 0.0.
        /// </summary>
        private double _FileSize;

        /// <summary>
        /// Kept as text rather than bool, so any string, including null, is accepted and returned
        /// unchanged.
        /// </summary>
        private string _IsReadOnly;


        /// <summary>
        /// DateTime fields start at DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _LastModificationDate;


        private DateTime _LastAccessDate;


        private string _Owner;


        private string _SharePointURL;

        /// <summary>
        /// Leaves every field at its default: strings null, numbers zero, dates DateTime.MinValue;
        /// callers fill the record property by property.
        /// </summary>
        public ArrayFindDocuments()
        {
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

        public string TemplateName
        {
            get
            {
                return _TemplateName;
            }
            set
            {
                _TemplateName = value;
            }
        }

        public string TemplatePath
        {
            get
            {
                return _TemplatePath;
            }
            set
            {
                _TemplatePath = value;
            }
        }

        public int NumberOfHyperlinks
        {
            get
            {
                return _NumberOfHyperlinks;
            }
            set
            {
                _NumberOfHyperlinks = value;
            }
        }

        public int NumberOfOLELinks
        {
            get
            {
                return _NumberOfOLELinks;
            }
            set
            {
                _NumberOfOLELinks = value;
            }
        }

        public int NumberOfLinkSources
        {
            get
            {
                return _NumberOfLinkSources;
            }
            set
            {
                _NumberOfLinkSources = value;
            }
        }

        public int NumberOfPivotTables
        {
            get
            {
                return _NumberOfPivotTables;
            }
            set
            {
                _NumberOfPivotTables = value;
            }
        }

        public int BrokenLinksCounter
        {
            get
            {
                return _BrokenLinksCounter;
            }
            set
            {
                _BrokenLinksCounter = value;
            }
        }

        public double FileSize
        {
            get
            {
                return _FileSize;
            }
            set
            {
                _FileSize = value;
            }
        }

        public string IsReadOnly
        {
            get
            {
                return _IsReadOnly;
            }
            set
            {
                _IsReadOnly = value;
            }
        }

        public DateTime LastModificationDate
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

        public DateTime LastAccessDate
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
