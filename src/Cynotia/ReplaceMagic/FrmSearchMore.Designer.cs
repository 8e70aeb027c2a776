using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Cynotia.ReplaceMagic
{
    public partial class FrmSearchMore : Telerik.WinControls.UI.RadForm
    {

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSearchMore));
            this.lblSearchFor = new Telerik.WinControls.UI.RadLabel();
            this.txtSearchFor = new Telerik.WinControls.UI.RadTextBox();
            this.RadLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.txtReplaceWith = new Telerik.WinControls.UI.RadTextBox();
            this.rgbOffice = new Telerik.WinControls.UI.RadGroupBox();
            this.chkOfficeFormulas = new Telerik.WinControls.UI.RadCheckBox();
            this.chkDocumentTemplate = new Telerik.WinControls.UI.RadCheckBox();
            this.lblShowDocProps = new Telerik.WinControls.UI.RadLabel();
            this.chkBookmark = new Telerik.WinControls.UI.RadCheckBox();
            this.chkNotes = new Telerik.WinControls.UI.RadCheckBox();
            this.chkDocumentProperties = new Telerik.WinControls.UI.RadCheckBox();
            this.chkConnections = new Telerik.WinControls.UI.RadCheckBox();
            this.chkVBA = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFieldCodes = new Telerik.WinControls.UI.RadCheckBox();
            this.chkComment = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFooter = new Telerik.WinControls.UI.RadCheckBox();
            this.chkHeader = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLinkSources = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFootnote = new Telerik.WinControls.UI.RadCheckBox();
            this.chkText = new Telerik.WinControls.UI.RadCheckBox();
            this.chkOLEObjects = new Telerik.WinControls.UI.RadCheckBox();
            this.chkHyperlinks = new Telerik.WinControls.UI.RadCheckBox();
            this.chkRemovePathFromHyperlink = new Telerik.WinControls.UI.RadCheckBox();
            this.chkHyperlinksOnly = new Telerik.WinControls.UI.RadCheckBox();
            this.chkWholeWordOnly = new Telerik.WinControls.UI.RadCheckBox();
            this.chkMatchCase = new Telerik.WinControls.UI.RadCheckBox();
            this.chkUseRegex = new Telerik.WinControls.UI.RadCheckBox();
            this.chkCreateBackup = new Telerik.WinControls.UI.RadCheckBox();
            this.chkReplacePreview = new Telerik.WinControls.UI.RadCheckBox();
            this.txtBackupExtension = new Telerik.WinControls.UI.RadTextBox();
            this.btnAddPair = new Telerik.WinControls.UI.RadButton();
            this.btnFilterHyperlinks = new Telerik.WinControls.UI.RadButton();
            this.lstSearchMore = new System.Windows.Forms.ListView();
            this.chSearchFor = new System.Windows.Forms.ColumnHeader();
            this.chReplaceWith = new System.Windows.Forms.ColumnHeader();
            this.pgvOptions = new Telerik.WinControls.UI.RadPageView();
            this.pgOffice = new Telerik.WinControls.UI.RadPageViewPage();
            this.pgPDF = new Telerik.WinControls.UI.RadPageViewPage();
            this.rgbPDF = new Telerik.WinControls.UI.RadGroupBox();
            this.chkPDFLaunchAction = new Telerik.WinControls.UI.RadCheckBox();
            this.lblShowPDFDocProps = new Telerik.WinControls.UI.RadLabel();
            this.chkPDFDocumentProperties = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPDFBookmarks = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPDFHeaderFooter = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPDFLinks = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPDFText = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPDFAnnotations = new Telerik.WinControls.UI.RadCheckBox();
            this.pgLNK = new Telerik.WinControls.UI.RadPageViewPage();
            this.rgbLNK = new Telerik.WinControls.UI.RadGroupBox();
            this.chkLNKIconLocation = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLNKDescription = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLNKWorkingDirectory = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLNKArguments = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLNKTargetPath = new Telerik.WinControls.UI.RadCheckBox();
            this.chkLNKHotKey = new Telerik.WinControls.UI.RadCheckBox();
            this.pgCustom = new Telerik.WinControls.UI.RadPageViewPage();
            this.rgbCustom = new Telerik.WinControls.UI.RadGroupBox();
            this.chkCustom = new Telerik.WinControls.UI.RadCheckBox();
            this.lblRegexPatern = new Telerik.WinControls.UI.RadLabel();
            this.txtRegexPatern = new Telerik.WinControls.UI.RadTextBox();
            this.chkMatchWildCards = new Telerik.WinControls.UI.RadCheckBox();
            this.chkBackupOnlyChangedDocs = new Telerik.WinControls.UI.RadCheckBox();
            this.rbOnlyFileLinks = new Telerik.WinControls.UI.RadRadioButton();
            this.rbOnlyHyperlinks = new Telerik.WinControls.UI.RadRadioButton();
            this.rpvLinksTypes = new Telerik.WinControls.UI.RadPageView();
            this.RadPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.rbAllLinks = new Telerik.WinControls.UI.RadRadioButton();
            this.chkSaveSearchReplaceStrings = new Telerik.WinControls.UI.RadCheckBox();
            this.ddSavedStrings = new Telerik.WinControls.UI.RadDropDownList();
            this.RadLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.RadLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.txtSaveName = new Telerik.WinControls.UI.RadTextBox();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnSaveStrings = new Telerik.WinControls.UI.RadButton();
            this.btnAddStrings = new Telerik.WinControls.UI.RadButton();
            this.btnImportStrings = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnRemoveStrings = new Telerik.WinControls.UI.RadButton();
            this.btnExportStrings = new Telerik.WinControls.UI.RadButton();
            this.btnClearList = new Telerik.WinControls.UI.RadButton();
            this.chkSaveConfiguration = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.lblSearchFor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchFor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplaceWith)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgbOffice)).BeginInit();
            this.rgbOffice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOfficeFormulas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocumentTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowDocProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBookmark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocumentProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConnections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVBA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFieldCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLinkSources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFootnote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOLEObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHyperlinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemovePathFromHyperlink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHyperlinksOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWordOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseRegex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReplacePreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupExtension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddPair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFilterHyperlinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgvOptions)).BeginInit();
            this.pgvOptions.SuspendLayout();
            this.pgOffice.SuspendLayout();
            this.pgPDF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgbPDF)).BeginInit();
            this.rgbPDF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFLaunchAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowPDFDocProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFDocumentProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFBookmarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFHeaderFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFAnnotations)).BeginInit();
            this.pgLNK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgbLNK)).BeginInit();
            this.rgbLNK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKIconLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKWorkingDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKTargetPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKHotKey)).BeginInit();
            this.pgCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgbCustom)).BeginInit();
            this.rgbCustom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRegexPatern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegexPatern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchWildCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBackupOnlyChangedDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnlyFileLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnlyHyperlinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpvLinksTypes)).BeginInit();
            this.rpvLinksTypes.SuspendLayout();
            this.RadPageViewPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveSearchReplaceStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddSavedStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImportStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExportStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSearchFor
            // 
            this.lblSearchFor.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblSearchFor.Location = new System.Drawing.Point(12, 247);
            this.lblSearchFor.Name = "lblSearchFor";
            this.lblSearchFor.Size = new System.Drawing.Size(68, 36);
            this.lblSearchFor.TabIndex = 2;
            this.lblSearchFor.Text = "Search \r\nfor";
            // 
            // txtSearchFor
            // 
            this.txtSearchFor.AutoSize = false;
            this.txtSearchFor.Font = new System.Drawing.Font("Verdana", 10f);
            this.txtSearchFor.Location = new System.Drawing.Point(88, 247);
            this.txtSearchFor.Multiline = true;
            this.txtSearchFor.Name = "txtSearchFor";
            this.txtSearchFor.Size = new System.Drawing.Size(840, 48);
            this.txtSearchFor.TabIndex = 0;
            // 
            // RadLabel2
            // 
            this.RadLabel2.Font = new System.Drawing.Font("Verdana", 10f);
            this.RadLabel2.Location = new System.Drawing.Point(12, 303);
            this.RadLabel2.Name = "RadLabel2";
            this.RadLabel2.Size = new System.Drawing.Size(74, 36);
            this.RadLabel2.TabIndex = 4;
            this.RadLabel2.Text = "Replace \r\nwith";
            // 
            // txtReplaceWith
            // 
            this.txtReplaceWith.AutoSize = false;
            this.txtReplaceWith.Font = new System.Drawing.Font("Verdana", 10f);
            this.txtReplaceWith.Location = new System.Drawing.Point(88, 300);
            this.txtReplaceWith.Multiline = true;
            this.txtReplaceWith.Name = "txtReplaceWith";
            this.txtReplaceWith.Size = new System.Drawing.Size(840, 51);
            this.txtReplaceWith.TabIndex = 1;
            // 
            // rgbOffice
            // 
            this.rgbOffice.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rgbOffice.Controls.Add(this.chkOfficeFormulas);
            this.rgbOffice.Controls.Add(this.chkDocumentTemplate);
            this.rgbOffice.Controls.Add(this.lblShowDocProps);
            this.rgbOffice.Controls.Add(this.chkBookmark);
            this.rgbOffice.Controls.Add(this.chkNotes);
            this.rgbOffice.Controls.Add(this.chkDocumentProperties);
            this.rgbOffice.Controls.Add(this.chkConnections);
            this.rgbOffice.Controls.Add(this.chkVBA);
            this.rgbOffice.Controls.Add(this.chkFieldCodes);
            this.rgbOffice.Controls.Add(this.chkComment);
            this.rgbOffice.Controls.Add(this.chkFooter);
            this.rgbOffice.Controls.Add(this.chkHeader);
            this.rgbOffice.Controls.Add(this.chkLinkSources);
            this.rgbOffice.Controls.Add(this.chkFootnote);
            this.rgbOffice.Controls.Add(this.chkText);
            this.rgbOffice.Controls.Add(this.chkOLEObjects);
            this.rgbOffice.Controls.Add(this.chkHyperlinks);
            this.rgbOffice.Font = new System.Drawing.Font("Verdana", 10f);
            this.rgbOffice.HeaderText = "Search in ...";
            this.rgbOffice.Location = new System.Drawing.Point(3, 3);
            this.rgbOffice.Name = "rgbOffice";
            this.rgbOffice.Size = new System.Drawing.Size(564, 162);
            this.rgbOffice.TabIndex = 6;
            this.rgbOffice.Text = "Search in ...";
            // 
            // chkOfficeFormulas
            // 
            this.chkOfficeFormulas.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkOfficeFormulas.Location = new System.Drawing.Point(251, 90);
            this.chkOfficeFormulas.Name = "chkOfficeFormulas";
            this.chkOfficeFormulas.Size = new System.Drawing.Size(125, 18);
            this.chkOfficeFormulas.TabIndex = 18;
            this.chkOfficeFormulas.TabStop = false;
            this.chkOfficeFormulas.Text = "Formulas (Excel)";
            // 
            // chkDocumentTemplate
            // 
            this.chkDocumentTemplate.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkDocumentTemplate.Location = new System.Drawing.Point(251, 69);
            this.chkDocumentTemplate.Name = "chkDocumentTemplate";
            this.chkDocumentTemplate.Size = new System.Drawing.Size(146, 18);
            this.chkDocumentTemplate.TabIndex = 24;
            this.chkDocumentTemplate.TabStop = false;
            this.chkDocumentTemplate.Text = "Document Template";
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.chkDocumentTemplate.GetChildAt(0))).Text = "Document Template";
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.chkDocumentTemplate.GetChildAt(0))).ToolTipText = "Supported only for Word documents";
            // 
            // lblShowDocProps
            // 
            this.lblShowDocProps.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Bold);
            this.lblShowDocProps.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblShowDocProps.Location = new System.Drawing.Point(165, 111);
            this.lblShowDocProps.Name = "lblShowDocProps";
            this.lblShowDocProps.Size = new System.Drawing.Size(64, 18);
            this.lblShowDocProps.TabIndex = 16;
            this.lblShowDocProps.Text = "(SHOW)";
            // 
            // chkBookmark
            // 
            this.chkBookmark.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkBookmark.Location = new System.Drawing.Point(427, 27);
            this.chkBookmark.Name = "chkBookmark";
            this.chkBookmark.Size = new System.Drawing.Size(132, 18);
            this.chkBookmark.TabIndex = 17;
            this.chkBookmark.TabStop = false;
            this.chkBookmark.Text = "Bookmark (Word)";
            // 
            // chkNotes
            // 
            this.chkNotes.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkNotes.Location = new System.Drawing.Point(10, 90);
            this.chkNotes.Name = "chkNotes";
            this.chkNotes.Size = new System.Drawing.Size(140, 18);
            this.chkNotes.TabIndex = 13;
            this.chkNotes.TabStop = false;
            this.chkNotes.Text = "Notes (Powerpoint)";
            // 
            // chkDocumentProperties
            // 
            this.chkDocumentProperties.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkDocumentProperties.Location = new System.Drawing.Point(10, 111);
            this.chkDocumentProperties.Name = "chkDocumentProperties";
            this.chkDocumentProperties.Size = new System.Drawing.Size(151, 18);
            this.chkDocumentProperties.TabIndex = 15;
            this.chkDocumentProperties.TabStop = false;
            this.chkDocumentProperties.Text = "Document Properties";
            // 
            // chkConnections
            // 
            this.chkConnections.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkConnections.Location = new System.Drawing.Point(251, 27);
            this.chkConnections.Name = "chkConnections";
            this.chkConnections.Size = new System.Drawing.Size(95, 18);
            this.chkConnections.TabIndex = 18;
            this.chkConnections.TabStop = false;
            this.chkConnections.Text = "Pivot Tables";
            // 
            // chkVBA
            // 
            this.chkVBA.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkVBA.Location = new System.Drawing.Point(427, 48);
            this.chkVBA.Name = "chkVBA";
            this.chkVBA.Size = new System.Drawing.Size(46, 18);
            this.chkVBA.TabIndex = 20;
            this.chkVBA.TabStop = false;
            this.chkVBA.Text = "VBA";
            // 
            // chkFieldCodes
            // 
            this.chkFieldCodes.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkFieldCodes.Location = new System.Drawing.Point(251, 48);
            this.chkFieldCodes.Name = "chkFieldCodes";
            this.chkFieldCodes.Size = new System.Drawing.Size(91, 18);
            this.chkFieldCodes.TabIndex = 19;
            this.chkFieldCodes.TabStop = false;
            this.chkFieldCodes.Text = "Field Codes";
            // 
            // chkComment
            // 
            this.chkComment.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkComment.Location = new System.Drawing.Point(427, 111);
            this.chkComment.Name = "chkComment";
            this.chkComment.Size = new System.Drawing.Size(87, 18);
            this.chkComment.TabIndex = 23;
            this.chkComment.TabStop = false;
            this.chkComment.Text = "Comments";
            // 
            // chkFooter
            // 
            this.chkFooter.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkFooter.Location = new System.Drawing.Point(427, 90);
            this.chkFooter.Name = "chkFooter";
            this.chkFooter.Size = new System.Drawing.Size(60, 18);
            this.chkFooter.TabIndex = 22;
            this.chkFooter.TabStop = false;
            this.chkFooter.Text = "Footer";
            // 
            // chkHeader
            // 
            this.chkHeader.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkHeader.Location = new System.Drawing.Point(427, 69);
            this.chkHeader.Name = "chkHeader";
            this.chkHeader.Size = new System.Drawing.Size(65, 18);
            this.chkHeader.TabIndex = 21;
            this.chkHeader.TabStop = false;
            this.chkHeader.Text = "Header";
            // 
            // chkLinkSources
            // 
            this.chkLinkSources.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkLinkSources.Location = new System.Drawing.Point(10, 69);
            this.chkLinkSources.Name = "chkLinkSources";
            this.chkLinkSources.Size = new System.Drawing.Size(198, 18);
            this.chkLinkSources.TabIndex = 14;
            this.chkLinkSources.TabStop = false;
            this.chkLinkSources.Text = "Link Sources (Excel && Word)";
            // 
            // chkFootnote
            // 
            this.chkFootnote.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkFootnote.Location = new System.Drawing.Point(10, 132);
            this.chkFootnote.Name = "chkFootnote";
            this.chkFootnote.Size = new System.Drawing.Size(123, 18);
            this.chkFootnote.TabIndex = 11;
            this.chkFootnote.TabStop = false;
            this.chkFootnote.Text = "Footnote (Word)";
            // 
            // chkText
            // 
            this.chkText.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkText.Location = new System.Drawing.Point(251, 111);
            this.chkText.Name = "chkText";
            this.chkText.Size = new System.Drawing.Size(48, 18);
            this.chkText.TabIndex = 10;
            this.chkText.TabStop = false;
            this.chkText.Text = "Text";
            // 
            // chkOLEObjects
            // 
            this.chkOLEObjects.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkOLEObjects.Location = new System.Drawing.Point(10, 48);
            this.chkOLEObjects.Name = "chkOLEObjects";
            this.chkOLEObjects.Size = new System.Drawing.Size(96, 18);
            this.chkOLEObjects.TabIndex = 9;
            this.chkOLEObjects.TabStop = false;
            this.chkOLEObjects.Text = "OLE Objects";
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.chkOLEObjects.GetChildAt(0))).Text = "OLE Objects";
            ((Telerik.WinControls.UI.RadCheckBoxElement)(this.chkOLEObjects.GetChildAt(0))).ToolTipText = "Select OLE Object processing";
            // 
            // chkHyperlinks
            // 
            this.chkHyperlinks.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkHyperlinks.Location = new System.Drawing.Point(10, 27);
            this.chkHyperlinks.Name = "chkHyperlinks";
            this.chkHyperlinks.Size = new System.Drawing.Size(86, 18);
            this.chkHyperlinks.TabIndex = 12;
            this.chkHyperlinks.TabStop = false;
            this.chkHyperlinks.Text = "Hyperlinks";
            // 
            // chkRemovePathFromHyperlink
            // 
            this.chkRemovePathFromHyperlink.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkRemovePathFromHyperlink.Location = new System.Drawing.Point(950, 275);
            this.chkRemovePathFromHyperlink.Name = "chkRemovePathFromHyperlink";
            this.chkRemovePathFromHyperlink.Size = new System.Drawing.Size(223, 20);
            this.chkRemovePathFromHyperlink.TabIndex = 22;
            this.chkRemovePathFromHyperlink.TabStop = false;
            this.chkRemovePathFromHyperlink.Text = "Remove Path From Hyperlink";
            this.chkRemovePathFromHyperlink.Visible = false;
            // 
            // chkHyperlinksOnly
            // 
            this.chkHyperlinksOnly.Enabled = false;
            this.chkHyperlinksOnly.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkHyperlinksOnly.Location = new System.Drawing.Point(611, 428);
            this.chkHyperlinksOnly.Name = "chkHyperlinksOnly";
            this.chkHyperlinksOnly.Size = new System.Drawing.Size(234, 20);
            this.chkHyperlinksOnly.TabIndex = 40;
            this.chkHyperlinksOnly.TabStop = false;
            this.chkHyperlinksOnly.Text = "Change hyperlink address only";
            // 
            // chkWholeWordOnly
            // 
            this.chkWholeWordOnly.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkWholeWordOnly.Location = new System.Drawing.Point(611, 451);
            this.chkWholeWordOnly.Name = "chkWholeWordOnly";
            this.chkWholeWordOnly.Size = new System.Drawing.Size(143, 20);
            this.chkWholeWordOnly.TabIndex = 41;
            this.chkWholeWordOnly.TabStop = false;
            this.chkWholeWordOnly.Text = "Only whole words";
            // 
            // chkMatchCase
            // 
            this.chkMatchCase.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkMatchCase.Location = new System.Drawing.Point(751, 451);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.Size = new System.Drawing.Size(98, 20);
            this.chkMatchCase.TabIndex = 42;
            this.chkMatchCase.TabStop = false;
            this.chkMatchCase.Text = "Match case";
            // 
            // chkUseRegex
            // 
            this.chkUseRegex.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkUseRegex.Location = new System.Drawing.Point(611, 473);
            this.chkUseRegex.Name = "chkUseRegex";
            this.chkUseRegex.Size = new System.Drawing.Size(90, 20);
            this.chkUseRegex.TabIndex = 44;
            this.chkUseRegex.TabStop = false;
            this.chkUseRegex.Text = "Use regex";
            // 
            // chkCreateBackup
            // 
            this.chkCreateBackup.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkCreateBackup.Location = new System.Drawing.Point(611, 381);
            this.chkCreateBackup.Name = "chkCreateBackup";
            this.chkCreateBackup.Size = new System.Drawing.Size(227, 20);
            this.chkCreateBackup.TabIndex = 37;
            this.chkCreateBackup.TabStop = false;
            this.chkCreateBackup.Text = "Create Backup with extension";
            // 
            // chkReplacePreview
            // 
            this.chkReplacePreview.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkReplacePreview.Location = new System.Drawing.Point(611, 612);
            this.chkReplacePreview.Name = "chkReplacePreview";
            this.chkReplacePreview.Size = new System.Drawing.Size(238, 20);
            this.chkReplacePreview.TabIndex = 46;
            this.chkReplacePreview.TabStop = false;
            this.chkReplacePreview.Text = "Run in \"Replace Preview\" mode";
            // 
            // txtBackupExtension
            // 
            this.txtBackupExtension.Font = new System.Drawing.Font("Verdana", 9f);
            this.txtBackupExtension.Location = new System.Drawing.Point(844, 381);
            this.txtBackupExtension.Name = "txtBackupExtension";
            this.txtBackupExtension.Size = new System.Drawing.Size(138, 24);
            this.txtBackupExtension.TabIndex = 38;
            this.txtBackupExtension.TabStop = false;
            this.txtBackupExtension.Text = ".RMBackup";
            // 
            // btnAddPair
            // 
            this.btnAddPair.Font = new System.Drawing.Font("Verdana", 8.25f);
            this.btnAddPair.Location = new System.Drawing.Point(882, 172);
            this.btnAddPair.Name = "btnAddPair";
            this.btnAddPair.Size = new System.Drawing.Size(242, 24);
            this.btnAddPair.TabIndex = 14;
            this.btnAddPair.Text = "Add Search/Replace  pair";
            this.btnAddPair.Visible = false;
            // 
            // btnFilterHyperlinks
            // 
            this.btnFilterHyperlinks.Font = new System.Drawing.Font("Verdana", 8.25f);
            this.btnFilterHyperlinks.Location = new System.Drawing.Point(882, 146);
            this.btnFilterHyperlinks.Name = "btnFilterHyperlinks";
            this.btnFilterHyperlinks.Size = new System.Drawing.Size(244, 24);
            this.btnFilterHyperlinks.TabIndex = 17;
            this.btnFilterHyperlinks.TabStop = false;
            this.btnFilterHyperlinks.Text = "Filter Hyperlinks";
            this.btnFilterHyperlinks.Visible = false;
            // 
            // lstSearchMore
            // 
            this.lstSearchMore.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSearchFor,
            this.chReplaceWith});
            this.lstSearchMore.Font = new System.Drawing.Font("Verdana", 10f);
            this.lstSearchMore.FullRowSelect = true;
            this.lstSearchMore.GridLines = true;
            this.lstSearchMore.Location = new System.Drawing.Point(-1, 54);
            this.lstSearchMore.MultiSelect = false;
            this.lstSearchMore.Name = "lstSearchMore";
            this.lstSearchMore.Size = new System.Drawing.Size(986, 139);
            this.lstSearchMore.TabIndex = 8;
            this.lstSearchMore.TabStop = false;
            this.lstSearchMore.UseCompatibleStateImageBehavior = false;
            this.lstSearchMore.View = System.Windows.Forms.View.Details;
            // 
            // chSearchFor
            // 
            this.chSearchFor.Text = "Search For";
            this.chSearchFor.Width = 441;
            // 
            // chReplaceWith
            // 
            this.chReplaceWith.Text = "Replace With";
            this.chReplaceWith.Width = 422;
            // 
            // pgvOptions
            // 
            this.pgvOptions.Controls.Add(this.pgOffice);
            this.pgvOptions.Controls.Add(this.pgPDF);
            this.pgvOptions.Controls.Add(this.pgLNK);
            this.pgvOptions.Controls.Add(this.pgCustom);
            this.pgvOptions.DefaultPage = this.pgOffice;
            this.pgvOptions.Font = new System.Drawing.Font("Verdana", 10f);
            this.pgvOptions.ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
            this.pgvOptions.Location = new System.Drawing.Point(12, 361);
            this.pgvOptions.Name = "pgvOptions";
            this.pgvOptions.SelectedPage = this.pgOffice;
            this.pgvOptions.Size = new System.Drawing.Size(591, 219);
            this.pgvOptions.TabIndex = 23;
            this.pgvOptions.TabStop = false;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pgvOptions.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pgvOptions.GetChildAt(0))).ShowItemCloseButton = false;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pgvOptions.GetChildAt(0))).ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
            // 
            // pgOffice
            // 
            this.pgOffice.Controls.Add(this.rgbOffice);
            this.pgOffice.ItemSize = new System.Drawing.SizeF(69f, 30f);
            this.pgOffice.Location = new System.Drawing.Point(10, 39);
            this.pgOffice.Name = "pgOffice";
            this.pgOffice.Size = new System.Drawing.Size(570, 169);
            this.pgOffice.Text = "Office";
            // 
            // pgPDF
            // 
            this.pgPDF.Controls.Add(this.rgbPDF);
            this.pgPDF.ItemSize = new System.Drawing.SizeF(69f, 30f);
            this.pgPDF.Location = new System.Drawing.Point(10, 39);
            this.pgPDF.Name = "pgPDF";
            this.pgPDF.Size = new System.Drawing.Size(570, 169);
            this.pgPDF.Text = "PDF";
            // 
            // rgbPDF
            // 
            this.rgbPDF.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rgbPDF.Controls.Add(this.chkPDFLaunchAction);
            this.rgbPDF.Controls.Add(this.lblShowPDFDocProps);
            this.rgbPDF.Controls.Add(this.chkPDFDocumentProperties);
            this.rgbPDF.Controls.Add(this.chkPDFBookmarks);
            this.rgbPDF.Controls.Add(this.chkPDFHeaderFooter);
            this.rgbPDF.Controls.Add(this.chkPDFLinks);
            this.rgbPDF.Controls.Add(this.chkPDFText);
            this.rgbPDF.Controls.Add(this.chkPDFAnnotations);
            this.rgbPDF.Font = new System.Drawing.Font("Verdana", 10f);
            this.rgbPDF.HeaderText = "Search in ...";
            this.rgbPDF.Location = new System.Drawing.Point(3, 3);
            this.rgbPDF.Name = "rgbPDF";
            this.rgbPDF.Size = new System.Drawing.Size(564, 162);
            this.rgbPDF.TabIndex = 8;
            this.rgbPDF.Text = "Search in ...";
            // 
            // chkPDFLaunchAction
            // 
            this.chkPDFLaunchAction.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkPDFLaunchAction.Location = new System.Drawing.Point(10, 90);
            this.chkPDFLaunchAction.Name = "chkPDFLaunchAction";
            this.chkPDFLaunchAction.Size = new System.Drawing.Size(291, 18);
            this.chkPDFLaunchAction.TabIndex = 29;
            this.chkPDFLaunchAction.TabStop = false;
            this.chkPDFLaunchAction.Text = "Launch Action (only link, no TextToDisplay)";
            // 
            // lblShowPDFDocProps
            // 
            this.lblShowPDFDocProps.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Bold);
            this.lblShowPDFDocProps.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblShowPDFDocProps.Location = new System.Drawing.Point(167, 69);
            this.lblShowPDFDocProps.Name = "lblShowPDFDocProps";
            this.lblShowPDFDocProps.Size = new System.Drawing.Size(64, 18);
            this.lblShowPDFDocProps.TabIndex = 27;
            this.lblShowPDFDocProps.Text = "(SHOW)";
            // 
            // chkPDFDocumentProperties
            // 
            this.chkPDFDocumentProperties.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkPDFDocumentProperties.Location = new System.Drawing.Point(10, 69);
            this.chkPDFDocumentProperties.Name = "chkPDFDocumentProperties";
            this.chkPDFDocumentProperties.Size = new System.Drawing.Size(151, 18);
            this.chkPDFDocumentProperties.TabIndex = 26;
            this.chkPDFDocumentProperties.TabStop = false;
            this.chkPDFDocumentProperties.Text = "Document Properties";
            // 
            // chkPDFBookmarks
            // 
            this.chkPDFBookmarks.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkPDFBookmarks.Location = new System.Drawing.Point(296, 182);
            this.chkPDFBookmarks.Name = "chkPDFBookmarks";
            this.chkPDFBookmarks.Size = new System.Drawing.Size(98, 20);
            this.chkPDFBookmarks.TabIndex = 30;
            this.chkPDFBookmarks.TabStop = false;
            this.chkPDFBookmarks.Text = "Bookmarks";
            this.chkPDFBookmarks.Visible = false;
            // 
            // chkPDFHeaderFooter
            // 
            this.chkPDFHeaderFooter.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkPDFHeaderFooter.Location = new System.Drawing.Point(333, 101);
            this.chkPDFHeaderFooter.Name = "chkPDFHeaderFooter";
            this.chkPDFHeaderFooter.Size = new System.Drawing.Size(121, 20);
            this.chkPDFHeaderFooter.TabIndex = 29;
            this.chkPDFHeaderFooter.TabStop = false;
            this.chkPDFHeaderFooter.Text = "Header/Footer";
            this.chkPDFHeaderFooter.Visible = false;
            // 
            // chkPDFLinks
            // 
            this.chkPDFLinks.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkPDFLinks.Location = new System.Drawing.Point(10, 27);
            this.chkPDFLinks.Name = "chkPDFLinks";
            this.chkPDFLinks.Size = new System.Drawing.Size(270, 18);
            this.chkPDFLinks.TabIndex = 24;
            this.chkPDFLinks.TabStop = false;
            this.chkPDFLinks.Text = "Hyperlinks (only link, no TextToDisplay)";
            // 
            // chkPDFText
            // 
            this.chkPDFText.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkPDFText.Location = new System.Drawing.Point(10, 111);
            this.chkPDFText.Name = "chkPDFText";
            this.chkPDFText.Size = new System.Drawing.Size(96, 18);
            this.chkPDFText.TabIndex = 28;
            this.chkPDFText.TabStop = false;
            this.chkPDFText.Text = "Text (BETA)";
            // 
            // chkPDFAnnotations
            // 
            this.chkPDFAnnotations.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkPDFAnnotations.Location = new System.Drawing.Point(10, 48);
            this.chkPDFAnnotations.Name = "chkPDFAnnotations";
            this.chkPDFAnnotations.Size = new System.Drawing.Size(94, 18);
            this.chkPDFAnnotations.TabIndex = 25;
            this.chkPDFAnnotations.TabStop = false;
            this.chkPDFAnnotations.Text = "Annotations";
            // 
            // pgLNK
            // 
            this.pgLNK.Controls.Add(this.rgbLNK);
            this.pgLNK.ItemSize = new System.Drawing.SizeF(69f, 30f);
            this.pgLNK.Location = new System.Drawing.Point(10, 39);
            this.pgLNK.Name = "pgLNK";
            this.pgLNK.Size = new System.Drawing.Size(570, 169);
            this.pgLNK.Text = "LNK";
            // 
            // rgbLNK
            // 
            this.rgbLNK.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rgbLNK.Controls.Add(this.chkLNKIconLocation);
            this.rgbLNK.Controls.Add(this.chkLNKDescription);
            this.rgbLNK.Controls.Add(this.chkLNKWorkingDirectory);
            this.rgbLNK.Controls.Add(this.chkLNKArguments);
            this.rgbLNK.Controls.Add(this.chkLNKTargetPath);
            this.rgbLNK.Controls.Add(this.chkLNKHotKey);
            this.rgbLNK.Font = new System.Drawing.Font("Verdana", 10f);
            this.rgbLNK.HeaderText = "Search in ...";
            this.rgbLNK.Location = new System.Drawing.Point(3, 3);
            this.rgbLNK.Name = "rgbLNK";
            this.rgbLNK.Size = new System.Drawing.Size(564, 162);
            this.rgbLNK.TabIndex = 12;
            this.rgbLNK.Text = "Search in ...";
            // 
            // chkLNKIconLocation
            // 
            this.chkLNKIconLocation.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkLNKIconLocation.Location = new System.Drawing.Point(10, 132);
            this.chkLNKIconLocation.Name = "chkLNKIconLocation";
            this.chkLNKIconLocation.Size = new System.Drawing.Size(104, 18);
            this.chkLNKIconLocation.TabIndex = 36;
            this.chkLNKIconLocation.TabStop = false;
            this.chkLNKIconLocation.Text = "Icon Location";
            // 
            // chkLNKDescription
            // 
            this.chkLNKDescription.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkLNKDescription.Location = new System.Drawing.Point(10, 48);
            this.chkLNKDescription.Name = "chkLNKDescription";
            this.chkLNKDescription.Size = new System.Drawing.Size(81, 18);
            this.chkLNKDescription.TabIndex = 32;
            this.chkLNKDescription.TabStop = false;
            this.chkLNKDescription.Text = "Comment";
            // 
            // chkLNKWorkingDirectory
            // 
            this.chkLNKWorkingDirectory.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkLNKWorkingDirectory.Location = new System.Drawing.Point(10, 111);
            this.chkLNKWorkingDirectory.Name = "chkLNKWorkingDirectory";
            this.chkLNKWorkingDirectory.Size = new System.Drawing.Size(133, 18);
            this.chkLNKWorkingDirectory.TabIndex = 35;
            this.chkLNKWorkingDirectory.TabStop = false;
            this.chkLNKWorkingDirectory.Text = "Working Directory";
            // 
            // chkLNKArguments
            // 
            this.chkLNKArguments.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkLNKArguments.Location = new System.Drawing.Point(10, 69);
            this.chkLNKArguments.Name = "chkLNKArguments";
            this.chkLNKArguments.Size = new System.Drawing.Size(88, 18);
            this.chkLNKArguments.TabIndex = 33;
            this.chkLNKArguments.TabStop = false;
            this.chkLNKArguments.Text = "Arguments";
            // 
            // chkLNKTargetPath
            // 
            this.chkLNKTargetPath.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkLNKTargetPath.Location = new System.Drawing.Point(10, 90);
            this.chkLNKTargetPath.Name = "chkLNKTargetPath";
            this.chkLNKTargetPath.Size = new System.Drawing.Size(93, 18);
            this.chkLNKTargetPath.TabIndex = 34;
            this.chkLNKTargetPath.TabStop = false;
            this.chkLNKTargetPath.Text = "Target Path";
            // 
            // chkLNKHotKey
            // 
            this.chkLNKHotKey.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkLNKHotKey.Location = new System.Drawing.Point(10, 27);
            this.chkLNKHotKey.Name = "chkLNKHotKey";
            this.chkLNKHotKey.Size = new System.Drawing.Size(65, 18);
            this.chkLNKHotKey.TabIndex = 31;
            this.chkLNKHotKey.TabStop = false;
            this.chkLNKHotKey.Text = "HotKey";
            // 
            // pgCustom
            // 
            this.pgCustom.Controls.Add(this.rgbCustom);
            this.pgCustom.ItemSize = new System.Drawing.SizeF(69f, 30f);
            this.pgCustom.Location = new System.Drawing.Point(10, 39);
            this.pgCustom.Name = "pgCustom";
            this.pgCustom.Size = new System.Drawing.Size(570, 169);
            this.pgCustom.Text = "Custom";
            // 
            // rgbCustom
            // 
            this.rgbCustom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rgbCustom.Controls.Add(this.chkCustom);
            this.rgbCustom.Font = new System.Drawing.Font("Verdana", 10f);
            this.rgbCustom.HeaderText = "Search in ...";
            this.rgbCustom.Location = new System.Drawing.Point(3, 3);
            this.rgbCustom.Name = "rgbCustom";
            this.rgbCustom.Size = new System.Drawing.Size(564, 162);
            this.rgbCustom.TabIndex = 13;
            this.rgbCustom.Text = "Search in ...";
            // 
            // chkCustom
            // 
            this.chkCustom.Font = new System.Drawing.Font("Verdana", 9f);
            this.chkCustom.Location = new System.Drawing.Point(10, 27);
            this.chkCustom.Name = "chkCustom";
            this.chkCustom.Size = new System.Drawing.Size(93, 18);
            this.chkCustom.TabIndex = 31;
            this.chkCustom.TabStop = false;
            this.chkCustom.Text = "Update text";
            // 
            // lblRegexPatern
            // 
            this.lblRegexPatern.Font = new System.Drawing.Font("Verdana", 10f);
            this.lblRegexPatern.Location = new System.Drawing.Point(880, 473);
            this.lblRegexPatern.Name = "lblRegexPatern";
            this.lblRegexPatern.Size = new System.Drawing.Size(105, 20);
            this.lblRegexPatern.TabIndex = 5;
            this.lblRegexPatern.Text = "Regex pattern";
            // 
            // txtRegexPatern
            // 
            this.txtRegexPatern.AutoSize = false;
            this.txtRegexPatern.Enabled = false;
            this.txtRegexPatern.Font = new System.Drawing.Font("Verdana", 10f);
            this.txtRegexPatern.Location = new System.Drawing.Point(609, 499);
            this.txtRegexPatern.Multiline = true;
            this.txtRegexPatern.Name = "txtRegexPatern";
            this.txtRegexPatern.Size = new System.Drawing.Size(373, 106);
            this.txtRegexPatern.TabIndex = 45;
            this.txtRegexPatern.TabStop = false;
            // 
            // chkMatchWildCards
            // 
            this.chkMatchWildCards.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkMatchWildCards.Location = new System.Drawing.Point(851, 451);
            this.chkMatchWildCards.Name = "chkMatchWildCards";
            this.chkMatchWildCards.Size = new System.Drawing.Size(131, 20);
            this.chkMatchWildCards.TabIndex = 43;
            this.chkMatchWildCards.TabStop = false;
            this.chkMatchWildCards.Text = "Match wildcards";
            // 
            // chkBackupOnlyChangedDocs
            // 
            this.chkBackupOnlyChangedDocs.Enabled = false;
            this.chkBackupOnlyChangedDocs.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkBackupOnlyChangedDocs.Location = new System.Drawing.Point(611, 405);
            this.chkBackupOnlyChangedDocs.Name = "chkBackupOnlyChangedDocs";
            this.chkBackupOnlyChangedDocs.Size = new System.Drawing.Size(248, 20);
            this.chkBackupOnlyChangedDocs.TabIndex = 39;
            this.chkBackupOnlyChangedDocs.TabStop = false;
            this.chkBackupOnlyChangedDocs.Text = "Backup only changed documents";
            // 
            // rbOnlyFileLinks
            // 
            this.rbOnlyFileLinks.Font = new System.Drawing.Font("Verdana", 9f);
            this.rbOnlyFileLinks.Location = new System.Drawing.Point(120, 1);
            this.rbOnlyFileLinks.Name = "rbOnlyFileLinks";
            this.rbOnlyFileLinks.Size = new System.Drawing.Size(104, 18);
            this.rbOnlyFileLinks.TabIndex = 1;
            this.rbOnlyFileLinks.Text = "Only file links";
            // 
            // rbOnlyHyperlinks
            // 
            this.rbOnlyHyperlinks.Font = new System.Drawing.Font("Verdana", 9f);
            this.rbOnlyHyperlinks.Location = new System.Drawing.Point(253, 1);
            this.rbOnlyHyperlinks.Name = "rbOnlyHyperlinks";
            this.rbOnlyHyperlinks.Size = new System.Drawing.Size(117, 18);
            this.rbOnlyHyperlinks.TabIndex = 2;
            this.rbOnlyHyperlinks.Text = "Only hyperlinks";
            // 
            // rpvLinksTypes
            // 
            this.rpvLinksTypes.Controls.Add(this.RadPageViewPage1);
            this.rpvLinksTypes.Font = new System.Drawing.Font("Verdana", 10f);
            this.rpvLinksTypes.Location = new System.Drawing.Point(12, 584);
            this.rpvLinksTypes.Name = "rpvLinksTypes";
            this.rpvLinksTypes.SelectedPage = this.RadPageViewPage1;
            this.rpvLinksTypes.Size = new System.Drawing.Size(591, 74);
            this.rpvLinksTypes.TabIndex = 48;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.rpvLinksTypes.GetChildAt(0))).StripButtons = Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.rpvLinksTypes.GetChildAt(0))).ShowItemCloseButton = false;
            // 
            // RadPageViewPage1
            // 
            this.RadPageViewPage1.Controls.Add(this.rbAllLinks);
            this.RadPageViewPage1.Controls.Add(this.rbOnlyHyperlinks);
            this.RadPageViewPage1.Controls.Add(this.rbOnlyFileLinks);
            this.RadPageViewPage1.Font = new System.Drawing.Font("Verdana", 8.25f);
            this.RadPageViewPage1.ItemSize = new System.Drawing.SizeF(163f, 30f);
            this.RadPageViewPage1.Location = new System.Drawing.Point(10, 39);
            this.RadPageViewPage1.Name = "RadPageViewPage1";
            this.RadPageViewPage1.Size = new System.Drawing.Size(570, 24);
            this.RadPageViewPage1.Text = "Link types to process";
            // 
            // rbAllLinks
            // 
            this.rbAllLinks.Font = new System.Drawing.Font("Verdana", 9f);
            this.rbAllLinks.Location = new System.Drawing.Point(13, 1);
            this.rbAllLinks.Name = "rbAllLinks";
            this.rbAllLinks.Size = new System.Drawing.Size(68, 18);
            this.rbAllLinks.TabIndex = 2;
            this.rbAllLinks.Text = "All links";
            // 
            // chkSaveSearchReplaceStrings
            // 
            this.chkSaveSearchReplaceStrings.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkSaveSearchReplaceStrings.Location = new System.Drawing.Point(436, 18);
            this.chkSaveSearchReplaceStrings.Name = "chkSaveSearchReplaceStrings";
            this.chkSaveSearchReplaceStrings.Size = new System.Drawing.Size(106, 20);
            this.chkSaveSearchReplaceStrings.TabIndex = 38;
            this.chkSaveSearchReplaceStrings.TabStop = false;
            this.chkSaveSearchReplaceStrings.Text = "Save strings";
            this.chkSaveSearchReplaceStrings.Visible = false;
            // 
            // ddSavedStrings
            // 
            this.ddSavedStrings.Font = new System.Drawing.Font("Verdana", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddSavedStrings.Location = new System.Drawing.Point(88, 211);
            this.ddSavedStrings.Name = "ddSavedStrings";
            this.ddSavedStrings.Size = new System.Drawing.Size(324, 26);
            this.ddSavedStrings.TabIndex = 49;
            // 
            // RadLabel1
            // 
            this.RadLabel1.Font = new System.Drawing.Font("Verdana", 10f);
            this.RadLabel1.Location = new System.Drawing.Point(12, 201);
            this.RadLabel1.Name = "RadLabel1";
            this.RadLabel1.Size = new System.Drawing.Size(63, 36);
            this.RadLabel1.TabIndex = 3;
            this.RadLabel1.Text = "Saved \r\nstrings";
            // 
            // RadLabel3
            // 
            this.RadLabel3.Font = new System.Drawing.Font("Verdana", 10f);
            this.RadLabel3.Location = new System.Drawing.Point(422, 217);
            this.RadLabel3.Name = "RadLabel3";
            this.RadLabel3.Size = new System.Drawing.Size(90, 20);
            this.RadLabel3.TabIndex = 4;
            this.RadLabel3.Text = "Save name:";
            // 
            // txtSaveName
            // 
            this.txtSaveName.Font = new System.Drawing.Font("Verdana", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSaveName.Location = new System.Drawing.Point(511, 211);
            this.txtSaveName.Name = "txtSaveName";
            this.txtSaveName.Size = new System.Drawing.Size(324, 26);
            this.txtSaveName.TabIndex = 50;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Location = new System.Drawing.Point(649, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Close";
            this.btnCancel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnSaveStrings
            // 
            this.btnSaveStrings.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnSaveStrings.Image = global::Cynotia.ReplaceMagic.My.Resources.Resources.save16_h;
            this.btnSaveStrings.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSaveStrings.Location = new System.Drawing.Point(847, 211);
            this.btnSaveStrings.Name = "btnSaveStrings";
            this.btnSaveStrings.Size = new System.Drawing.Size(135, 26);
            this.btnSaveStrings.TabIndex = 8;
            this.btnSaveStrings.TabStop = false;
            this.btnSaveStrings.Text = "Save strings";
            this.btnSaveStrings.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveStrings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnAddStrings
            // 
            this.btnAddStrings.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnAddStrings.Image = ((System.Drawing.Image)(resources.GetObject("btnAddStrings.Image")));
            this.btnAddStrings.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddStrings.Location = new System.Drawing.Point(934, 247);
            this.btnAddStrings.Name = "btnAddStrings";
            this.btnAddStrings.Size = new System.Drawing.Size(48, 48);
            this.btnAddStrings.TabIndex = 3;
            // 
            // btnImportStrings
            // 
            this.btnImportStrings.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnImportStrings.Image = ((System.Drawing.Image)(resources.GetObject("btnImportStrings.Image")));
            this.btnImportStrings.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImportStrings.Location = new System.Drawing.Point(145, 8);
            this.btnImportStrings.Name = "btnImportStrings";
            this.btnImportStrings.Size = new System.Drawing.Size(135, 40);
            this.btnImportStrings.TabIndex = 6;
            this.btnImportStrings.TabStop = false;
            this.btnImportStrings.Text = "Import list";
            this.btnImportStrings.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportStrings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Location = new System.Drawing.Point(762, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(223, 40);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "Start Replacement";
            this.btnOK.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnRemoveStrings
            // 
            this.btnRemoveStrings.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnRemoveStrings.ForeColor = System.Drawing.Color.Red;
            this.btnRemoveStrings.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveStrings.Image")));
            this.btnRemoveStrings.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRemoveStrings.Location = new System.Drawing.Point(934, 303);
            this.btnRemoveStrings.Name = "btnRemoveStrings";
            this.btnRemoveStrings.Size = new System.Drawing.Size(48, 48);
            this.btnRemoveStrings.TabIndex = 4;
            // 
            // btnExportStrings
            // 
            this.btnExportStrings.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnExportStrings.Image = ((System.Drawing.Image)(resources.GetObject("btnExportStrings.Image")));
            this.btnExportStrings.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExportStrings.Location = new System.Drawing.Point(282, 8);
            this.btnExportStrings.Name = "btnExportStrings";
            this.btnExportStrings.Size = new System.Drawing.Size(135, 40);
            this.btnExportStrings.TabIndex = 7;
            this.btnExportStrings.TabStop = false;
            this.btnExportStrings.Text = "Export list";
            this.btnExportStrings.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportStrings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // btnClearList
            // 
            this.btnClearList.Font = new System.Drawing.Font("Verdana", 10f);
            this.btnClearList.Image = ((System.Drawing.Image)(resources.GetObject("btnClearList.Image")));
            this.btnClearList.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClearList.Location = new System.Drawing.Point(8, 8);
            this.btnClearList.Name = "btnClearList";
            this.btnClearList.Size = new System.Drawing.Size(135, 40);
            this.btnClearList.TabIndex = 5;
            this.btnClearList.TabStop = false;
            this.btnClearList.Text = "Empty list";
            this.btnClearList.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearList.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // chkSaveConfiguration
            // 
            this.chkSaveConfiguration.Font = new System.Drawing.Font("Verdana", 10f);
            this.chkSaveConfiguration.Location = new System.Drawing.Point(611, 633);
            this.chkSaveConfiguration.Name = "chkSaveConfiguration";
            this.chkSaveConfiguration.Size = new System.Drawing.Size(389, 20);
            this.chkSaveConfiguration.TabIndex = 47;
            this.chkSaveConfiguration.TabStop = false;
            this.chkSaveConfiguration.Text = "Save configuration (no search&&replacement strings)?";
            // 
            // FrmSearchMore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(992, 660);
            this.Controls.Add(this.chkUseRegex);
            this.Controls.Add(this.btnSaveStrings);
            this.Controls.Add(this.txtSaveName);
            this.Controls.Add(this.RadLabel3);
            this.Controls.Add(this.RadLabel1);
            this.Controls.Add(this.ddSavedStrings);
            this.Controls.Add(this.chkSaveSearchReplaceStrings);
            this.Controls.Add(this.chkSaveConfiguration);
            this.Controls.Add(this.btnAddStrings);
            this.Controls.Add(this.rpvLinksTypes);
            this.Controls.Add(this.btnImportStrings);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkHyperlinksOnly);
            this.Controls.Add(this.btnRemoveStrings);
            this.Controls.Add(this.lstSearchMore);
            this.Controls.Add(this.chkBackupOnlyChangedDocs);
            this.Controls.Add(this.txtRegexPatern);
            this.Controls.Add(this.pgvOptions);
            this.Controls.Add(this.chkMatchWildCards);
            this.Controls.Add(this.lblRegexPatern);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnFilterHyperlinks);
            this.Controls.Add(this.btnExportStrings);
            this.Controls.Add(this.btnAddPair);
            this.Controls.Add(this.txtBackupExtension);
            this.Controls.Add(this.chkReplacePreview);
            this.Controls.Add(this.chkCreateBackup);
            this.Controls.Add(this.chkMatchCase);
            this.Controls.Add(this.chkWholeWordOnly);
            this.Controls.Add(this.chkRemovePathFromHyperlink);
            this.Controls.Add(this.txtReplaceWith);
            this.Controls.Add(this.RadLabel2);
            this.Controls.Add(this.txtSearchFor);
            this.Controls.Add(this.lblSearchFor);
            this.Controls.Add(this.btnClearList);
            this.Font = new System.Drawing.Font("Verdana", 10f);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 690);
            this.MinimumSize = new System.Drawing.Size(1000, 690);
            this.Name = "FrmSearchMore";
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.MaxSize = new System.Drawing.Size(1000, 690);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSearchMore";
            ((System.ComponentModel.ISupportInitialize)(this.lblSearchFor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchFor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplaceWith)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgbOffice)).EndInit();
            this.rgbOffice.ResumeLayout(false);
            this.rgbOffice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkOfficeFormulas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocumentTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowDocProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBookmark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocumentProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkConnections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVBA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFieldCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLinkSources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFootnote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOLEObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHyperlinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRemovePathFromHyperlink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHyperlinksOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWordOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseRegex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReplacePreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupExtension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddPair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFilterHyperlinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pgvOptions)).EndInit();
            this.pgvOptions.ResumeLayout(false);
            this.pgOffice.ResumeLayout(false);
            this.pgPDF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgbPDF)).EndInit();
            this.rgbPDF.ResumeLayout(false);
            this.rgbPDF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFLaunchAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblShowPDFDocProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFDocumentProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFBookmarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFHeaderFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPDFAnnotations)).EndInit();
            this.pgLNK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgbLNK)).EndInit();
            this.rgbLNK.ResumeLayout(false);
            this.rgbLNK.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKIconLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKWorkingDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKTargetPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLNKHotKey)).EndInit();
            this.pgCustom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgbCustom)).EndInit();
            this.rgbCustom.ResumeLayout(false);
            this.rgbCustom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRegexPatern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegexPatern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMatchWildCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBackupOnlyChangedDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnlyFileLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOnlyHyperlinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpvLinksTypes)).EndInit();
            this.rpvLinksTypes.ResumeLayout(false);
            this.RadPageViewPage1.ResumeLayout(false);
            this.RadPageViewPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbAllLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveSearchReplaceStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddSavedStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaveName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImportStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRemoveStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExportStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClearList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
