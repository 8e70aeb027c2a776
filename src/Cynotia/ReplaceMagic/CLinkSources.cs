/*
 * Plain record for one link source found in a spreadsheet. It holds the cell, target address,
 * screen tip and display text, plus a type label, each reached through get/set pairs.
 */
namespace Cynotia.ReplaceMagic
{
    public class CLinkSources 
    {
       private string m_CollType = "Link Source";
        private string m_ExcelCell;
       private string m_address;
       private string m_screenTip;
       private string m_textToDisplay;

       /// <summary>
       /// Stores the cell reference exactly as given, with no format check.
       /// </summary>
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
       /// Defaults are an empty cell and address, "n/a" for screen tip and display text, and the
       /// type label "Link Source". Unset values therefore read as placeholders rather than null,
       /// and setCollType can overwrite the label.
       /// </summary>
       public CLinkSources()
       {
           m_CollType = "Link Source";
           m_address = "";
           m_screenTip = "n/a";
           m_textToDisplay = "n/a";
           m_ExcelCell = "";
       }
    }
}
