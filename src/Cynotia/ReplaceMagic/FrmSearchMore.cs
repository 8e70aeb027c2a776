using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Cynotia.ReplaceMagic.Tools;

namespace Cynotia.ReplaceMagic
{
    [DesignerGenerated()]
    public partial class FrmSearchMore : RadForm
    {
        /// <summary>
        /// The order matters here. The event handlers and child dialogs are set up first, and
        /// InitializeComponent runs last.
        /// </summary>
        public FrmSearchMore()
        {
            // These handlers are added before InitializeComponent runs. Handlers on the same event
            // run in the order they were subscribed, so any that InitializeComponent adds to
            // FormClosed or Load will run after these. Neither event is raised during
            // construction, so a handler cannot fire before the controls exist.
            FormClosed += frmSearchMore_Close;
            Load += FrmSearchMore_Load;
            // The three helper dialogs are created once per FrmSearchMore instance. Nothing shown
            // here replaces them, so any state they keep carries over each time they are reused
            // while this form is alive. Unlike frmDocProp, they are never null once the
            // constructor has run.
            m_frmImportSearchReplacePairs = new FrmImportSearchReplacePairs();
            m_frmExportSearchReplaceStrings = new FrmExportSearchReplaceStrings();
            m_frmFilterHyperlinks = new FrmFilterHyperlinks();
            // This must stay after the lines above. The control fields have no initializers, so
            // they are null until something assigns them, and code placed above this call that
            // touched a control property would get null.
            InitializeComponent();
        }

