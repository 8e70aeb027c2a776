using System;

namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// Describes one linked embedded object found during a scan: its type label, its link address
    /// and, for spreadsheets only, a cell range.
    /// </summary>
    public class cOLEObject
    {
        private string m_CollType;  // Word, Power-Point, Excel... OLE-Object
        private string m_ExcelCell;   // only fot Excel is The Cell-Range as "[A3:C10]"

        private string m_address;   // registry-Folder (for String Replacement) oder Link-Path of OLE-Object


        // The Excel address

        /// <summary>
        /// Set the member of m_ExcelCell
        /// </summary>
        public void setExcelCell(String addr)
        {
            m_ExcelCell = addr;
        }

        /// <summary>
        /// Return the member of m_ExcelCell
        /// </summary>
        public string getExcelCell()
        {

            return m_ExcelCell;

        }


        /// <summary>
        /// Set the member of m_address
        /// </summary>
        public void setAddress(String addr)
        {
            m_address = addr;
        }

        /// <summary>
        /// Return the Address
        /// </summary>
        public string getAddress()
        {

            return m_address;

        }


        /// <summary>
        /// Set the Type 
        /// </summary>
        public void setCollType(String myType)
        {
            m_CollType = myType;
        }

        /// <summary>
        /// Return the Type
        /// </summary>
        public string getCollType()
        {

            return m_CollType;

        }


        /// <summary>
        /// Constructor
        /// </summary>
        public cOLEObject()
        {
            // These defaults mean no getter returns null unless a setter is given null. The type
            // starts as a generic label, and the address and cell range start as empty strings.
            m_CollType = "OLE Object";
            m_address = "";
            m_ExcelCell = "" ;
        }

    }
}
