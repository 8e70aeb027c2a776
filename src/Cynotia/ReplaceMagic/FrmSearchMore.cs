/*
 * Holds the fields, constructor and disposal for a Telerik RadForm that is declared partial, so
 * its other members live in the rest of the class. The constructor subscribes handlers to the
 * form's Load and FormClosed events, creates three companion form objects and then builds the
 * designer controls. The fields are references to Telerik controls, plus private option state in
 * two parallel sets, one prefixed m_ and one prefixed SC. Dispose releases the designer container
 * and then always hands off to the base class.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmSearchMore : RadForm
    {
        /// <summary>
        /// The Load and FormClosed handlers are attached before InitializeComponent. That order is
        /// harmless because neither event can fire until the form is shown or closed, and by then
        /// the controls already exist.
        /// </summary>
        public FrmSearchMore()
        {
            FormClosed += frmSearchMore_Close;
            Load += FrmSearchMore_Load;
            // Each new FrmSearchMore creates its own three companion forms here. They are only
            // constructed, not shown, so these fields are never null once the constructor has
            // finished.
            m_frmImportSearchReplacePairs = new FrmImportSearchReplacePairs();
            m_frmExportSearchReplaceStrings = new FrmExportSearchReplaceStrings();
            m_frmFilterHyperlinks = new FrmFilterHyperlinks();
            InitializeComponent();
        }

        /// <summary>
        /// Follows the standard dispose pattern. The designer container is released only when
        /// disposing is true, and the finally block makes base.Dispose run even if
        /// components.Dispose throws.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // "is object" is a null test. It lets Dispose cope with a container that was never
                // assigned.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Designer container. Components placed in it are released together by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each underscore-prefixed field references a Telerik control and is null until something
        /// assigns it.
        /// </summary>
        private Telerik.WinControls.UI.RadGroupBox _rgbLNK;

        private Telerik.WinControls.UI.RadCheckBox _chkDocumentProperties;

        private Telerik.WinControls.UI.RadCheckBox _chkPDFDocumentProperties;

        private Telerik.WinControls.UI.RadCheckBox _chkNotes;

        private Telerik.WinControls.UI.RadCheckBox _chkBookmark;

        private Telerik.WinControls.UI.RadCheckBox _chkBackupOnlyChangedDocs;

        private Telerik.WinControls.UI.RadLabel _lblShowPDFDocProps;

        private Telerik.WinControls.UI.RadLabel _lblShowDocProps;

        private Telerik.WinControls.UI.RadCheckBox _chkLNKIconLocation;

        private Telerik.WinControls.UI.RadButton _btnRemoveStrings;

        private Telerik.WinControls.UI.RadCheckBox _chkDocumentTemplate;

        private Telerik.WinControls.UI.RadCheckBox _chkPDFLaunchAction;

        private Telerik.WinControls.UI.RadCheckBox _chkOfficeFormulas;

        private Telerik.WinControls.UI.RadRadioButton _rbOnlyHyperlinks;

        private Telerik.WinControls.UI.RadRadioButton _rbOnlyFileLinks;

        private Telerik.WinControls.UI.RadPageView _rpvLinksTypes;

        private Telerik.WinControls.UI.RadPageViewPage _RadPageViewPage1;

        private Telerik.WinControls.UI.RadRadioButton _rbAllLinks;

        private Telerik.WinControls.UI.RadButton _btnAddStrings;

        private Telerik.WinControls.UI.RadPageViewPage _pgCustom;

        private Telerik.WinControls.UI.RadGroupBox _rgbCustom;

        private Telerik.WinControls.UI.RadCheckBox _chkCustom;

        private Telerik.WinControls.UI.RadCheckBox _chkSaveSearchReplaceStrings;

        private Telerik.WinControls.UI.RadDropDownList _ddSavedStrings;

        private Telerik.WinControls.UI.RadLabel _RadLabel1;

        private Telerik.WinControls.UI.RadLabel _RadLabel3;

        private Telerik.WinControls.UI.RadTextBox _txtSaveName;

        private Telerik.WinControls.UI.RadButton _btnSaveStrings;

        private Telerik.WinControls.UI.RadCheckBox _chkSaveConfiguration;

        /// <summary>
        /// m_findWhat starts as null, while m_replaceWith starts as an empty string. Code that
        /// reads m_findWhat before it is assigned must therefore handle null rather than "".
        /// </summary>
        private string m_findWhat;
        private string m_replaceWith = "";
        private bool m_wholeWordOnly;
        private bool m_HyperlinksOnly;
        private bool m_SkipEmptyHyperlinks;
        private bool m_AllLinks;
        private bool m_OnlyFileLinks;
        private bool m_OnlyHyperlinks;
        private bool m_RemovePathFromHyperlinks;
        private bool m_matchWildCards;
        private bool m_matchCase;
        /// <summary>
        /// The explicit false here is the same as the default, and m_RegexPatern starts empty
        /// rather than null.
        /// </summary>
        private bool m_Regex = false;
        private string m_RegexPatern = "";
        private bool m_inHyperlinks;
        private bool m_inOLEObjects;
        private bool m_inLinkSources;
        private bool m_inTables;
        private bool m_inText;
        private bool m_inHeader;
        private bool m_inFooter;
        private bool m_inComment;
        private bool m_inFieldCodes;
        private bool m_inFootnote;
        private bool m_inBookmark;
        private bool m_inFormulas;
        private bool m_inNote;
        private bool m_inVBA;
        private bool m_inDocumentProperties;
        private bool m_inDocumentTemplate;
        private bool m_inAuthor;
        private bool m_inTitle;
        private bool m_inSubject;
        private bool m_inKeywords;
        private bool m_inDesc;
        private bool m_inLastAuthor;
        private bool m_inComments;
        private bool m_inCompany;
        private bool m_inManager;
        private bool m_inLastSavedBy;
        private bool m_inCategory;
        private bool m_inCreator;
        /// <summary>
        /// Unlike the three companion forms, frmDocProp is not created in the constructor, so it
        /// stays null until assigned.
        /// </summary>
        private FrmDocProperties frmDocProp;
        private bool m_inPDFLinks;
        private bool m_inPDFLaunchAction;
        private bool m_inPDFBookmarks;
        private bool m_inPDFAnnotations;
        private bool m_inPDFHeaderFooter;
        private bool m_inPDFText;
        private bool m_inPDFDocumentProperties;

        private bool m_inEmailLinks;
        private bool m_inEmailText;
        private bool m_inEmailHeader;

        private bool m_inLNKDescription;
        private bool m_inLNKHotkey;
        private bool m_inLNKArguments;
        private bool m_inLNKTargetPath;
        private bool m_inLNKWorkingDirectory;
        private bool m_inLNKIconLocation;
        private bool m_inCustom;

        /// <summary>
        /// m_canceled is the one m_ flag that starts true; every other m_ bool defaults to false.
        /// Code that reads it before anything sets it gets true.
        /// </summary>
        private bool m_canceled = true;
        private bool m_createBackup;
        private bool m_BackupOnlyChangedDocs;
        /// <summary>
        /// These three fields are assigned in the constructor.
        /// </summary>
        private FrmImportSearchReplacePairs m_frmImportSearchReplacePairs;
        private FrmExportSearchReplaceStrings m_frmExportSearchReplaceStrings;
        private FrmFilterHyperlinks m_frmFilterHyperlinks;
        /// <summary>
        /// Both paths start as empty strings, not null, so a length or equality check against ""
        /// works before any assignment.
        /// </summary>
        private string ImportFile = "";
        private string ExportFile = "";
        /// <summary>
        /// The SC-prefixed fields mirror most of the m_ option fields name for name. The types do
        /// not always match: SCRegex is a string while m_Regex is a bool. SCPaternRegex also
        /// differs in name from m_RegexPatern.
        /// </summary>
        private bool SCwholeWordOnly;
        private bool SCHyperlinksOnly;
        private bool SCSkipEmptyHyperlinks;
        private bool SCAllLinks;
        private bool SCOnlyFileLinks;
        private bool SCOnlyHyperlinks;
        private bool SCRemovePathFromHyperlinks;
        private bool SCmatchWildCards;
        private bool SCmatchCase;
        private string SCRegex = "";
        private string SCPaternRegex = "";

        private bool SCinHyperlinks;
        private bool SCinOLEObjects;
        private bool SCinLinkSources;
        private bool SCinTables;
        private bool SCinText;
        private bool SCinHeader;
        private bool SCinFooter;
        private bool SCinComment;
        private bool SCinFieldCodes;
        private bool SCinFootnote;
        private bool SCinBookmark;
        private bool SCinFormulas;
        private bool SCinNote;
        private bool SCinVBA;
        private bool SCinDocumentProperties;
        private bool SCinDocumentTemplate;
        private bool SCinAuthor;
        private bool SCinTitle;
        private bool SCinSubject;
        private bool SCinKeywords;
        private bool SCinDesc;
        private bool SCinLastAuthor;
        private bool SCinComments;
        private bool SCinCompany;
        private bool SCinManager;
        private bool SCinLastSavedBy;
        private bool SCinCategory;
        private bool SCinCreator;
        private bool SCinPDFLinks;
        private bool SCinPDFLaunchAction;
        private bool SCinPDFBookmarks;
        private bool SCinPDFAnnotations;
        private bool SCinPDFHeaderFooter;
        private bool SCinPDFText;
        private bool SCinPDFDocumentProperties;
        private bool SCinEmailLinks;
        private bool SCinEmailText;
        private bool SCinEmailHeader;
        private bool SCinLNKDescription;
        private bool SCinLNKHotkey;
        private bool SCinLNKArguments;
        private bool SCinLNKTargetPath;
        private bool SCinLNKWorkingDirectory;
        private bool SCinLNKIconLocation;
        private bool SCinCustom;
        /// <summary>
        /// SCBackupOnlyChangedDocs and SCcreateBackup pair with m_BackupOnlyChangedDocs and
        /// m_createBackup. The next three SC fields have no m_ counterpart among these fields.
        /// </summary>
        private bool SCBackupOnlyChangedDocs;
        private bool SCcreateBackup;
        /// <summary>
        /// Initial value "cynoTiaBackup", given without a leading dot.
        /// </summary>
        private string SCBackupExtension = "cynoTiaBackup";
        private bool SCReplacePreview;
        private bool SCSaveConfiguration;
        /// <summary>
        /// Stays null until assigned; nothing in the constructor creates it.
        /// </summary>
        private cDBWork DBWork;
        /// <summary>
        /// Starts as an empty string, so string operations on it do not meet null before the first
        /// assignment.
        /// </summary>
        private string StringRest = "";

        /// <summary>
        /// A System.Windows.Forms.ListViewItem reference, null until assigned.
        /// </summary>
        private ListViewItem li;
    }
}