        /// <summary>
        /// DebuggerNonUserCode makes the debugger treat this method as non-user code, so Just My
        /// Code steps over it.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the component container
            // throws. Without it, an exception here would leave the form's own resources
            // undisposed.
            try
            {
                // "is object" is a null test, so a form whose container was never created skips
                // straight to base.Dispose. Managed components are released only on an explicit
                // Dispose (disposing true), not from a finalizer.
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
        /// The component container. It may be null, which is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadButton _btnClearList;
        /// <summary>
        /// Each control is reached through an internal property wrapping a private field, so other
        /// classes in the assembly can read or swap the control. The setter only stores the
        /// reference and attaches no handlers, so after a swap the new control carries none of the
        /// old one's event subscriptions.
        /// </summary>
        internal Telerik.WinControls.UI.RadButton btnClearList
        {
            // NoInlining keeps each accessor a real call that the JIT cannot fold into its caller,
            // and NoOptimization turns off JIT optimization for it. The same pair is applied to
            // every control property below.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _btnClearList;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _btnClearList = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSearchFor;
        internal Telerik.WinControls.UI.RadLabel lblSearchFor
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _lblSearchFor;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _lblSearchFor = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtSearchFor;
        internal Telerik.WinControls.UI.RadTextBox txtSearchFor
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _txtSearchFor;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _txtSearchFor = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel2;
        internal Telerik.WinControls.UI.RadLabel RadLabel2
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _RadLabel2;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _RadLabel2 = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtReplaceWith;
        internal Telerik.WinControls.UI.RadTextBox txtReplaceWith
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _txtReplaceWith;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _txtReplaceWith = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _rgbOffice;
        internal Telerik.WinControls.UI.RadGroupBox rgbOffice
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _rgbOffice;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _rgbOffice = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkRemovePathFromHyperlink;
        internal Telerik.WinControls.UI.RadCheckBox chkRemovePathFromHyperlink
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkRemovePathFromHyperlink;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkRemovePathFromHyperlink = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkHyperlinksOnly;
        internal Telerik.WinControls.UI.RadCheckBox chkHyperlinksOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkHyperlinksOnly;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkHyperlinksOnly = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkWholeWordOnly;
        internal Telerik.WinControls.UI.RadCheckBox chkWholeWordOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkWholeWordOnly;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkWholeWordOnly = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkMatchCase;
        internal Telerik.WinControls.UI.RadCheckBox chkMatchCase
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkMatchCase;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkMatchCase = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkUseRegex;
        internal Telerik.WinControls.UI.RadCheckBox chkUseRegex
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkUseRegex;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkUseRegex = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkCreateBackup;
        internal Telerik.WinControls.UI.RadCheckBox chkCreateBackup
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkCreateBackup;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkCreateBackup = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkReplacePreview;
        internal Telerik.WinControls.UI.RadCheckBox chkReplacePreview
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkReplacePreview;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkReplacePreview = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtBackupExtension;
        internal Telerik.WinControls.UI.RadTextBox txtBackupExtension
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _txtBackupExtension;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _txtBackupExtension = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnAddPair;
        internal Telerik.WinControls.UI.RadButton btnAddPair
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _btnAddPair;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _btnAddPair = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnImportStrings;
        internal Telerik.WinControls.UI.RadButton btnImportStrings
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _btnImportStrings;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _btnImportStrings = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnExportStrings;
        internal Telerik.WinControls.UI.RadButton btnExportStrings
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _btnExportStrings;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _btnExportStrings = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnFilterHyperlinks;
        internal Telerik.WinControls.UI.RadButton btnFilterHyperlinks
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _btnFilterHyperlinks;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _btnFilterHyperlinks = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnOK;
        internal Telerik.WinControls.UI.RadButton btnOK
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _btnOK;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _btnOK = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnCancel;
        internal Telerik.WinControls.UI.RadButton btnCancel
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _btnCancel;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _btnCancel = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkHyperlinks;
        internal Telerik.WinControls.UI.RadCheckBox chkHyperlinks
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkHyperlinks;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkHyperlinks = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkOLEObjects;
        internal Telerik.WinControls.UI.RadCheckBox chkOLEObjects
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkOLEObjects;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkOLEObjects = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkText;
        internal Telerik.WinControls.UI.RadCheckBox chkText
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkText;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkText = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkFootnote;
        internal Telerik.WinControls.UI.RadCheckBox chkFootnote
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkFootnote;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkFootnote = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkLinkSources;
        internal Telerik.WinControls.UI.RadCheckBox chkLinkSources
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkLinkSources;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkLinkSources = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkHeader;
        internal Telerik.WinControls.UI.RadCheckBox chkHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkHeader;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkHeader = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkFooter;
        internal Telerik.WinControls.UI.RadCheckBox chkFooter
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkFooter;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkFooter = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkComment;
        internal Telerik.WinControls.UI.RadCheckBox chkComment
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkComment;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkComment = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkFieldCodes;
        internal Telerik.WinControls.UI.RadCheckBox chkFieldCodes
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkFieldCodes;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkFieldCodes = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkVBA;
        internal Telerik.WinControls.UI.RadCheckBox chkVBA
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkVBA;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkVBA = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkConnections;
        internal Telerik.WinControls.UI.RadCheckBox chkConnections
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkConnections;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkConnections = value;
            }
        }

