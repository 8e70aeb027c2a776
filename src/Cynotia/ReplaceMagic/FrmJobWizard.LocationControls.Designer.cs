using System.Runtime.CompilerServices;
using Cynotia.ReplaceMagic.Properties;
using Microsoft.VisualBasic;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmJobWizard : Telerik.WinControls.UI.RadForm
    {
        internal virtual Telerik.WinControls.UI.RadRadioButton chkFilesFolders
        {
            get { return _chkFilesFolders; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkFilesFolders = value; }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton chkOnlyFolders
        {
            get { return _chkOnlyFolders; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkOnlyFolders = value; }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton chkOnlyFiles
        {
            get { return _chkOnlyFiles; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkOnlyFiles = value; }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel2
        {
            get { return _RadLabel2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabel2 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadListView lstExcludeFolders
        {
            get { return _lstExcludeFolders; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lstExcludeFolders = value; }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtString
        {
            get { return _txtString; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtString = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnClearList
        {
            get { return _btnClearList; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _btnClearList = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnAddString
        {
            get { return _btnAddString; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _btnAddString = value; }
        }

        internal virtual Telerik.WinControls.UI.RadSplitContainer RadSplitContainer2
        {
            get { return _RadSplitContainer2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadSplitContainer2 = value; }
        }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel11
        {
            get { return _SplitPanel11; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _SplitPanel11 = value; }
        }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel12
        {
            get { return _SplitPanel12; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _SplitPanel12 = value; }
        }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel13
        {
            get { return _SplitPanel13; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _SplitPanel13 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnMoveLeftAll
        {
            get { return _btnMoveLeftAll; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _btnMoveLeftAll = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButton1
        {
            get { return _RadButton1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadButton1 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButton2
        {
            get { return _RadButton2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadButton2 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnExtendedNetworkFolders
        {
            get { return _btnExtendedNetworkFolders; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _btnExtendedNetworkFolders = value; }
        }

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DirListBox lstFolders
        {
            get { return _lstFolders; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lstFolders = value; }
        }

        internal virtual Microsoft.VisualBasic.Compatibility.VB6.DriveListBox lstDrives
        {
            get { return _lstDrives; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lstDrives = value; }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton2
        {
            get { return _RadRadioButton2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadRadioButton2 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton1
        {
            get { return _RadRadioButton1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadRadioButton1 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButton3
        {
            get { return _RadButton3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadButton3 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButton5
        {
            get { return _RadButton5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadButton5 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButton6
        {
            get { return _RadButton6; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadButton6 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox RadTextBox1
        {
            get { return _RadTextBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadTextBox1 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadListView RadListView1
        {
            get { return _RadListView1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadListView1 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton RadRadioButton3
        {
            get { return _RadRadioButton3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadRadioButton3 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblInfo2
        {
            get { return _lblInfo2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblInfo2 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadListView RadListView2
        {
            get { return _RadListView2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadListView2 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox1
        {
            get { return _RadCheckBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadCheckBox1 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblInfo1
        {
            get { return _lblInfo1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblInfo1 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblSelectedFolder
        {
            get { return _lblSelectedFolder; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblSelectedFolder = value; }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtSelectedFolder
        {
            get { return _txtSelectedFolder; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtSelectedFolder = value; }
        }

        internal virtual Telerik.WinControls.UI.RadSplitContainer RadSplitContainer3
        {
            get { return _RadSplitContainer3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadSplitContainer3 = value; }
        }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel14
        {
            get { return _SplitPanel14; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _SplitPanel14 = value; }
        }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel15
        {
            get { return _SplitPanel15; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _SplitPanel15 = value; }
        }

        internal virtual Telerik.WinControls.UI.SplitPanel SplitPanel16
        {
            get { return _SplitPanel16; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _SplitPanel16 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButton7
        {
            get { return _RadButton7; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadButton7 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnMoveRightAll
        {
            get { return _btnMoveRightAll; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _btnMoveRightAll = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButton8
        {
            get { return _RadButton8; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadButton8 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButton9
        {
            get { return _RadButton9; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadButton9 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnAddUserExtension
        {
            get { return _btnAddUserExtension; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _btnAddUserExtension = value; }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtAddUserExtension
        {
            get { return _txtAddUserExtension; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtAddUserExtension = value; }
        }

        internal virtual System.Windows.Forms.ListBox lstAvailableFilters
        {
            get { return _lstAvailableFilters; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lstAvailableFilters = value; }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton radioReplacementProcess
        {
            get { return _radioReplacementProcess; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _radioReplacementProcess = value; }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton radioScanProcess
        {
            get { return _radioScanProcess; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _radioScanProcess = value; }
        }

        internal virtual System.Windows.Forms.ListBox lstSelectedFilters
        {
            get { return _lstSelectedFilters; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lstSelectedFilters = value; }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSubfolders
        {
            get { return _chkSubfolders; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkSubfolders = value; }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBoxElement chkSkipFilesWithoutLinks
        {
            get { return _chkSkipFilesWithoutLinks; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkSkipFilesWithoutLinks = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButtonElement btnChoseDate
        {
            get { return _btnChoseDate; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _btnChoseDate = value; }
        }

        internal virtual Telerik.WinControls.UI.RadLabelElement lblModificationDate
        {
            get { return _lblModificationDate; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblModificationDate = value; }
        }

        internal virtual Telerik.WinControls.UI.RadDropDownListElement ddWhatDate
        {
            get { return _ddWhatDate; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ddWhatDate = value; }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSkipFilesWithoutLinks2
        {
            get { return _chkSkipFilesWithoutLinks2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkSkipFilesWithoutLinks2 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox2
        {
            get { return _RadCheckBox2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadCheckBox2 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox3
        {
            get { return _RadCheckBox3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadCheckBox3 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnChoseDate2
        {
            get { return _btnChoseDate2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _btnChoseDate2 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadLabel lblModificationDate2
        {
            get { return _lblModificationDate2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblModificationDate2 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadDropDownList ddWhatDate2
        {
            get { return _ddWhatDate2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ddWhatDate2 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel3
        {
            get { return _RadLabel3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabel3 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton RadButton4
        {
            get { return _RadButton4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadButton4 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnSaveStrings
        {
            get { return _btnSaveStrings; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _btnSaveStrings = value; }
        }

        internal virtual Telerik.WinControls.UI.RadTextBox txtSaveName
        {
            get { return _txtSaveName; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtSaveName = value; }
        }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel4
        {
            get { return _RadLabel4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadLabel4 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadDropDownList ddSavedStrings
        {
            get { return _ddSavedStrings; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ddSavedStrings = value; }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSaveSearchReplaceStrings
        {
            get { return _chkSaveSearchReplaceStrings; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkSaveSearchReplaceStrings = value; }
        }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkSaveConfiguration
        {
            get { return _chkSaveConfiguration; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _chkSaveConfiguration = value; }
        }

        internal virtual Telerik.WinControls.UI.RadButton btnAddStrings
        {
            get { return _btnAddStrings; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _btnAddStrings = value; }
        }

        internal virtual Telerik.WinControls.UI.RadPageView rpvLinksTypes
        {
            get { return _rpvLinksTypes; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _rpvLinksTypes = value; }
        }

        internal virtual Telerik.WinControls.UI.RadPageViewPage RadPageViewPage1
        {
            get { return _RadPageViewPage1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _RadPageViewPage1 = value; }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton rbAllLinks
        {
            get { return _rbAllLinks; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _rbAllLinks = value; }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton rbOnlyHyperlinks
        {
            get { return _rbOnlyHyperlinks; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _rbOnlyHyperlinks = value; }
        }

        internal virtual Telerik.WinControls.UI.RadRadioButton rbOnlyFileLinks
        {
            get { return _rbOnlyFileLinks; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _rbOnlyFileLinks = value; }
        }
    }
}
