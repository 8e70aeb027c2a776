using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated()]
    public partial class FrmJobWizard : RadForm
    {
        private IContainer components;

        [DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private RadWizard _wizJob1;
        internal RadWizard wizJob1
        {
            [DebuggerStepThrough()]
            get
            {
                return _wizJob1;
            }

            [DebuggerStepThrough()]
            set
            {
                _wizJob1 = value;
            }
        }

        private WizardCompletionPage _WizardCompletionPage1;
        internal WizardCompletionPage WizardCompletionPage1
        {
            [DebuggerStepThrough()]
            get
            {
                return _WizardCompletionPage1;
            }

            [DebuggerStepThrough()]
            set
            {
                _WizardCompletionPage1 = value;
            }
        }

        private Panel _Panel3;
        internal Panel Panel3
        {
            [DebuggerStepThrough()]
            get
            {
                return _Panel3;
            }

            [DebuggerStepThrough()]
            set
            {
                _Panel3 = value;
            }
        }

        private Panel _Panel1;
        internal Panel Panel1
        {
            [DebuggerStepThrough()]
            get
            {
                return _Panel1;
            }

            [DebuggerStepThrough()]
            set
            {
                _Panel1 = value;
            }
        }

        private Panel _Panel2;
        internal Panel Panel2
        {
            [DebuggerStepThrough()]
            get
            {
                return _Panel2;
            }

            [DebuggerStepThrough()]
            set
            {
                _Panel2 = value;
            }
        }

        private Panel _Panel4;
        internal Panel Panel4
        {
            [DebuggerStepThrough()]
            get
            {
                return _Panel4;
            }

            [DebuggerStepThrough()]
            set
            {
                _Panel4 = value;
            }
        }

        private Panel _Panel5;
        internal Panel Panel5
        {
            [DebuggerStepThrough()]
            get
            {
                return _Panel5;
            }

            [DebuggerStepThrough()]
            set
            {
                _Panel5 = value;
            }
        }

        private Panel _Panel6;
        internal Panel Panel6
        {
            [DebuggerStepThrough()]
            get
            {
                return _Panel6;
            }

            [DebuggerStepThrough()]
            set
            {
                _Panel6 = value;
            }
        }

        private Panel _Panel7;
        internal Panel Panel7
        {
            [DebuggerStepThrough()]
            get
            {
                return _Panel7;
            }

            [DebuggerStepThrough()]
            set
            {
                _Panel7 = value;
            }
        }

        private WizardWelcomePage _WizardWelcomePage1;
        internal WizardWelcomePage WizardWelcomePage1
        {
            [DebuggerStepThrough()]
            get
            {
                return _WizardWelcomePage1;
            }

            [DebuggerStepThrough()]
            set
            {
                _WizardWelcomePage1 = value;
            }
        }

        private WizardPage _WizardPage1;
        internal WizardPage WizardPage1
        {
            [DebuggerStepThrough()]
            get
            {
                return _WizardPage1;
            }

            [DebuggerStepThrough()]
            set
            {
                _WizardPage1 = value;
            }
        }

        private WizardPage _WizardPage2;
        internal WizardPage WizardPage2
        {
            [DebuggerStepThrough()]
            get
            {
                return _WizardPage2;
            }

            [DebuggerStepThrough()]
            set
            {
                _WizardPage2 = value;
            }
        }

        private WizardPage _WizardPage3;
        internal WizardPage WizardPage3
        {
            [DebuggerStepThrough()]
            get
            {
                return _WizardPage3;
            }

            [DebuggerStepThrough()]
            set
            {
                _WizardPage3 = value;
            }
        }

        private WizardPage _WizardPage4;
        internal WizardPage WizardPage4
        {
            [DebuggerStepThrough()]
            get
            {
                return _WizardPage4;
            }

            [DebuggerStepThrough()]
            set
            {
                _WizardPage4 = value;
            }
        }

        private WizardPage _WizardPage5;
        internal WizardPage WizardPage5
        {
            [DebuggerStepThrough()]
            get
            {
                return _WizardPage5;
            }

            [DebuggerStepThrough()]
            set
            {
                _WizardPage5 = value;
            }
        }

        private Telerik.WinControls.RadThemeManager _RadThemeManager1;
        internal Telerik.WinControls.RadThemeManager RadThemeManager1
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadThemeManager1;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadThemeManager1 = value;
            }
        }

        private Panel _Panel8;
        internal Panel Panel8
        {
            [DebuggerStepThrough()]
            get
            {
                return _Panel8;
            }

            [DebuggerStepThrough()]
            set
            {
                _Panel8 = value;
            }
        }

        private Panel _Panel9;
        internal Panel Panel9
        {
            [DebuggerStepThrough()]
            get
            {
                return _Panel9;
            }

            [DebuggerStepThrough()]
            set
            {
                _Panel9 = value;
            }
        }

        private Panel _Panel10;
        internal Panel Panel10
        {
            [DebuggerStepThrough()]
            get
            {
                return _Panel10;
            }

            [DebuggerStepThrough()]
            set
            {
                _Panel10 = value;
            }
        }

        private Panel _Panel11;
        internal Panel Panel11
        {
            [DebuggerStepThrough()]
            get
            {
                return _Panel11;
            }

            [DebuggerStepThrough()]
            set
            {
                _Panel11 = value;
            }
        }

        private Panel _Panel12;
        internal Panel Panel12
        {
            [DebuggerStepThrough()]
            get
            {
                return _Panel12;
            }

            [DebuggerStepThrough()]
            set
            {
                _Panel12 = value;
            }
        }

        private WizardPage _WizardPage6;
        internal WizardPage WizardPage6
        {
            [DebuggerStepThrough()]
            get
            {
                return _WizardPage6;
            }

            [DebuggerStepThrough()]
            set
            {
                _WizardPage6 = value;
            }
        }

        private WizardPage _WizardPage7;
        internal WizardPage WizardPage7
        {
            [DebuggerStepThrough()]
            get
            {
                return _WizardPage7;
            }

            [DebuggerStepThrough()]
            set
            {
                _WizardPage7 = value;
            }
        }

        private WizardPage _WizardPage8;
        internal WizardPage WizardPage8
        {
            [DebuggerStepThrough()]
            get
            {
                return _WizardPage8;
            }

            [DebuggerStepThrough()]
            set
            {
                _WizardPage8 = value;
            }
        }

        private WizardPage _WizardPage9;
        internal WizardPage WizardPage9
        {
            [DebuggerStepThrough()]
            get
            {
                return _WizardPage9;
            }

            [DebuggerStepThrough()]
            set
            {
                _WizardPage9 = value;
            }
        }

        private WizardPage _WizardPage10;
        internal WizardPage WizardPage10
        {
            [DebuggerStepThrough()]
            get
            {
                return _WizardPage10;
            }

            [DebuggerStepThrough()]
            set
            {
                _WizardPage10 = value;
            }
        }

        private RadLabel _lblWizardDescription;
        internal RadLabel lblWizardDescription
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblWizardDescription;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblWizardDescription = value;
            }
        }

        private RadSplitContainer _spRecurrence;
        internal RadSplitContainer spRecurrence
        {
            [DebuggerStepThrough()]
            get
            {
                return _spRecurrence;
            }

            [DebuggerStepThrough()]
            set
            {
                _spRecurrence = value;
            }
        }

        private SplitPanel _spJobTime;
        internal SplitPanel spJobTime
        {
            [DebuggerStepThrough()]
            get
            {
                return _spJobTime;
            }

            [DebuggerStepThrough()]
            set
            {
                _spJobTime = value;
            }
        }

        private RadLabel _lblJobStart;
        internal RadLabel lblJobStart
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblJobStart;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblJobStart = value;
            }
        }

        private RadTimePicker _tpJobStart;
        internal RadTimePicker tpJobStart
        {
            [DebuggerStepThrough()]
            get
            {
                return _tpJobStart;
            }

            [DebuggerStepThrough()]
            set
            {
                _tpJobStart = value;
            }
        }

        private SplitPanel _spRecurrencePattern;
        internal SplitPanel spRecurrencePattern
        {
            [DebuggerStepThrough()]
            get
            {
                return _spRecurrencePattern;
            }

            [DebuggerStepThrough()]
            set
            {
                _spRecurrencePattern = value;
            }
        }

        private SplitPanel _spRecurrenceRange;
        internal SplitPanel spRecurrenceRange
        {
            [DebuggerStepThrough()]
            get
            {
                return _spRecurrenceRange;
            }

            [DebuggerStepThrough()]
            set
            {
                _spRecurrenceRange = value;
            }
        }

        private RadRadioButton _radioSharePoint;
        internal RadRadioButton radioSharePoint
        {
            [DebuggerStepThrough()]
            get
            {
                return _radioSharePoint;
            }

            [DebuggerStepThrough()]
            set
            {
                _radioSharePoint = value;
            }
        }

        private RadRadioButton _radioFileSystem;
        internal RadRadioButton radioFileSystem
        {
            [DebuggerStepThrough()]
            get
            {
                return _radioFileSystem;
            }

            [DebuggerStepThrough()]
            set
            {
                _radioFileSystem = value;
            }
        }

        private RadTextBox _txtURL;
        internal RadTextBox txtURL
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtURL;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtURL = value;
            }
        }

        private RadGroupBox _grpConnectionDetails;
        internal RadGroupBox grpConnectionDetails
        {
            [DebuggerStepThrough()]
            get
            {
                return _grpConnectionDetails;
            }

            [DebuggerStepThrough()]
            set
            {
                _grpConnectionDetails = value;
            }
        }

        private RadButton _btnShowPassword;
        internal RadButton btnShowPassword
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnShowPassword;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnShowPassword = value;
            }
        }

        private RadDropDownList _drpAuthenticationMode;
        internal RadDropDownList drpAuthenticationMode
        {
            [DebuggerStepThrough()]
            get
            {
                return _drpAuthenticationMode;
            }

            [DebuggerStepThrough()]
            set
            {
                _drpAuthenticationMode = value;
            }
        }

        private RadLabel _lblLastConnection;
        internal RadLabel lblLastConnection
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblLastConnection;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblLastConnection = value;
            }
        }

        private RadTextBox _txtPassword;
        internal RadTextBox txtPassword
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtPassword;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtPassword = value;
            }
        }

        private RadTextBox _txtUsername;
        internal RadTextBox txtUsername
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtUsername;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtUsername = value;
            }
        }

        private RadLabel _lblPassword;
        internal RadLabel lblPassword
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblPassword;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblPassword = value;
            }
        }

        private RadLabel _lblUsername;
        internal RadLabel lblUsername
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblUsername;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblUsername = value;
            }
        }

        private RadLabel _lblAuthenticationMode;
        internal RadLabel lblAuthenticationMode
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblAuthenticationMode;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblAuthenticationMode = value;
            }
        }

        private RadDropDownList _ddConnectionHistory;
        internal RadDropDownList ddConnectionHistory
        {
            [DebuggerStepThrough()]
            get
            {
                return _ddConnectionHistory;
            }

            [DebuggerStepThrough()]
            set
            {
                _ddConnectionHistory = value;
            }
        }

        private RadLabel _lblConnectionHistory;
        internal RadLabel lblConnectionHistory
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblConnectionHistory;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblConnectionHistory = value;
            }
        }

        private RadCheckBox _chkRememberPassword;
        internal RadCheckBox chkRememberPassword
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkRememberPassword;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkRememberPassword = value;
            }
        }

        private RadLabel _lblSharePointURL;
        internal RadLabel lblSharePointURL
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblSharePointURL;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblSharePointURL = value;
            }
        }

        private RadButton _btnTestConnection;
        internal RadButton btnTestConnection
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnTestConnection;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnTestConnection = value;
            }
        }

        private RadMenuButtonItem _spAddSharePoint;
        internal RadMenuButtonItem spAddSharePoint
        {
            [DebuggerStepThrough()]
            get
            {
                return _spAddSharePoint;
            }

            [DebuggerStepThrough()]
            set
            {
                _spAddSharePoint = value;
            }
        }

        private RadMenuButtonItem _btnClearTreeView;
        internal RadMenuButtonItem btnClearTreeView
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnClearTreeView;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnClearTreeView = value;
            }
        }

        private RadSplitContainer _splitSharePointBrowser1;
        internal RadSplitContainer splitSharePointBrowser1
        {
            [DebuggerStepThrough()]
            get
            {
                return _splitSharePointBrowser1;
            }

            [DebuggerStepThrough()]
            set
            {
                _splitSharePointBrowser1 = value;
            }
        }

        private SplitPanel _SplitPanel1;
        internal SplitPanel SplitPanel1
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel1;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel1 = value;
            }
        }

        private SplitPanel _SplitPanel2;
        internal SplitPanel SplitPanel2
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel2;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel2 = value;
            }
        }

        private SplitPanel _SplitPanel3;
        internal SplitPanel SplitPanel3
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel3;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel3 = value;
            }
        }

        private RadButton _btnMoveAllRight;
        internal RadButton btnMoveAllRight
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnMoveAllRight;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnMoveAllRight = value;
            }
        }

        private RadButton _btnMoveAllLeft;
        internal RadButton btnMoveAllLeft
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnMoveAllLeft;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnMoveAllLeft = value;
            }
        }

        private RadButton _btnMoveLeft;
        internal RadButton btnMoveLeft
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnMoveLeft;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnMoveLeft = value;
            }
        }

        private RadButton _btnMoveRight;
        internal RadButton btnMoveRight
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnMoveRight;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnMoveRight = value;
            }
        }

        private RadTreeView _rtvSharePoint;
        internal RadTreeView rtvSharePoint
        {
            [DebuggerStepThrough()]
            get
            {
                return _rtvSharePoint;
            }

            [DebuggerStepThrough()]
            set
            {
                _rtvSharePoint = value;
            }
        }

        private RadSplitContainer _RadSplitContainer1;
        internal RadSplitContainer RadSplitContainer1
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadSplitContainer1;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadSplitContainer1 = value;
            }
        }

        private SplitPanel _SplitPanel4;
        internal SplitPanel SplitPanel4
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel4;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel4 = value;
            }
        }

        private SplitPanel _SplitPanel5;
        internal SplitPanel SplitPanel5
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel5;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel5 = value;
            }
        }

        private SplitPanel _SplitPanel6;
        internal SplitPanel SplitPanel6
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel6;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel6 = value;
            }
        }

        private SplitPanel _SplitPanel7;
        internal SplitPanel SplitPanel7
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel7;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel7 = value;
            }
        }

        private SplitPanel _SplitPanel8;
        internal SplitPanel SplitPanel8
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel8;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel8 = value;
            }
        }

        private SplitPanel _SplitPanel9;
        internal SplitPanel SplitPanel9
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel9;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel9 = value;
            }
        }

        private SplitPanel _SplitPanel10;
        internal SplitPanel SplitPanel10
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel10;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel10 = value;
            }
        }

        private RadProgressBar _pbLoadSharePoint;
        internal RadProgressBar pbLoadSharePoint
        {
            [DebuggerStepThrough()]
            get
            {
                return _pbLoadSharePoint;
            }

            [DebuggerStepThrough()]
            set
            {
                _pbLoadSharePoint = value;
            }
        }

        private RadLabel _RadLabel1;
        internal RadLabel RadLabel1
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadLabel1;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadLabel1 = value;
            }
        }

        private RadListView _lstSelectedFolders;
        internal RadListView lstSelectedFolders
        {
            [DebuggerStepThrough()]
            get
            {
                return _lstSelectedFolders;
            }

            [DebuggerStepThrough()]
            set
            {
                _lstSelectedFolders = value;
            }
        }

        private RadRadioButton _chkFilesFolders;
        internal RadRadioButton chkFilesFolders
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkFilesFolders;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkFilesFolders = value;
            }
        }

        private RadRadioButton _chkOnlyFolders;
        internal RadRadioButton chkOnlyFolders
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkOnlyFolders;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkOnlyFolders = value;
            }
        }

        private RadRadioButton _chkOnlyFiles;
        internal RadRadioButton chkOnlyFiles
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkOnlyFiles;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkOnlyFiles = value;
            }
        }

        private RadLabel _RadLabel2;
        internal RadLabel RadLabel2
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadLabel2;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadLabel2 = value;
            }
        }

        private RadListView _lstExcludeFolders;
        internal RadListView lstExcludeFolders
        {
            [DebuggerStepThrough()]
            get
            {
                return _lstExcludeFolders;
            }

            [DebuggerStepThrough()]
            set
            {
                _lstExcludeFolders = value;
            }
        }

        private RadTextBox _txtString;
        internal RadTextBox txtString
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtString;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtString = value;
            }
        }

        private RadButton _btnClearList;
        internal RadButton btnClearList
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnClearList;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnClearList = value;
            }
        }

        private RadButton _btnAddString;
        internal RadButton btnAddString
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnAddString;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnAddString = value;
            }
        }

        private RadSplitContainer _RadSplitContainer2;
        internal RadSplitContainer RadSplitContainer2
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadSplitContainer2;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadSplitContainer2 = value;
            }
        }

        private SplitPanel _SplitPanel11;
        internal SplitPanel SplitPanel11
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel11;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel11 = value;
            }
        }

        private SplitPanel _SplitPanel12;
        internal SplitPanel SplitPanel12
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel12;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel12 = value;
            }
        }

        private SplitPanel _SplitPanel13;
        internal SplitPanel SplitPanel13
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel13;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel13 = value;
            }
        }

        private RadButton _btnMoveLeftAll;
        internal RadButton btnMoveLeftAll
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnMoveLeftAll;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnMoveLeftAll = value;
            }
        }

        private RadButton _RadButton1;
        internal RadButton RadButton1
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadButton1;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadButton1 = value;
            }
        }

        private RadButton _RadButton2;
        internal RadButton RadButton2
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadButton2;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadButton2 = value;
            }
        }

        private RadButton _btnExtendedNetworkFolders;
        internal RadButton btnExtendedNetworkFolders
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnExtendedNetworkFolders;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnExtendedNetworkFolders = value;
            }
        }

        private DirListBox _lstFolders;
        internal DirListBox lstFolders
        {
            [DebuggerStepThrough()]
            get
            {
                return _lstFolders;
            }

            [DebuggerStepThrough()]
            set
            {
                _lstFolders = value;
            }
        }

        private DriveListBox _lstDrives;
        internal DriveListBox lstDrives
        {
            [DebuggerStepThrough()]
            get
            {
                return _lstDrives;
            }

            [DebuggerStepThrough()]
            set
            {
                _lstDrives = value;
            }
        }

        private RadRadioButton _RadRadioButton2;
        internal RadRadioButton RadRadioButton2
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadRadioButton2;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadRadioButton2 = value;
            }
        }

        private RadRadioButton _RadRadioButton1;
        internal RadRadioButton RadRadioButton1
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadRadioButton1;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadRadioButton1 = value;
            }
        }

        private RadButton _RadButton3;
        internal RadButton RadButton3
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadButton3;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadButton3 = value;
            }
        }

        private RadButton _RadButton5;
        internal RadButton RadButton5
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadButton5;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadButton5 = value;
            }
        }

        private RadButton _RadButton6;
        internal RadButton RadButton6
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadButton6;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadButton6 = value;
            }
        }

        private RadTextBox _RadTextBox1;
        internal RadTextBox RadTextBox1
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadTextBox1;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadTextBox1 = value;
            }
        }

        private RadListView _RadListView1;
        internal RadListView RadListView1
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadListView1;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadListView1 = value;
            }
        }

        private RadRadioButton _RadRadioButton3;
        internal RadRadioButton RadRadioButton3
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadRadioButton3;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadRadioButton3 = value;
            }
        }

        private RadLabel _lblInfo2;
        internal RadLabel lblInfo2
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblInfo2;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblInfo2 = value;
            }
        }

        private RadListView _RadListView2;
        internal RadListView RadListView2
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadListView2;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadListView2 = value;
            }
        }

        private RadCheckBox _RadCheckBox1;
        internal RadCheckBox RadCheckBox1
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadCheckBox1;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadCheckBox1 = value;
            }
        }

        private RadLabel _lblInfo1;
        internal RadLabel lblInfo1
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblInfo1;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblInfo1 = value;
            }
        }

        private RadLabel _lblSelectedFolder;
        internal RadLabel lblSelectedFolder
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblSelectedFolder;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblSelectedFolder = value;
            }
        }

        private RadTextBox _txtSelectedFolder;
        internal RadTextBox txtSelectedFolder
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtSelectedFolder;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtSelectedFolder = value;
            }
        }

        private RadSplitContainer _RadSplitContainer3;
        internal RadSplitContainer RadSplitContainer3
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadSplitContainer3;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadSplitContainer3 = value;
            }
        }

        private SplitPanel _SplitPanel14;
        internal SplitPanel SplitPanel14
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel14;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel14 = value;
            }
        }

        private SplitPanel _SplitPanel15;
        internal SplitPanel SplitPanel15
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel15;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel15 = value;
            }
        }

        private SplitPanel _SplitPanel16;
        internal SplitPanel SplitPanel16
        {
            [DebuggerStepThrough()]
            get
            {
                return _SplitPanel16;
            }

            [DebuggerStepThrough()]
            set
            {
                _SplitPanel16 = value;
            }
        }

        private RadButton _RadButton7;
        internal RadButton RadButton7
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadButton7;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadButton7 = value;
            }
        }

        private RadButton _btnMoveRightAll;
        internal RadButton btnMoveRightAll
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnMoveRightAll;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnMoveRightAll = value;
            }
        }

        private RadButton _RadButton8;
        internal RadButton RadButton8
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadButton8;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadButton8 = value;
            }
        }

        private RadButton _RadButton9;
        internal RadButton RadButton9
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadButton9;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadButton9 = value;
            }
        }

        private RadButton _btnAddUserExtension;
        internal RadButton btnAddUserExtension
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnAddUserExtension;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnAddUserExtension = value;
            }
        }

        private RadTextBox _txtAddUserExtension;
        internal RadTextBox txtAddUserExtension
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtAddUserExtension;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtAddUserExtension = value;
            }
        }

        private ListBox _lstAvailableFilters;
        internal ListBox lstAvailableFilters
        {
            [DebuggerStepThrough()]
            get
            {
                return _lstAvailableFilters;
            }

            [DebuggerStepThrough()]
            set
            {
                _lstAvailableFilters = value;
            }
        }

        private RadRadioButton _radioReplacementProcess;
        internal RadRadioButton radioReplacementProcess
        {
            [DebuggerStepThrough()]
            get
            {
                return _radioReplacementProcess;
            }

            [DebuggerStepThrough()]
            set
            {
                _radioReplacementProcess = value;
            }
        }

        private RadRadioButton _radioScanProcess;
        internal RadRadioButton radioScanProcess
        {
            [DebuggerStepThrough()]
            get
            {
                return _radioScanProcess;
            }

            [DebuggerStepThrough()]
            set
            {
                _radioScanProcess = value;
            }
        }

        private ListBox _lstSelectedFilters;
        internal ListBox lstSelectedFilters
        {
            [DebuggerStepThrough()]
            get
            {
                return _lstSelectedFilters;
            }

            [DebuggerStepThrough()]
            set
            {
                _lstSelectedFilters = value;
            }
        }

        private RadCheckBox _chkSubfolders;
        internal RadCheckBox chkSubfolders
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkSubfolders;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkSubfolders = value;
            }
        }

        private RadCheckBoxElement _chkSkipFilesWithoutLinks;
        internal RadCheckBoxElement chkSkipFilesWithoutLinks
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkSkipFilesWithoutLinks;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkSkipFilesWithoutLinks = value;
            }
        }

        private RadButtonElement _btnChoseDate;
        internal RadButtonElement btnChoseDate
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnChoseDate;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnChoseDate = value;
            }
        }

        private RadLabelElement _lblModificationDate;
        internal RadLabelElement lblModificationDate
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblModificationDate;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblModificationDate = value;
            }
        }

        private RadDropDownListElement _ddWhatDate;
        internal RadDropDownListElement ddWhatDate
        {
            [DebuggerStepThrough()]
            get
            {
                return _ddWhatDate;
            }

            [DebuggerStepThrough()]
            set
            {
                _ddWhatDate = value;
            }
        }

        private RadCheckBox _chkSkipFilesWithoutLinks2;
        internal RadCheckBox chkSkipFilesWithoutLinks2
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkSkipFilesWithoutLinks2;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkSkipFilesWithoutLinks2 = value;
            }
        }

        private RadCheckBox _RadCheckBox2;
        internal RadCheckBox RadCheckBox2
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadCheckBox2;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadCheckBox2 = value;
            }
        }

        private RadCheckBox _RadCheckBox3;
        internal RadCheckBox RadCheckBox3
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadCheckBox3;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadCheckBox3 = value;
            }
        }

        private RadButton _btnChoseDate2;
        internal RadButton btnChoseDate2
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnChoseDate2;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnChoseDate2 = value;
            }
        }

        private RadLabel _lblModificationDate2;
        internal RadLabel lblModificationDate2
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblModificationDate2;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblModificationDate2 = value;
            }
        }

        private RadDropDownList _ddWhatDate2;
        internal RadDropDownList ddWhatDate2
        {
            [DebuggerStepThrough()]
            get
            {
                return _ddWhatDate2;
            }

            [DebuggerStepThrough()]
            set
            {
                _ddWhatDate2 = value;
            }
        }

        private RadLabel _RadLabel3;
        internal RadLabel RadLabel3
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadLabel3;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadLabel3 = value;
            }
        }

        private RadButton _RadButton4;
        internal RadButton RadButton4
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadButton4;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadButton4 = value;
            }
        }

        private RadButton _btnSaveStrings;
        internal RadButton btnSaveStrings
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnSaveStrings;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnSaveStrings = value;
            }
        }

        private RadTextBox _txtSaveName;
        internal RadTextBox txtSaveName
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtSaveName;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtSaveName = value;
            }
        }

        private RadLabel _RadLabel4;
        internal RadLabel RadLabel4
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadLabel4;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadLabel4 = value;
            }
        }

        private RadDropDownList _ddSavedStrings;
        internal RadDropDownList ddSavedStrings
        {
            [DebuggerStepThrough()]
            get
            {
                return _ddSavedStrings;
            }

            [DebuggerStepThrough()]
            set
            {
                _ddSavedStrings = value;
            }
        }

        private RadCheckBox _chkSaveSearchReplaceStrings;
        internal RadCheckBox chkSaveSearchReplaceStrings
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkSaveSearchReplaceStrings;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkSaveSearchReplaceStrings = value;
            }
        }

        private RadCheckBox _chkSaveConfiguration;
        internal RadCheckBox chkSaveConfiguration
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkSaveConfiguration;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkSaveConfiguration = value;
            }
        }

        private RadButton _btnAddStrings;
        internal RadButton btnAddStrings
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnAddStrings;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnAddStrings = value;
            }
        }

        private RadPageView _rpvLinksTypes;
        internal RadPageView rpvLinksTypes
        {
            [DebuggerStepThrough()]
            get
            {
                return _rpvLinksTypes;
            }

            [DebuggerStepThrough()]
            set
            {
                _rpvLinksTypes = value;
            }
        }

        private RadPageViewPage _RadPageViewPage1;
        internal RadPageViewPage RadPageViewPage1
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadPageViewPage1;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadPageViewPage1 = value;
            }
        }

        private RadRadioButton _rbAllLinks;
        internal RadRadioButton rbAllLinks
        {
            [DebuggerStepThrough()]
            get
            {
                return _rbAllLinks;
            }

            [DebuggerStepThrough()]
            set
            {
                _rbAllLinks = value;
            }
        }

        private RadRadioButton _rbOnlyHyperlinks;
        internal RadRadioButton rbOnlyHyperlinks
        {
            [DebuggerStepThrough()]
            get
            {
                return _rbOnlyHyperlinks;
            }

            [DebuggerStepThrough()]
            set
            {
                _rbOnlyHyperlinks = value;
            }
        }

        private RadRadioButton _rbOnlyFileLinks;
        internal RadRadioButton rbOnlyFileLinks
        {
            [DebuggerStepThrough()]
            get
            {
                return _rbOnlyFileLinks;
            }

            [DebuggerStepThrough()]
            set
            {
                _rbOnlyFileLinks = value;
            }
        }

        private RadButton _btnImportStrings;
        internal RadButton btnImportStrings
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnImportStrings;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnImportStrings = value;
            }
        }

        private RadButton _btnOK;
        internal RadButton btnOK
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnOK;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnOK = value;
            }
        }

        private RadButton _btnRemoveStrings;
        internal RadButton btnRemoveStrings
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnRemoveStrings;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnRemoveStrings = value;
            }
        }

        private RadCheckBox _chkBackupOnlyChangedDocs;
        internal RadCheckBox chkBackupOnlyChangedDocs
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkBackupOnlyChangedDocs;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkBackupOnlyChangedDocs = value;
            }
        }

        private RadTextBox _txtRegexPatern;
        internal RadTextBox txtRegexPatern
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtRegexPatern;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtRegexPatern = value;
            }
        }

        private RadCheckBox _chkMatchWildCards;
        internal RadCheckBox chkMatchWildCards
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkMatchWildCards;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkMatchWildCards = value;
            }
        }

        private RadLabel _lblRegexPatern;
        internal RadLabel lblRegexPatern
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblRegexPatern;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblRegexPatern = value;
            }
        }

        private RadButton _btnExportStrings;
        internal RadButton btnExportStrings
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnExportStrings;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnExportStrings = value;
            }
        }

        private RadButton _btnCancel;
        internal RadButton btnCancel
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnCancel;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnCancel = value;
            }
        }

        private RadTextBox _txtReplaceWith;
        internal RadTextBox txtReplaceWith
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtReplaceWith;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtReplaceWith = value;
            }
        }

        private RadLabel _RadLabel5;
        internal RadLabel RadLabel5
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadLabel5;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadLabel5 = value;
            }
        }

        private RadTextBox _txtSearchFor;
        internal RadTextBox txtSearchFor
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtSearchFor;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtSearchFor = value;
            }
        }

        private RadLabel _lblSearchFor;
        internal RadLabel lblSearchFor
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblSearchFor;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblSearchFor = value;
            }
        }

        private RadCheckBox _chkHyperlinksOnly;
        internal RadCheckBox chkHyperlinksOnly
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkHyperlinksOnly;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkHyperlinksOnly = value;
            }
        }

        private ListView _lstSearchMore;
        internal ListView lstSearchMore
        {
            [DebuggerStepThrough()]
            get
            {
                return _lstSearchMore;
            }

            [DebuggerStepThrough()]
            set
            {
                _lstSearchMore = value;
            }
        }

        private ColumnHeader _chSearchFor;
        internal ColumnHeader chSearchFor
        {
            [DebuggerStepThrough()]
            get
            {
                return _chSearchFor;
            }

            [DebuggerStepThrough()]
            set
            {
                _chSearchFor = value;
            }
        }

        private ColumnHeader _chReplaceWith;
        internal ColumnHeader chReplaceWith
        {
            [DebuggerStepThrough()]
            get
            {
                return _chReplaceWith;
            }

            [DebuggerStepThrough()]
            set
            {
                _chReplaceWith = value;
            }
        }

        private RadCheckBox _chkUseRegex;
        internal RadCheckBox chkUseRegex
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkUseRegex;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkUseRegex = value;
            }
        }

        private RadPageView _pgvOptions;
        internal RadPageView pgvOptions
        {
            [DebuggerStepThrough()]
            get
            {
                return _pgvOptions;
            }

            [DebuggerStepThrough()]
            set
            {
                _pgvOptions = value;
            }
        }

        private RadPageViewPage _pgOffice;
        internal RadPageViewPage pgOffice
        {
            [DebuggerStepThrough()]
            get
            {
                return _pgOffice;
            }

            [DebuggerStepThrough()]
            set
            {
                _pgOffice = value;
            }
        }

        private RadGroupBox _rgbOffice;
        internal RadGroupBox rgbOffice
        {
            [DebuggerStepThrough()]
            get
            {
                return _rgbOffice;
            }

            [DebuggerStepThrough()]
            set
            {
                _rgbOffice = value;
            }
        }

        private RadCheckBox _chkOfficeFormulas;
        internal RadCheckBox chkOfficeFormulas
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkOfficeFormulas;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkOfficeFormulas = value;
            }
        }

        private RadCheckBox _chkDocumentTemplate;
        internal RadCheckBox chkDocumentTemplate
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkDocumentTemplate;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkDocumentTemplate = value;
            }
        }

        private RadLabel _lblShowDocProps;
        internal RadLabel lblShowDocProps
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblShowDocProps;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblShowDocProps = value;
            }
        }

        private RadCheckBox _chkBookmark;
        internal RadCheckBox chkBookmark
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkBookmark;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkBookmark = value;
            }
        }

        private RadCheckBox _chkNotes;
        internal RadCheckBox chkNotes
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkNotes;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkNotes = value;
            }
        }

        private RadCheckBox _chkDocumentProperties;
        internal RadCheckBox chkDocumentProperties
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkDocumentProperties;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkDocumentProperties = value;
            }
        }

        private RadCheckBox _chkConnections;
        internal RadCheckBox chkConnections
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkConnections;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkConnections = value;
            }
        }

        private RadCheckBox _chkVBA;
        internal RadCheckBox chkVBA
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkVBA;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkVBA = value;
            }
        }

        private RadCheckBox _chkFieldCodes;
        internal RadCheckBox chkFieldCodes
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkFieldCodes;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkFieldCodes = value;
            }
        }

        private RadCheckBox _chkComment;
        internal RadCheckBox chkComment
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkComment;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkComment = value;
            }
        }

        private RadCheckBox _chkFooter;
        internal RadCheckBox chkFooter
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkFooter;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkFooter = value;
            }
        }

        private RadCheckBox _chkHeader;
        internal RadCheckBox chkHeader
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkHeader;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkHeader = value;
            }
        }

        private RadCheckBox _chkLinkSources;
        internal RadCheckBox chkLinkSources
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkLinkSources;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkLinkSources = value;
            }
        }

        private RadCheckBox _chkFootnote;
        internal RadCheckBox chkFootnote
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkFootnote;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkFootnote = value;
            }
        }

        private RadCheckBox _chkText;
        internal RadCheckBox chkText
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkText;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkText = value;
            }
        }

        private RadCheckBox _chkOLEObjects;
        internal RadCheckBox chkOLEObjects
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkOLEObjects;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkOLEObjects = value;
            }
        }

        private RadCheckBox _chkHyperlinks;
        internal RadCheckBox chkHyperlinks
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkHyperlinks;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkHyperlinks = value;
            }
        }

        private RadPageViewPage _pgPDF;
        internal RadPageViewPage pgPDF
        {
            [DebuggerStepThrough()]
            get
            {
                return _pgPDF;
            }

            [DebuggerStepThrough()]
            set
            {
                _pgPDF = value;
            }
        }

        private RadGroupBox _rgbPDF;
        internal RadGroupBox rgbPDF
        {
            [DebuggerStepThrough()]
            get
            {
                return _rgbPDF;
            }

            [DebuggerStepThrough()]
            set
            {
                _rgbPDF = value;
            }
        }

        private RadCheckBox _chkPDFLaunchAction;
        internal RadCheckBox chkPDFLaunchAction
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkPDFLaunchAction;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkPDFLaunchAction = value;
            }
        }

        private RadLabel _lblShowPDFDocProps;
        internal RadLabel lblShowPDFDocProps
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblShowPDFDocProps;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblShowPDFDocProps = value;
            }
        }

        private RadCheckBox _chkPDFDocumentProperties;
        internal RadCheckBox chkPDFDocumentProperties
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkPDFDocumentProperties;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkPDFDocumentProperties = value;
            }
        }

        private RadCheckBox _chkPDFBookmarks;
        internal RadCheckBox chkPDFBookmarks
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkPDFBookmarks;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkPDFBookmarks = value;
            }
        }

        private RadCheckBox _chkPDFHeaderFooter;
        internal RadCheckBox chkPDFHeaderFooter
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkPDFHeaderFooter;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkPDFHeaderFooter = value;
            }
        }

        private RadCheckBox _chkPDFLinks;
        internal RadCheckBox chkPDFLinks
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkPDFLinks;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkPDFLinks = value;
            }
        }

        private RadCheckBox _chkPDFText;
        internal RadCheckBox chkPDFText
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkPDFText;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkPDFText = value;
            }
        }

        private RadCheckBox _chkPDFAnnotations;
        internal RadCheckBox chkPDFAnnotations
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkPDFAnnotations;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkPDFAnnotations = value;
            }
        }

        private RadPageViewPage _pgLNK;
        internal RadPageViewPage pgLNK
        {
            [DebuggerStepThrough()]
            get
            {
                return _pgLNK;
            }

            [DebuggerStepThrough()]
            set
            {
                _pgLNK = value;
            }
        }

        private RadGroupBox _rgbLNK;
        internal RadGroupBox rgbLNK
        {
            [DebuggerStepThrough()]
            get
            {
                return _rgbLNK;
            }

            [DebuggerStepThrough()]
            set
            {
                _rgbLNK = value;
            }
        }

        private RadCheckBox _chkLNKIconLocation;
        internal RadCheckBox chkLNKIconLocation
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkLNKIconLocation;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkLNKIconLocation = value;
            }
        }

        private RadCheckBox _chkLNKDescription;
        internal RadCheckBox chkLNKDescription
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkLNKDescription;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkLNKDescription = value;
            }
        }

        private RadCheckBox _chkLNKWorkingDirectory;
        internal RadCheckBox chkLNKWorkingDirectory
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkLNKWorkingDirectory;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkLNKWorkingDirectory = value;
            }
        }

        private RadCheckBox _chkLNKArguments;
        internal RadCheckBox chkLNKArguments
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkLNKArguments;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkLNKArguments = value;
            }
        }

        private RadCheckBox _chkLNKTargetPath;
        internal RadCheckBox chkLNKTargetPath
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkLNKTargetPath;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkLNKTargetPath = value;
            }
        }

        private RadCheckBox _chkLNKHotKey;
        internal RadCheckBox chkLNKHotKey
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkLNKHotKey;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkLNKHotKey = value;
            }
        }

        private RadPageViewPage _pgCustom;
        internal RadPageViewPage pgCustom
        {
            [DebuggerStepThrough()]
            get
            {
                return _pgCustom;
            }

            [DebuggerStepThrough()]
            set
            {
                _pgCustom = value;
            }
        }

        private RadGroupBox _rgbCustom;
        internal RadGroupBox rgbCustom
        {
            [DebuggerStepThrough()]
            get
            {
                return _rgbCustom;
            }

            [DebuggerStepThrough()]
            set
            {
                _rgbCustom = value;
            }
        }

        private RadCheckBox _chkCustom;
        internal RadCheckBox chkCustom
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkCustom;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkCustom = value;
            }
        }

        private RadTextBox _txtBackupExtension;
        internal RadTextBox txtBackupExtension
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtBackupExtension;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtBackupExtension = value;
            }
        }

        private RadCheckBox _chkReplacePreview;
        internal RadCheckBox chkReplacePreview
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkReplacePreview;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkReplacePreview = value;
            }
        }

        private RadCheckBox _chkCreateBackup;
        internal RadCheckBox chkCreateBackup
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkCreateBackup;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkCreateBackup = value;
            }
        }

        private RadCheckBox _chkMatchCase;
        internal RadCheckBox chkMatchCase
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkMatchCase;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkMatchCase = value;
            }
        }

        private RadCheckBox _chkWholeWordOnly;
        internal RadCheckBox chkWholeWordOnly
        {
            [DebuggerStepThrough()]
            get
            {
                return _chkWholeWordOnly;
            }

            [DebuggerStepThrough()]
            set
            {
                _chkWholeWordOnly = value;
            }
        }

        private RadLabel _RadLabel7;
        internal RadLabel RadLabel7
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadLabel7;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadLabel7 = value;
            }
        }

        private RadDropDownList _RadDropDownList1;
        internal RadDropDownList RadDropDownList1
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadDropDownList1;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadDropDownList1 = value;
            }
        }

        private RadLabel _RadLabel6;
        internal RadLabel RadLabel6
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadLabel6;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadLabel6 = value;
            }
        }

        private RadTimePicker _RadTimePicker1;
        internal RadTimePicker RadTimePicker1
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadTimePicker1;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadTimePicker1 = value;
            }
        }

        private RadCheckBox _RadCheckBox10;
        internal RadCheckBox RadCheckBox10
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadCheckBox10;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadCheckBox10 = value;
            }
        }

        private RadCheckBox _RadCheckBox9;
        internal RadCheckBox RadCheckBox9
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadCheckBox9;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadCheckBox9 = value;
            }
        }

        private RadCheckBox _RadCheckBox8;
        internal RadCheckBox RadCheckBox8
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadCheckBox8;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadCheckBox8 = value;
            }
        }

        private RadCheckBox _RadCheckBox7;
        internal RadCheckBox RadCheckBox7
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadCheckBox7;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadCheckBox7 = value;
            }
        }

        private RadCheckBox _RadCheckBox6;
        internal RadCheckBox RadCheckBox6
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadCheckBox6;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadCheckBox6 = value;
            }
        }

        private RadCheckBox _RadCheckBox5;
        internal RadCheckBox RadCheckBox5
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadCheckBox5;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadCheckBox5 = value;
            }
        }

        private RadCheckBox _RadCheckBox4;
        internal RadCheckBox RadCheckBox4
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadCheckBox4;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadCheckBox4 = value;
            }
        }

        private RadLabel _RadLabel9;
        internal RadLabel RadLabel9
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadLabel9;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadLabel9 = value;
            }
        }

        private RadTextBox _RadTextBox2;
        internal RadTextBox RadTextBox2
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadTextBox2;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadTextBox2 = value;
            }
        }

        private RadLabel _RadLabel8;
        internal RadLabel RadLabel8
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadLabel8;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadLabel8 = value;
            }
        }

        private RadRadioButton _RadRadioButton7;
        internal RadRadioButton RadRadioButton7
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadRadioButton7;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadRadioButton7 = value;
            }
        }

        private RadRadioButton _RadRadioButton6;
        internal RadRadioButton RadRadioButton6
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadRadioButton6;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadRadioButton6 = value;
            }
        }

        private RadRadioButton _RadRadioButton5;
        internal RadRadioButton RadRadioButton5
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadRadioButton5;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadRadioButton5 = value;
            }
        }

        private RadRadioButton _RadRadioButton4;
        internal RadRadioButton RadRadioButton4
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadRadioButton4;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadRadioButton4 = value;
            }
        }

        private RadLabel _RadLabel11;
        internal RadLabel RadLabel11
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadLabel11;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadLabel11 = value;
            }
        }

        private RadTextBox _RadTextBox3;
        internal RadTextBox RadTextBox3
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadTextBox3;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadTextBox3 = value;
            }
        }

        private RadRadioButton _RadRadioButton10;
        internal RadRadioButton RadRadioButton10
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadRadioButton10;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadRadioButton10 = value;
            }
        }

        private RadRadioButton _RadRadioButton9;
        internal RadRadioButton RadRadioButton9
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadRadioButton9;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadRadioButton9 = value;
            }
        }

        private RadDateTimePicker _RadDateTimePicker2;
        internal RadDateTimePicker RadDateTimePicker2
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadDateTimePicker2;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadDateTimePicker2 = value;
            }
        }

        private RadRadioButton _RadRadioButton8;
        internal RadRadioButton RadRadioButton8
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadRadioButton8;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadRadioButton8 = value;
            }
        }

        private RadDateTimePicker _RadDateTimePicker1;
        internal RadDateTimePicker RadDateTimePicker1
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadDateTimePicker1;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadDateTimePicker1 = value;
            }
        }

        private RadLabel _RadLabel10;
        internal RadLabel RadLabel10
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadLabel10;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadLabel10 = value;
            }
        }

        private RadGridView _gridMails;
        internal RadGridView gridMails
        {
            [DebuggerStepThrough()]
            get
            {
                return _gridMails;
            }

            [DebuggerStepThrough()]
            set
            {
                _gridMails = value;
            }
        }

        private RadButton _btnDeleteMail;
        internal RadButton btnDeleteMail
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnDeleteMail;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnDeleteMail = value;
            }
        }

        private RadButton _btnAddMail;
        internal RadButton btnAddMail
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnAddMail;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnAddMail = value;
            }
        }

        private RadButton _btnMailTest;
        internal RadButton btnMailTest
        {
            [DebuggerStepThrough()]
            get
            {
                return _btnMailTest;
            }

            [DebuggerStepThrough()]
            set
            {
                _btnMailTest = value;
            }
        }

        private RadTextBox _txtPopPort;
        internal RadTextBox txtPopPort
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtPopPort;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtPopPort = value;
            }
        }

        private RadLabel _lblMailPassword;
        internal RadLabel lblMailPassword
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblMailPassword;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblMailPassword = value;
            }
        }

        private RadLabel _lblPopPort;
        internal RadLabel lblPopPort
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblPopPort;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblPopPort = value;
            }
        }

        private RadTextBox _txtMailPassword;
        internal RadTextBox txtMailPassword
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtMailPassword;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtMailPassword = value;
            }
        }

        private RadTextBox _txtMailAccount;
        internal RadTextBox txtMailAccount
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtMailAccount;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtMailAccount = value;
            }
        }

        private RadLabel _lblMailAccount;
        internal RadLabel lblMailAccount
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblMailAccount;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblMailAccount = value;
            }
        }

        private RadTextBox _txtSMTPPort;
        internal RadTextBox txtSMTPPort
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtSMTPPort;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtSMTPPort = value;
            }
        }

        private RadLabel _lblSMTPPort;
        internal RadLabel lblSMTPPort
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblSMTPPort;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblSMTPPort = value;
            }
        }

        private RadTextBox _txtMailServer;
        internal RadTextBox txtMailServer
        {
            [DebuggerStepThrough()]
            get
            {
                return _txtMailServer;
            }

            [DebuggerStepThrough()]
            set
            {
                _txtMailServer = value;
            }
        }

        private RadLabel _lblMailServer;
        internal RadLabel lblMailServer
        {
            [DebuggerStepThrough()]
            get
            {
                return _lblMailServer;
            }

            [DebuggerStepThrough()]
            set
            {
                _lblMailServer = value;
            }
        }

        private RadRadioButton _RadRadioButton12;
        internal RadRadioButton RadRadioButton12
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadRadioButton12;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadRadioButton12 = value;
            }
        }

        private RadRadioButton _RadRadioButton11;
        internal RadRadioButton RadRadioButton11
        {
            [DebuggerStepThrough()]
            get
            {
                return _RadRadioButton11;
            }

            [DebuggerStepThrough()]
            set
            {
                _RadRadioButton11 = value;
            }
        }
    }
}
