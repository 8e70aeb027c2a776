/*
 * Toggles a file's read-only flag through cFileWork, which checks that the path exists before each
 * change. It also defines CHyperlink, a record with the same fields and accessors as CLinkSources
 * but labelled "Hyperlink".
 */
using Alphaleonis.Win32.Filesystem;

namespace Cynotia.ReplaceMagic
{
    public class cFileWork
    {
        public cFileWork()
        {
        }

        /// <summary>
        /// Clears the read-only flag only when the path exists; otherwise the call does nothing.
        /// </summary>
        public void RemoteReadOnly(string officeDocument)
        {
            if (File.Exists(officeDocument))
            {
                FileInfo objFileInfo = new FileInfo(officeDocument);
                objFileInfo.IsReadOnly = false;
            }
        }

        /// <summary>
        /// Sets the read-only flag, again only for a path that exists.
        /// </summary>
        public void SetReadOnly(string officeDocument)
        {
            if (File.Exists(officeDocument))
            {
                FileInfo objFileInfo = new FileInfo(officeDocument);
                objFileInfo.IsReadOnly = true;
            }
        }
    }

    public class CHyperlink
    {
        /// <summary>
        /// The constructor assigns this label again, and setCollType can replace it afterwards.
        /// </summary>
        private string m_CollType = "Hyperlink";
        private string m_ExcelCell;
        private string m_address;
        private string m_screenTip;
        private string m_textToDisplay;

        public void setExcelCell(string addr)
        {
            m_ExcelCell = addr;
        }

        public string getExcelCell()
        {
            return m_ExcelCell;
        }

        public void setAddress(string addr)
        {
            m_address = addr;
        }

        public string getAddress()
        {
            return m_address;
        }

        public void setScreenTip(string st)
        {
            m_screenTip = st;
        }

        public string getScreenTip()
        {
            return m_screenTip;
        }

        public void setTextToDisplay(string txt)
        {
            m_textToDisplay = txt;
        }

        public string getTextToDisplay()
        {
            return m_textToDisplay;
        }

        public void setCollType(string myType)
        {
            m_CollType = myType;
        }

        public string getCollType()
        {
            return m_CollType;
        }

        /// <summary>
        /// Starts with an empty cell and address and "n/a" for screen tip and display text, so
        /// getters return these placeholders, never null, until a setter runs.
        /// </summary>
        public CHyperlink()
        {
            m_CollType = "Hyperlink";
            m_address = "";
            m_screenTip = "n/a";
            m_textToDisplay = "n/a";
            m_ExcelCell = "";
        }
    }
}