        /// <summary>
        /// This is the standard WinForms ListView, not a Telerik control, so its API (Items,
        /// SubItems, Columns) follows System.Windows.Forms. It uses the two column headers declared
        /// next.
        /// </summary>
        private System.Windows.Forms.ListView _lstSearchMore;
        internal System.Windows.Forms.ListView lstSearchMore
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _lstSearchMore;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _lstSearchMore = value;
            }
        }

        /// <summary>
        /// The first column header of lstSearchMore. The order of the columns decides which
        /// SubItems index a value is read from, so reordering them changes which text each index
        /// returns.
        /// </summary>
        private System.Windows.Forms.ColumnHeader _chSearchFor;
        internal System.Windows.Forms.ColumnHeader chSearchFor
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chSearchFor;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chSearchFor = value;
            }
        }

        private System.Windows.Forms.ColumnHeader _chReplaceWith;
        internal System.Windows.Forms.ColumnHeader chReplaceWith
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chReplaceWith;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chReplaceWith = value;
            }
        }

        private Telerik.WinControls.UI.RadPageView _pgvOptions;
        internal Telerik.WinControls.UI.RadPageView pgvOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _pgvOptions;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _pgvOptions = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _pgOffice;
        internal Telerik.WinControls.UI.RadPageViewPage pgOffice
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _pgOffice;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _pgOffice = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _pgLNK;
        internal Telerik.WinControls.UI.RadPageViewPage pgLNK
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _pgLNK;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _pgLNK = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _pgPDF;
        internal Telerik.WinControls.UI.RadPageViewPage pgPDF
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _pgPDF;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _pgPDF = value;
            }
        }

        /// <summary>
        /// The name is used as it stands. Renaming it would also mean changing every use of the
        /// property.
        /// </summary>
        private Telerik.WinControls.UI.RadLabel _lblRegexPatern;
        internal Telerik.WinControls.UI.RadLabel lblRegexPatern
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _lblRegexPatern;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _lblRegexPatern = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtRegexPatern;
        internal Telerik.WinControls.UI.RadTextBox txtRegexPatern
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _txtRegexPatern;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _txtRegexPatern = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkMatchWildCards;
        internal Telerik.WinControls.UI.RadCheckBox chkMatchWildCards
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkMatchWildCards;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkMatchWildCards = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkPDFHeaderFooter;
        internal Telerik.WinControls.UI.RadCheckBox chkPDFHeaderFooter
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkPDFHeaderFooter;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkPDFHeaderFooter = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkPDFBookmarks;
        internal Telerik.WinControls.UI.RadCheckBox chkPDFBookmarks
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkPDFBookmarks;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkPDFBookmarks = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkPDFAnnotations;
        internal Telerik.WinControls.UI.RadCheckBox chkPDFAnnotations
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkPDFAnnotations;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkPDFAnnotations = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkPDFText;
        internal Telerik.WinControls.UI.RadCheckBox chkPDFText
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkPDFText;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkPDFText = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkPDFLinks;
        internal Telerik.WinControls.UI.RadCheckBox chkPDFLinks
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkPDFLinks;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkPDFLinks = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkLNKWorkingDirectory;
        internal Telerik.WinControls.UI.RadCheckBox chkLNKWorkingDirectory
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkLNKWorkingDirectory;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkLNKWorkingDirectory = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkLNKTargetPath;
        internal Telerik.WinControls.UI.RadCheckBox chkLNKTargetPath
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkLNKTargetPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkLNKTargetPath = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkLNKHotKey;
        internal Telerik.WinControls.UI.RadCheckBox chkLNKHotKey
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkLNKHotKey;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkLNKHotKey = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkLNKDescription;
        internal Telerik.WinControls.UI.RadCheckBox chkLNKDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkLNKDescription;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkLNKDescription = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkLNKArguments;
        internal Telerik.WinControls.UI.RadCheckBox chkLNKArguments
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkLNKArguments;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkLNKArguments = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _rgbPDF;
        internal Telerik.WinControls.UI.RadGroupBox rgbPDF
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _rgbPDF;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _rgbPDF = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _rgbLNK;
        internal Telerik.WinControls.UI.RadGroupBox rgbLNK
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _rgbLNK;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _rgbLNK = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkDocumentProperties;
        internal Telerik.WinControls.UI.RadCheckBox chkDocumentProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkDocumentProperties;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkDocumentProperties = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkPDFDocumentProperties;
        internal Telerik.WinControls.UI.RadCheckBox chkPDFDocumentProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkPDFDocumentProperties;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkPDFDocumentProperties = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkNotes;
        internal Telerik.WinControls.UI.RadCheckBox chkNotes
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkNotes;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkNotes = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkBookmark;
        internal Telerik.WinControls.UI.RadCheckBox chkBookmark
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkBookmark;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkBookmark = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkBackupOnlyChangedDocs;
        internal Telerik.WinControls.UI.RadCheckBox chkBackupOnlyChangedDocs
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkBackupOnlyChangedDocs;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkBackupOnlyChangedDocs = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblShowPDFDocProps;
        internal Telerik.WinControls.UI.RadLabel lblShowPDFDocProps
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _lblShowPDFDocProps;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _lblShowPDFDocProps = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblShowDocProps;
        internal Telerik.WinControls.UI.RadLabel lblShowDocProps
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _lblShowDocProps;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _lblShowDocProps = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkLNKIconLocation;
        internal Telerik.WinControls.UI.RadCheckBox chkLNKIconLocation
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkLNKIconLocation;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkLNKIconLocation = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnRemoveStrings;
        internal Telerik.WinControls.UI.RadButton btnRemoveStrings
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _btnRemoveStrings;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _btnRemoveStrings = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkDocumentTemplate;
        internal Telerik.WinControls.UI.RadCheckBox chkDocumentTemplate
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkDocumentTemplate;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkDocumentTemplate = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkPDFLaunchAction;
        internal Telerik.WinControls.UI.RadCheckBox chkPDFLaunchAction
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkPDFLaunchAction;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkPDFLaunchAction = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkOfficeFormulas;
        internal Telerik.WinControls.UI.RadCheckBox chkOfficeFormulas
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkOfficeFormulas;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkOfficeFormulas = value;
            }
        }

        /// <summary>
        /// These three are radio buttons, unlike the checkboxes around them. Radio buttons that
        /// share a parent container exclude one another, so only one of them can be checked at a
        /// time. Moving one into a different container would break that grouping.
        /// </summary>
        private Telerik.WinControls.UI.RadRadioButton _rbOnlyHyperlinks;
        internal Telerik.WinControls.UI.RadRadioButton rbOnlyHyperlinks
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _rbOnlyHyperlinks;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _rbOnlyHyperlinks = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbOnlyFileLinks;
        internal Telerik.WinControls.UI.RadRadioButton rbOnlyFileLinks
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _rbOnlyFileLinks;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _rbOnlyFileLinks = value;
            }
        }

        /// <summary>
        /// A page view of its own, separate from pgvOptions. Its page is named RadPageViewPage1.
        /// </summary>
        private Telerik.WinControls.UI.RadPageView _rpvLinksTypes;
        internal Telerik.WinControls.UI.RadPageView rpvLinksTypes
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _rpvLinksTypes;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _rpvLinksTypes = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _RadPageViewPage1;
        internal Telerik.WinControls.UI.RadPageViewPage RadPageViewPage1
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _RadPageViewPage1;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _RadPageViewPage1 = value;
            }
        }

        private Telerik.WinControls.UI.RadRadioButton _rbAllLinks;
        internal Telerik.WinControls.UI.RadRadioButton rbAllLinks
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _rbAllLinks;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _rbAllLinks = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnAddStrings;
        internal Telerik.WinControls.UI.RadButton btnAddStrings
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _btnAddStrings;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _btnAddStrings = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _pgCustom;
        internal Telerik.WinControls.UI.RadPageViewPage pgCustom
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _pgCustom;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _pgCustom = value;
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _rgbCustom;
        internal Telerik.WinControls.UI.RadGroupBox rgbCustom
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _rgbCustom;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _rgbCustom = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkCustom;
        internal Telerik.WinControls.UI.RadCheckBox chkCustom
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkCustom;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkCustom = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSaveSearchReplaceStrings;
        internal Telerik.WinControls.UI.RadCheckBox chkSaveSearchReplaceStrings
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkSaveSearchReplaceStrings;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkSaveSearchReplaceStrings = value;
            }
        }

        /// <summary>
        /// A Telerik drop-down. Its selection API differs from the WinForms ListView above, so code
        /// that handles both has to treat them separately.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownList _ddSavedStrings;
        internal Telerik.WinControls.UI.RadDropDownList ddSavedStrings
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _ddSavedStrings;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _ddSavedStrings = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel1;
        internal Telerik.WinControls.UI.RadLabel RadLabel1
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _RadLabel1;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _RadLabel1 = value;
            }
        }

        private Telerik.WinControls.UI.RadLabel _RadLabel3;
        internal Telerik.WinControls.UI.RadLabel RadLabel3
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _RadLabel3;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _RadLabel3 = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtSaveName;
        internal Telerik.WinControls.UI.RadTextBox txtSaveName
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _txtSaveName;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _txtSaveName = value;
            }
        }

        private Telerik.WinControls.UI.RadButton _btnSaveStrings;
        internal Telerik.WinControls.UI.RadButton btnSaveStrings
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _btnSaveStrings;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _btnSaveStrings = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkSaveConfiguration;
        internal Telerik.WinControls.UI.RadCheckBox chkSaveConfiguration
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            get
            {
                return _chkSaveConfiguration;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
            set
            {
                _chkSaveConfiguration = value;
            }
        }

        /// <summary>
        /// This has no initializer, so it is null until assigned, while m_replaceWith below starts
        /// as an empty string. Code that reads both before any input has to allow for null here but
        /// not there.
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
        /// The explicit false is the same as the default for bool. The pattern text starts empty
        /// rather than null, so string methods can be called on it before anything has been typed.
        /// </summary>
        private bool m_Regex = false;
        private string m_RegexPatern = "";
        /// <summary>
        /// One flag per search location, each paired with a checkbox above where a matching one
        /// exists (chkHyperlinks, chkOLEObjects and so on). Fields from m_inAuthor through
        /// m_inCreator have no checkbox declared in this class.
        /// </summary>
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
        /// Unlike the three dialogs created in the constructor, this one is not created there. It
        /// stays null until assigned, so code must check for null or create it before showing it.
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

        /// <summary>
        /// Flags for the shortcut page, matching the chkLNK checkboxes. m_inLNKHotkey is spelled
        /// with a lower-case k, while its checkbox is chkLNKHotKey.
        /// </summary>
        private bool m_inLNKDescription;
        private bool m_inLNKHotkey;
        private bool m_inLNKArguments;
        private bool m_inLNKTargetPath;
        private bool m_inLNKWorkingDirectory;
        private bool m_inLNKIconLocation;
        private bool m_inCustom;

        /// <summary>
        /// This starts as true, so the dialog reads as canceled unless some code clears the flag. A
        /// close that skips the code that clears it still reports cancellation.
        /// </summary>
        private bool m_canceled = true;
        private bool m_createBackup;
        private bool m_BackupOnlyChangedDocs;
        /// <summary>
        /// These are set once in the constructor and not reassigned in this class, so they keep
        /// their state between uses.
        /// </summary>
        private FrmImportSearchReplacePairs m_frmImportSearchReplacePairs;
        private FrmExportSearchReplaceStrings m_frmExportSearchReplaceStrings;
        private FrmFilterHyperlinks m_frmFilterHyperlinks;
        /// <summary>
        /// These start empty rather than null, so Length and string-method checks work before a
        /// file has been chosen.
        /// </summary>
        private string ImportFile = "";
        private string ExportFile = "";
        /// <summary>
        /// A second, full set of option fields, prefixed SC, follows the m_ set above almost name
        /// for name. The two sets are separate storage, so changing a field in one set is not seen
        /// in the other unless code copies it across. Any option added to one set has to be added
        /// to the other as well.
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
        /// <summary>
        /// This is a string, while m_Regex is a bool, so moving the value between the two needs an
        /// explicit conversion. For example, "True" has to be parsed into a bool, and false has to
        /// be written back as text.
        /// </summary>
        private string SCRegex = "";
        /// <summary>
        /// The pattern partner of m_RegexPatern, with the words in a different order. It starts
        /// empty, not null.
        /// </summary>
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
        private bool SCBackupOnlyChangedDocs;
        private bool SCcreateBackup;
        /// <summary>
        /// This starts with a non-empty default, so the field has a usable extension even if
        /// nothing else assigns one. In contrast, txtBackupExtension holds whatever the user types,
        /// including an empty string.
        /// </summary>
        private string SCBackupExtension = "cynoTiaBackup";
        private bool SCReplacePreview;
        private bool SCSaveConfiguration;
        /// <summary>
        /// Not created in the constructor, so it is null until assigned.
        /// </summary>
        private cDBWork DBWork;
        private string StringRest = "";

        /// <summary>
        /// A form-level ListViewItem. It keeps whatever item was last assigned to it until it is
        /// replaced, so a method that reads it without assigning it first sees the last item
        /// assigned by some other method.
        /// </summary>
        private ListViewItem li;
    }
}
