using System;
namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// Holds what one scan of a single file found: its path and size, plus one
    /// Microsoft.VisualBasic.Collection for each kind of place where the match word can occur. Each
    /// collection starts empty, so every count method returns 0 until results are set.
    /// </summary>
    public class CMatch
    {

        private String m_filePath;    // A specific path to a file that is read as a string
        private long m_fileSize;    // The size of file in byte
        /// <summary>
        /// Items in these collections are indexed from 1 when read through the VisualBasic
        /// Collection API, not from 0 as in .NET lists.
        /// </summary>
        private Microsoft.VisualBasic.Collection m_collHyperlinks;    // collection of Hyperlinks
        private Microsoft.VisualBasic.Collection m_collLinkSources;    // collection of Link Sources
        private Microsoft.VisualBasic.Collection m_collOLELinks;    // collection of OLE Links
        private Microsoft.VisualBasic.Collection m_collText; // collection of strings that contain matchword
        private Microsoft.VisualBasic.Collection m_collTables; // collection of tables (only for Word) that contain matchword
        private Microsoft.VisualBasic.Collection m_collHeader; // collection of header content that contain matchword
        private Microsoft.VisualBasic.Collection m_collFooter; // collection of footer content that contain matchword
        private Microsoft.VisualBasic.Collection m_collComment; // collection of comments that contain matchword
        private Microsoft.VisualBasic.Collection m_collFieldCodes; // collection of Links that contain matchword
        private Microsoft.VisualBasic.Collection m_collFootnote; // collection of footnotes that contain matchword
        private Microsoft.VisualBasic.Collection m_collBookmark; // collection of bookmarks that contain matchword
        private Microsoft.VisualBasic.Collection m_collNote;  // collection of notes that contain matchword



        /// <summary>
        /// Constructor
        /// </summary>
        public CMatch()
        {
            // All collections are created here, so the count methods cannot hit a null reference
            // unless a setter is later passed null.
            m_collHyperlinks = new Microsoft.VisualBasic.Collection(); // it holds matchword while using for Validate
            m_collLinkSources = new Microsoft.VisualBasic.Collection(); // it holds matchword while using for Validate
            m_collOLELinks = new Microsoft.VisualBasic.Collection(); // it holds matchword while using for Validate
            m_collText = new Microsoft.VisualBasic.Collection(); // it holds strings that contain the matchword while using for BuildStatisticMatch
            m_collTables = new Microsoft.VisualBasic.Collection();// it holds strings that contain the matchword while using for BuildStatisticMatch
            m_collHeader = new Microsoft.VisualBasic.Collection(); // it holds strings that contain the matchword while using for BuildStatisticMatch
            m_collFooter = new Microsoft.VisualBasic.Collection(); // it holds strings that contain the matchword while using for BuildStatisticMatch
            m_collComment = new Microsoft.VisualBasic.Collection(); // it holds strings that contain the matchword while using for BuildStatisticMatch
            m_collFieldCodes = new Microsoft.VisualBasic.Collection(); // it holds strings that contain the matchword while using for BuildStatisticMatch
            m_collFootnote = new Microsoft.VisualBasic.Collection(); // it holds strings that contain the matchword while using for BuildStatisticMatch
            m_collBookmark = new Microsoft.VisualBasic.Collection(); // it holds strings that contain the matchword while using for BuildStatisticMatch
            m_collNote = new Microsoft.VisualBasic.Collection(); // it holds strings that contain the matchword while using for BuildStatisticMatch
        }


        /// <summary>
        /// a property of CMatch
        /// </summary>
        public string getFilePath()
        {
            // Stays null until setFilePath is called, because the constructor never assigns it.
            return m_filePath;
        }


        /// <summary>
        /// a property of CMatch
        /// </summary>
        public long getFileSize()
        {
            // Stays 0 until setFileSize is called, so a 0 here does not prove the file is empty.
            return m_fileSize;
        }


        /// <summary>
        /// Set the member of m_filePath
        /// </summary>
        public void setFilePath(string fp)
        {
            // Stored as given, with no check for null, empty or a missing file.
            m_filePath = fp;
        }


        /// <summary>
        /// Set the member of m_fileSize
        /// </summary>
        public void setFileSize(long fs)
        {
            // Stored as given, so a negative size is kept unchanged.
            m_fileSize = fs;
        }
        /// <summary>
        /// Set the member of m_collHeader
        /// </summary>
        public void setHeader(Microsoft.VisualBasic.Collection coll)
        {
            // Keeps the caller's own collection, not a copy, so later changes made through the
            // caller's reference show up here. Passing null makes getHeaderCount throw.
            m_collHeader = coll;
        }

        /// <summary>
        /// Return the member of collHeader
        /// </summary>
        public Microsoft.VisualBasic.Collection getHeader()
        {
            return m_collHeader;
        }

        /// <summary>
        /// Return the member of getHeaderCount
        /// </summary>
        public long getHeaderCount()
        {
            long getHeaderCount;
            // Collection.Count is an int, so widening it to long here never changes the value.
            getHeaderCount = m_collHeader.Count;
            return getHeaderCount;
        }

        /// <summary>
        /// Set the member of collFooter
        /// </summary>
        public void setFooter(Microsoft.VisualBasic.Collection coll)
        {
            // Like the other setters, this replaces the reference; passing null makes
            // getFooterCount throw.
            m_collFooter = coll;
        }

        /// <summary>
        /// Return the member of collFooter
        /// </summary>
        public Microsoft.VisualBasic.Collection getFooter()
        {
            return m_collFooter;
        }

        /// <summary>
        /// Return the member of getFooterCount
        /// </summary>

        public long getFooterCount()
        {
            long getFooterCount;
            getFooterCount = m_collFooter.Count;
            return getFooterCount;
        }


        // FieldCodes

        /// <summary>
        /// Set the member of collFieldCodes
        /// </summary>

        public void setFieldCodes(Microsoft.VisualBasic.Collection coll)
        {
            // Replaces the reference without copying; passing null makes getFieldCodesCount throw.
            m_collFieldCodes = coll;
        }


        /// <summary>
        /// Return the member of collFieldCodes
        /// </summary>
        public Microsoft.VisualBasic.Collection getFieldCodes()
        {
            return m_collFieldCodes;
        }

        /// <summary>
        /// Return the member of getFieldCodesCount
        /// </summary>
        public long getFieldCodesCount()
        {
            long getFieldCodesCount;
            getFieldCodesCount = m_collFieldCodes.Count;
            return getFieldCodesCount;
        }


        // Footnotes

        /// <summary>
        /// Set the member of collFootnote
        /// </summary>
        public void setFootnote(Microsoft.VisualBasic.Collection coll)
        {
            // Replaces the reference without copying; passing null makes getFootnoteCount throw.
            m_collFootnote = coll;
        }


        /// <summary>
        /// Return the member of _collFootnote
        /// </summary>
        public Microsoft.VisualBasic.Collection getFootnote()
        {
            return m_collFootnote;
        }

        /// <summary>
        /// Return the member of getFootnoteCount
        /// </summary>
        public long getFootnoteCount()
        {
            long getFootnoteCount;
            getFootnoteCount = m_collFootnote.Count;
            return getFootnoteCount;
        }


        /// <summary>
        /// Set the member of collComment
        /// </summary>
        public void setComment(Microsoft.VisualBasic.Collection coll)
        {
            // Replaces the reference without copying; passing null makes getCommentCount throw.
            m_collComment = coll;
        }

        /// <summary>
        /// Return the member of collComment
        /// </summary>
        public Microsoft.VisualBasic.Collection getComment()
        {
            return m_collComment;
        }

        /// <summary>
        /// Return the member of getCommentCount
        /// </summary>
        public long getCommentCount()
        {
            long getCommentCount;
            getCommentCount = m_collComment.Count;
            return getCommentCount;
        }


        /// <summary>
        /// Set the member of collBookmark
        /// </summary>
        public void setBookmark(Microsoft.VisualBasic.Collection coll)
        {
            // Replaces the reference without copying; passing null makes getBookmarkCount throw.
            m_collBookmark = coll;
        }

        /// <summary>
        /// Return the member of collBookmark
        /// </summary>
        public Microsoft.VisualBasic.Collection getBookmark()
        {
            return m_collBookmark;
        }

        /// <summary>
        /// Return the member of getBookmarkCount
        /// </summary>
        public long getBookmarkCount()
        {
            long getBookmarkCount;
            getBookmarkCount = m_collBookmark.Count;
            return getBookmarkCount;
        }

        // Notes

        /// <summary>
        /// Set the member of collNote
        /// </summary>
        public void setNote(Microsoft.VisualBasic.Collection coll)
        {
            // Replaces the reference without copying; passing null makes getNoteCount throw.
            m_collNote = coll;
        }

        /// <summary>
        /// Return the member of collNote
        /// </summary>
        public Microsoft.VisualBasic.Collection getNote()
        {
            return m_collNote;
        }

        /// <summary>
        /// Return the member of getNoteCount
        /// </summary>
        public long getNoteCount()
        {
            long getNoteCount;
            getNoteCount = m_collNote.Count;
            return getNoteCount;
        }

        /// <summary>
        /// Set the member of collHyperlinks
        /// </summary>
        public void setHyperlinks(Microsoft.VisualBasic.Collection coll)
        {
            m_collHyperlinks = coll;
        }

        /// <summary>
        /// Return the member of collHyperlinks
        /// </summary>
        public Microsoft.VisualBasic.Collection getHyperlinks()
        {
            return m_collHyperlinks;
        }

        /// <summary>
        /// Return the member of getHyperlinksCount
        /// </summary>
        public long getHyperlinksCount()
        {

            long getHyperlinksCount;
            // While MMain.ImportOn is set, this reports 1 whatever the collection holds, even when
            // it is empty. Callers that need the real number of hyperlinks must read
            // getHyperlinks().Count instead.
            if (MMain.ImportOn)
            {

                getHyperlinksCount = 1;
            }
            else
            {

                // This branch throws if setHyperlinks was given null, while the branch above never
                // reads the collection.
                getHyperlinksCount = m_collHyperlinks.Count;
            }

            return getHyperlinksCount;
        }


        /// <summary>
        /// Set the member of LinkSources
        /// </summary>
        public void setLinkSources(Microsoft.VisualBasic.Collection coll)
        {
            m_collLinkSources = coll;
        }

        /// <summary>
        /// Return the member of collLinkSources
        /// </summary>
        public Microsoft.VisualBasic.Collection getLinkSources()
        {
            return m_collLinkSources;
        }

        /// <summary>
        /// Return the member of getLinkSourcesCount
        /// </summary>
        public long getLinkSourcesCount()
        {

            long getLinkSourcesCount;
            // This follows the same rule as getHyperlinksCount: while MMain.ImportOn is set, the
            // result is 1 no matter how many link sources are stored, including none.
            if (MMain.ImportOn)
            {

                getLinkSourcesCount = 1;
            }
            else
            {

                getLinkSourcesCount = m_collLinkSources.Count;
            }

            return getLinkSourcesCount;
        }

        /// <summary>
        /// Set the member of OLELinks
        /// </summary>
        public void setOLELinks(Microsoft.VisualBasic.Collection coll)
        {
            m_collOLELinks = coll;
        }

        /// <summary>
        /// Return the member of collOLELinks
        /// </summary>
        public Microsoft.VisualBasic.Collection getOLELinks()
        {
            return m_collOLELinks;
        }

        /// <summary>
        /// Return the member of getOLELinksCount
        /// </summary>
        public long getOLELinksCount()
        {

            long getOLELinksCount;
            // This follows the same rule as the other link counts: while MMain.ImportOn is set,
            // the result is 1 regardless of the stored OLE links.
            if (MMain.ImportOn)
            {

                getOLELinksCount = 1;
            }
            else
            {

                getOLELinksCount = m_collOLELinks.Count;
            }

            return getOLELinksCount;
        }

        /// <summary>
        /// Set the member of collTables
        /// </summary>
        public void setTables(Microsoft.VisualBasic.Collection coll)
        {
            m_collTables = coll;
        }

        /// <summary>
        /// Return the member of collTables
        /// </summary>
        public Microsoft.VisualBasic.Collection getTables()
        {
            return m_collTables;
        }

        /// <summary>
        /// Return the member of getTablesCount
        /// </summary>
        public long getTablesCount()
        {
            long getTablesCount;
            getTablesCount = m_collTables.Count;
            return getTablesCount;
        }

        // The Text

        /// <summary>
        /// Set the member of collText
        /// </summary>
        public void setText(Microsoft.VisualBasic.Collection coll)
        {
            // Replaces the reference without copying; passing null makes getTextCount throw.
            m_collText = coll;
        }

        /// <summary>
        /// Return the member of collText
        /// </summary>
        public Microsoft.VisualBasic.Collection getText()
        {
            return m_collText;
        }

        /// <summary>
        /// Return the member of getTextCount
        /// </summary>
        public long getTextCount()
        {
            long getTextCount;
            getTextCount = m_collText.Count;
            return getTextCount;
        }



    }
}
