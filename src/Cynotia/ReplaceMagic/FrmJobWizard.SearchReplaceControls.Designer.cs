namespace Cynotia.ReplaceMagic
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrmJobWizard : Telerik.WinControls.UI.RadForm
    {
        internal virtual Telerik.WinControls.UI.RadButton btnImportStrings { get; set; }

        internal virtual Telerik.WinControls.UI.RadButton btnOK { get; set; }

        internal virtual Telerik.WinControls.UI.RadButton btnRemoveStrings { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkBackupOnlyChangedDocs { get; set; }

        internal virtual Telerik.WinControls.UI.RadTextBox txtRegexPatern { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkMatchWildCards { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel lblRegexPatern { get; set; }

        internal virtual Telerik.WinControls.UI.RadButton btnExportStrings { get; set; }

        internal virtual Telerik.WinControls.UI.RadButton btnCancel { get; set; }

        internal virtual Telerik.WinControls.UI.RadTextBox txtReplaceWith { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel5 { get; set; }

        internal virtual Telerik.WinControls.UI.RadTextBox txtSearchFor { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel lblSearchFor { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkHyperlinksOnly { get; set; }

        internal virtual System.Windows.Forms.ListView lstSearchMore { get; set; }

        internal virtual System.Windows.Forms.ColumnHeader chSearchFor { get; set; }

        internal virtual System.Windows.Forms.ColumnHeader chReplaceWith { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkUseRegex { get; set; }

        internal virtual Telerik.WinControls.UI.RadPageView pgvOptions { get; set; }

        internal virtual Telerik.WinControls.UI.RadPageViewPage pgOffice { get; set; }

        internal virtual Telerik.WinControls.UI.RadGroupBox rgbOffice { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkOfficeFormulas { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkDocumentTemplate { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel lblShowDocProps { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkBookmark { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkNotes { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkDocumentProperties { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkConnections { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkVBA { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkFieldCodes { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkComment { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkFooter { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkHeader { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLinkSources { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkFootnote { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkText { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkOLEObjects { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkHyperlinks { get; set; }

        internal virtual Telerik.WinControls.UI.RadPageViewPage pgPDF { get; set; }

        internal virtual Telerik.WinControls.UI.RadGroupBox rgbPDF { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPDFLaunchAction { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel lblShowPDFDocProps { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPDFDocumentProperties { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPDFBookmarks { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPDFHeaderFooter { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPDFLinks { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPDFText { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkPDFAnnotations { get; set; }

        internal virtual Telerik.WinControls.UI.RadPageViewPage pgLNK { get; set; }

        internal virtual Telerik.WinControls.UI.RadGroupBox rgbLNK { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLNKIconLocation { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLNKDescription { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLNKWorkingDirectory { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLNKArguments { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLNKTargetPath { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkLNKHotKey { get; set; }

        internal virtual Telerik.WinControls.UI.RadPageViewPage pgCustom { get; set; }

        internal virtual Telerik.WinControls.UI.RadGroupBox rgbCustom { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkCustom { get; set; }

        internal virtual Telerik.WinControls.UI.RadTextBox txtBackupExtension { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkReplacePreview { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkCreateBackup { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkMatchCase { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox chkWholeWordOnly { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel7 { get; set; }

        internal virtual Telerik.WinControls.UI.RadDropDownList RadDropDownList1 { get; set; }

        internal virtual Telerik.WinControls.UI.RadLabel RadLabel6 { get; set; }

        internal virtual Telerik.WinControls.UI.RadTimePicker RadTimePicker1 { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox10 { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox9 { get; set; }

        internal virtual Telerik.WinControls.UI.RadCheckBox RadCheckBox8 { get; set; }
    }
}
