using System;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace Cynotia.ReplaceMagic
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrmSearchMore : RadForm
    {


        private Telerik.WinControls.UI.RadButton _btnClearList;

        internal virtual Telerik.WinControls.UI.RadButton btnClearList
        {
            get
            {
                return _btnClearList;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnClearList_Click;
                Telerik.WinControls.UI.RadButton temp = _btnClearList;
                if ((temp != null))
                {
                    temp.Click -= handler;
                }

                _btnClearList = value;
                temp = _btnClearList;
                if ((temp != null))
                {
                    temp.Click += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadLabel _lblSearchFor;

        internal virtual Telerik.WinControls.UI.RadLabel lblSearchFor
        {
            get
            {
                return _lblSearchFor;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSearchFor = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtSearchFor;

        internal virtual Telerik.WinControls.UI.RadTextBox txtSearchFor
        {
            get
            {
                return _txtSearchFor;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = txtSearchFor_Enter;
                Telerik.WinControls.UI.RadTextBox temp = _txtSearchFor;
                if ((temp != null))
                {
                    temp.Enter -= handler;
                }

                _txtSearchFor = value;
                temp = _txtSearchFor;
                if ((temp != null))
                {
                    temp.Enter += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadLabel _RadLabel2;

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel2
        {
            get
            {
                return _RadLabel2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _RadLabel2 = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtReplaceWith;

        internal virtual Telerik.WinControls.UI.RadTextBox txtReplaceWith
        {
            get
            {
                return _txtReplaceWith;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.KeyPressEventHandler handler = txtReplaceWith_KeyPress;
                EventHandler handler2 = txtReplaceWith_Enter;
                Telerik.WinControls.UI.RadTextBox temp = _txtReplaceWith;
                if ((temp != null))
                {
                    temp.KeyPress -= handler;
                    temp.Enter -= handler2;
                }

                _txtReplaceWith = value;
                temp = _txtReplaceWith;
                if ((temp != null))
                {
                    temp.KeyPress += handler;
                    temp.Enter += handler2;
                }
            }
        }

        private Telerik.WinControls.UI.RadGroupBox _rgbOffice;

        internal virtual Telerik.WinControls.UI.RadGroupBox rgbOffice
        {
            get
            {
                return _rgbOffice;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rgbOffice = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkRemovePathFromHyperlink;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkRemovePathFromHyperlink
        {
            get
            {
                return _chkRemovePathFromHyperlink;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler handler = chkRemovePathFromHyperlink_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkRemovePathFromHyperlink;
                if ((temp != null))
                {
                    temp.ToggleStateChanged -= handler;
                }

                _chkRemovePathFromHyperlink = value;
                temp = _chkRemovePathFromHyperlink;
                if ((temp != null))
                {
                    temp.ToggleStateChanged += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkHyperlinksOnly;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkHyperlinksOnly
        {
            get
            {
                return _chkHyperlinksOnly;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler handler = chkHyperlinksOnly_ToggleStateChanged_1;
                Telerik.WinControls.UI.RadCheckBox temp = _chkHyperlinksOnly;
                if ((temp != null))
                {
                    temp.ToggleStateChanged -= handler;
                }

                _chkHyperlinksOnly = value;
                temp = _chkHyperlinksOnly;
                if ((temp != null))
                {
                    temp.ToggleStateChanged += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkWholeWordOnly;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkWholeWordOnly
        {
            get
            {
                return _chkWholeWordOnly;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkWholeWordOnly = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkMatchCase;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkMatchCase
        {
            get
            {
                return _chkMatchCase;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkMatchCase = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkUseRegex;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkUseRegex
        {
            get
            {
                return _chkUseRegex;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler handler = chkUseRegex_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkUseRegex;
                if ((temp != null))
                {
                    temp.ToggleStateChanged -= handler;
                }

                _chkUseRegex = value;
                temp = _chkUseRegex;
                if ((temp != null))
                {
                    temp.ToggleStateChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkCreateBackup;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkCreateBackup
        {
            get
            {
                return _chkCreateBackup;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler handler = chkCreateBackup_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkCreateBackup;
                if ((temp != null))
                {
                    temp.ToggleStateChanged -= handler;
                }

                _chkCreateBackup = value;
                temp = _chkCreateBackup;
                if ((temp != null))
                {
                    temp.ToggleStateChanged += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkReplacePreview;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkReplacePreview
        {
            get
            {
                return _chkReplacePreview;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler handler = chkReplacePreview_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkReplacePreview;
                if ((temp != null))
                {
                    temp.ToggleStateChanged -= handler;
                }

                _chkReplacePreview = value;
                temp = _chkReplacePreview;
                if ((temp != null))
                {
                    temp.ToggleStateChanged += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadTextBox _txtBackupExtension;

        internal virtual Telerik.WinControls.UI.RadTextBox txtBackupExtension
        {
            get
            {
                return _txtBackupExtension;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = txtBackupExtension_Enter;
                System.ComponentModel.CancelEventHandler handler2 = txtBackupExtension_Validating;
                Telerik.WinControls.UI.RadTextBox temp = _txtBackupExtension;
                if ((temp != null))
                {
                    temp.Enter -= handler;
                    temp.Validating -= handler2;
                }

                _txtBackupExtension = value;
                temp = _txtBackupExtension;
                if ((temp != null))
                {
                    temp.Enter += handler;
                    temp.Validating += handler2;
                }
            }
        }
        private Telerik.WinControls.UI.RadButton _btnAddPair;

        internal virtual Telerik.WinControls.UI.RadButton btnAddPair
        {
            get
            {
                return _btnAddPair;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnAddPair_Click;
                Telerik.WinControls.UI.RadButton temp = _btnAddPair;
                if ((temp != null))
                {
                    temp.Click -= handler;
                }

                _btnAddPair = value;
                temp = _btnAddPair;
                if ((temp != null))
                {
                    temp.Click += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadButton _btnImportStrings;

        internal virtual Telerik.WinControls.UI.RadButton btnImportStrings
        {
            get
            {
                return _btnImportStrings;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnImportStrings_Click;
                Telerik.WinControls.UI.RadButton temp = _btnImportStrings;
                if ((temp != null))
                {
                    temp.Click -= handler;
                }

                _btnImportStrings = value;
                temp = _btnImportStrings;
                if ((temp != null))
                {
                    temp.Click += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadButton _btnExportStrings;

        internal virtual Telerik.WinControls.UI.RadButton btnExportStrings
        {
            get
            {
                return _btnExportStrings;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnExportStrings_Click;
                Telerik.WinControls.UI.RadButton temp = _btnExportStrings;
                if ((temp != null))
                {
                    temp.Click -= handler;
                }

                _btnExportStrings = value;
                temp = _btnExportStrings;
                if ((temp != null))
                {
                    temp.Click += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadButton _btnFilterHyperlinks;

        internal virtual Telerik.WinControls.UI.RadButton btnFilterHyperlinks
        {
            get
            {
                return _btnFilterHyperlinks;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnFilterHyperlinks_Click;
                Telerik.WinControls.UI.RadButton temp = _btnFilterHyperlinks;
                if ((temp != null))
                {
                    temp.Click -= handler;
                }

                _btnFilterHyperlinks = value;
                temp = _btnFilterHyperlinks;
                if ((temp != null))
                {
                    temp.Click += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadButton _btnOK;

        internal virtual Telerik.WinControls.UI.RadButton btnOK
        {
            get
            {
                return _btnOK;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnOK_Click;
                Telerik.WinControls.UI.RadButton temp = _btnOK;
                if ((temp != null))
                {
                    temp.Click -= handler;
                }

                _btnOK = value;
                temp = _btnOK;
                if ((temp != null))
                {
                    temp.Click += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadButton _btnCancel;

        internal virtual Telerik.WinControls.UI.RadButton btnCancel
        {
            get
            {
                return _btnCancel;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnCancel_Click;
                Telerik.WinControls.UI.RadButton temp = _btnCancel;
                if ((temp != null))
                {
                    temp.Click -= handler;
                }

                _btnCancel = value;
                temp = _btnCancel;
                if ((temp != null))
                {
                    temp.Click += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkHyperlinks;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkHyperlinks
        {
            get
            {
                return _chkHyperlinks;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler handler = chkHyperlinks_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkHyperlinks;
                if ((temp != null))
                {
                    temp.ToggleStateChanged -= handler;
                }

                _chkHyperlinks = value;
                temp = _chkHyperlinks;
                if ((temp != null))
                {
                    temp.ToggleStateChanged += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkOLEObjects;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkOLEObjects
        {
            get
            {
                return _chkOLEObjects;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler handler = chkOLEObjects_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkOLEObjects;
                if ((temp != null))
                {
                    temp.ToggleStateChanged -= handler;
                }

                _chkOLEObjects = value;
                temp = _chkOLEObjects;
                if ((temp != null))
                {
                    temp.ToggleStateChanged += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkText;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkText
        {
            get
            {
                return _chkText;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler handler = chkText_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkText;
                if ((temp != null))
                {
                    temp.ToggleStateChanged -= handler;
                }

                _chkText = value;
                temp = _chkText;
                if ((temp != null))
                {
                    temp.ToggleStateChanged += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkFootnote;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkFootnote
        {
            get
            {
                return _chkFootnote;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkFootnote = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkLinkSources;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLinkSources
        {
            get
            {
                return _chkLinkSources;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler handler = chkLinkSources_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkLinkSources;
                if ((temp != null))
                {
                    temp.ToggleStateChanged -= handler;
                }

                _chkLinkSources = value;
                temp = _chkLinkSources;
                if ((temp != null))
                {
                    temp.ToggleStateChanged += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkHeader;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkHeader
        {
            get
            {
                return _chkHeader;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkHeader = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkFooter;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkFooter
        {
            get
            {
                return _chkFooter;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkFooter = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkComment;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkComment
        {
            get
            {
                return _chkComment;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkComment = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkFieldCodes;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkFieldCodes
        {
            get
            {
                return _chkFieldCodes;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkFieldCodes = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkVBA;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkVBA
        {
            get
            {
                return _chkVBA;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler handler = chkVBA_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkVBA;
                if ((temp != null))
                {
                    temp.ToggleStateChanged -= handler;
                }

                _chkVBA = value;
                temp = _chkVBA;
                if ((temp != null))
                {
                    temp.ToggleStateChanged += handler;
                }
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkConnections;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkConnections
        {
            get
            {
                return _chkConnections;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkConnections = value;
            }
        }
        private System.Windows.Forms.ListView _lstSearchMore;

        internal virtual System.Windows.Forms.ListView lstSearchMore
        {
            get
            {
                return _lstSearchMore;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = lstSearchMore_DoubleClick;
                System.Windows.Forms.ListView temp = _lstSearchMore;
                if ((temp != null))
                {
                    temp.DoubleClick -= handler;
                }

                _lstSearchMore = value;
                temp = _lstSearchMore;
                if ((temp != null))
                {
                    temp.DoubleClick += handler;
                }
            }
        }

        private System.Windows.Forms.ColumnHeader _chSearchFor;

        internal virtual System.Windows.Forms.ColumnHeader chSearchFor
        {
            get
            {
                return _chSearchFor;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chSearchFor = value;
            }
        }

        private System.Windows.Forms.ColumnHeader _chReplaceWith;

        internal virtual System.Windows.Forms.ColumnHeader chReplaceWith
        {
            get
            {
                return _chReplaceWith;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chReplaceWith = value;
            }
        }
        private Telerik.WinControls.UI.RadPageView _pgvOptions;

        internal virtual Telerik.WinControls.UI.RadPageView pgvOptions
        {
            get
            {
                return _pgvOptions;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pgvOptions = value;
            }
        }

        private Telerik.WinControls.UI.RadPageViewPage _pgOffice;

        internal virtual Telerik.WinControls.UI.RadPageViewPage pgOffice
        {
            get
            {
                return _pgOffice;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pgOffice = value;
            }
        }
        private Telerik.WinControls.UI.RadPageViewPage _pgLNK;

        internal virtual Telerik.WinControls.UI.RadPageViewPage pgLNK
        {
            get
            {
                return _pgLNK;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pgLNK = value;
            }
        }
        private Telerik.WinControls.UI.RadPageViewPage _pgPDF;

        internal virtual Telerik.WinControls.UI.RadPageViewPage pgPDF
        {
            get
            {
                return _pgPDF;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pgPDF = value;
            }
        }
        private Telerik.WinControls.UI.RadLabel _lblRegexPatern;

        internal virtual Telerik.WinControls.UI.RadLabel lblRegexPatern
        {
            get
            {
                return _lblRegexPatern;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblRegexPatern = value;
            }
        }

        private Telerik.WinControls.UI.RadTextBox _txtRegexPatern;

        internal virtual Telerik.WinControls.UI.RadTextBox txtRegexPatern
        {
            get
            {
                return _txtRegexPatern;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtRegexPatern = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkMatchWildCards;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkMatchWildCards
        {
            get
            {
                return _chkMatchWildCards;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler handler = chkMatchWildCards_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkMatchWildCards;
                if ((temp != null))
                {
                    temp.ToggleStateChanged -= handler;
                }

                _chkMatchWildCards = value;
                temp = _chkMatchWildCards;
                if ((temp != null))
                {
                    temp.ToggleStateChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkPDFHeaderFooter;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPDFHeaderFooter
        {
            get
            {
                return _chkPDFHeaderFooter;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkPDFHeaderFooter = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkPDFBookmarks;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPDFBookmarks
        {
            get
            {
                return _chkPDFBookmarks;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkPDFBookmarks = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkPDFAnnotations;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPDFAnnotations
        {
            get
            {
                return _chkPDFAnnotations;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkPDFAnnotations = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkPDFText;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPDFText
        {
            get
            {
                return _chkPDFText;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                StateChangedEventHandler handler = chkPDFText_ToggleStateChanged;
                Telerik.WinControls.UI.RadCheckBox temp = _chkPDFText;
                if ((temp != null))
                {
                    temp.ToggleStateChanged -= handler;
                }

                _chkPDFText = value;
                temp = _chkPDFText;
                if ((temp != null))
                {
                    temp.ToggleStateChanged += handler;
                }
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkPDFLinks;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPDFLinks
        {
            get
            {
                return _chkPDFLinks;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkPDFLinks = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkLNKWorkingDirectory;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLNKWorkingDirectory
        {
            get
            {
                return _chkLNKWorkingDirectory;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkLNKWorkingDirectory = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkLNKTargetPath;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLNKTargetPath
        {
            get
            {
                return _chkLNKTargetPath;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkLNKTargetPath = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkLNKHotKey;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLNKHotKey
        {
            get
            {
                return _chkLNKHotKey;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkLNKHotKey = value;
            }
        }
        private Telerik.WinControls.UI.RadCheckBox _chkLNKDescription;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLNKDescription
        {
            get
            {
                return _chkLNKDescription;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkLNKDescription = value;
            }
        }

        private Telerik.WinControls.UI.RadCheckBox _chkLNKArguments;

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLNKArguments
        {
            get
            {
                return _chkLNKArguments;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkLNKArguments = value;
            }
        }
        private Telerik.WinControls.UI.RadGroupBox _rgbPDF;

        internal virtual Telerik.WinControls.UI.RadGroupBox rgbPDF
        {
            get
            {
                return _rgbPDF;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rgbPDF = value;
            }
        }
    }
}
