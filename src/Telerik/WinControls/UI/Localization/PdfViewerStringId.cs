/*
 * Supplies the built-in English text for the PDF viewer's interface, such as context menu entries,
 * navigator toolbar buttons, print preview labels and digital signature dialog messages.
 * PdfViewerStringId holds the string keys, and PdfViewerLocalizationProvider.GetLocalizedString
 * maps each key it recognises to its English text. Any key it does not recognise comes back
 * unchanged. Several returned texts are composite format patterns or sentence fragments, so the
 * code that displays them has to supply arguments or further text.
 */
namespace Telerik.WinControls.UI.Localization
{
    using System.Resources;
    using System.Windows.Forms;
    using Telerik.WinControls.Localization;

    /// <summary>
    /// The generic base type is closed over this class itself. Its only member here is the override
    /// below, which gives a fixed English answer for each known key.
    /// </summary>
    public class PdfViewerLocalizationProvider : LocalizationProvider<PdfViewerLocalizationProvider>
    {
        /// <summary>
        /// The result depends only on the id string. Nothing in this method reads or changes
        /// instance state, so every call with the same id returns the same text.
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            // A switch on string constants compares with ordinal, case-sensitive equality, so
            // "contextmenucopy" matches no case. Case labels must be distinct constant values, so
            // a new key whose value equals an existing one will not compile here. A null id
            // matches no case and is returned as null by the fallback below.
            switch (id)
            {
                // In Windows Forms menu text, the character after an ampersand becomes the access
                // key: "&Copy" shows as "Copy" with the C underlined and can be chosen with Alt+C.
                case PdfViewerStringId.ContextMenuCopy: return "&Copy";
                case PdfViewerStringId.ContextMenuSelectAll: return "Select &All";
                case PdfViewerStringId.ContextMenuDeselectAll: return "&Deselect All";
                case PdfViewerStringId.ContextMenuHand: return "&Hand";
                case PdfViewerStringId.ContextMenuSelection: return "&Selection";
                case PdfViewerStringId.ContextMenuPreviousPage: return "&Previous Page";
                case PdfViewerStringId.ContextMenuNextPage: return "&Next Page";
                // Uses "r" as the access key because the Previous Page entry above already takes
                // "P". The three dots follow the usual convention for a command that opens a
                // dialog.
                case PdfViewerStringId.ContextMenuPrint: return "P&rint...";
                case PdfViewerStringId.ContextMenuFind: return "&Find Next";
                // The navigator texts carry no ampersands, unlike the context menu texts above.
                case PdfViewerStringId.NavigatorOpenButton: return "Open";
                case PdfViewerStringId.NavigatorPrintButton: return "Print";
                case PdfViewerStringId.RotateCounterclockwiseButton: return "Rotate Counterclockwise";
                case PdfViewerStringId.RotateClockwiseButton: return "Rotate Clockwise";
                case PdfViewerStringId.NavigatorPreviousPageButton: return "Previous page";
                case PdfViewerStringId.NavigatorNextPageButton: return "Next page";
                case PdfViewerStringId.NavigatorCurrentPageTextBox: return "Current page";
                case PdfViewerStringId.NavigatorTotalPagesLabel: return "Total pages";
                case PdfViewerStringId.NavigatorZoomInButton: return "Zoom in";
                case PdfViewerStringId.NavigatorZoomOutButton: return "Zoom out";
                case PdfViewerStringId.NavigatorZoomDropDown: return "Zoom drop-down";
                case PdfViewerStringId.NavigatorHandToolButton: return "Pan";
                case PdfViewerStringId.NavigatorSelectToolButton: return "Selection";
                case PdfViewerStringId.NavigatorFindNextButton: return "Find next";
                case PdfViewerStringId.NavigatorFindPreviousButton: return "Find previous";
                case PdfViewerStringId.NavigatorSearchTextBox: return "Search";
                // This message is paired with the header text on the next case, which suits a
                // message box body and caption.
                case PdfViewerStringId.NavigatorNoResultMessage: return "No results found according to the specified criteria.";
                case PdfViewerStringId.NavigatorNoResultMessageHeader: return "Information";
                case PdfViewerStringId.NavigatorDefaultStrip: return "Default strip";
                case PdfViewerStringId.PrintPreviewGroupBoxPreview: return "Preview";
                case PdfViewerStringId.PrintPreviewGroupBoxOrientation: return "Orientation";
                case PdfViewerStringId.PrintPreviewGroupBoxSettings: return "Settings";
                case PdfViewerStringId.PrintPreviewButtonPrint: return "Print";
                case PdfViewerStringId.PrintPreviewButtonCancel: return "Cancel";
                case PdfViewerStringId.PrintPreviewButtonWatermark: return "Watermark";
                case PdfViewerStringId.PrintPreviewButtonSettings: return "Print Settings";
                // A composite format pattern with two arguments, each shown with two decimals. For
                // example, string.Format with 8.5 and 11 gives "8.50 x 11.00 Inches".
                case PdfViewerStringId.PrintPreviewLabelPageSizeInches: return "{0:F2} x {1:F2} Inches";
                // Same two-argument pattern as the inches label but with no spaces before the
                // units. For example, 21 and 29.7 give "21.00cm x 29.70cm".
                case PdfViewerStringId.PrintPreviewLabelPageSizeCm: return "{0:F2}cm x {1:F2}cm";
                // One argument, shown with default formatting, followed by a literal percent sign.
                // For example, 75 gives "Scale: 75%".
                case PdfViewerStringId.PrintPreviewLabelScale: return "Scale: {0}%";
                // Two arguments: the current page number, then the total. For example, 3 and 10
                // give "Page 3 of 10".
                case PdfViewerStringId.PrintPreviewLabelCurrentPage: return "Page {0} of {1}";
                case PdfViewerStringId.PrintPreviewFormTitle: return "Print Preview";
                case PdfViewerStringId.PrintPreviewPrintError: return "Error printing the document!";
                case PdfViewerStringId.PrintPreviewRadioPortrait: return "Portrait";
                case PdfViewerStringId.PrintPreviewRadioLandscape: return "Landscape";
                case PdfViewerStringId.PrintPreviewRadioAuto: return "Auto";
                case PdfViewerStringId.NavigatorFitToWidthButton: return "Fit To Width";
                case PdfViewerStringId.NavigatorFitToPageButton: return "Fit Full Page";
                case PdfViewerStringId.PageThumbnailsLabel: return "Page Thumbnails";
                case PdfViewerStringId.PageBookmarksLabel: return "Bookmarks";
                case PdfViewerStringId.FindCurrentBookmark: return "Find current bookmark";
                case PdfViewerStringId.SaveButton: return "Save As";
                case PdfViewerStringId.CloseButton: return "Close";
                case PdfViewerStringId.NavigatorShowSignatureButton: return "Signature Panel";
                case PdfViewerStringId.SignatureDialogTitle: return "Signature Validation Status";
                // These three panel texts summarise all signatures at once: invalid, then problems
                // or unknown, then all valid.
                case PdfViewerStringId.SignaturePanel_Invalid: return "At least one signature is invalid.";
                case PdfViewerStringId.SignaturePanel_Unknown: return "At least one signature has problems.";
                case PdfViewerStringId.SignaturePanel_Valid: return "Signed and all signatures are valid.";
                case PdfViewerStringId.SignaturePropertiesDialogHeader: return "Signature Validation Status";
                case PdfViewerStringId.SignaturePropertiesDialogViewModel_IsDocumentModified_False: return "The document is not modified since this signature was applied.";
                case PdfViewerStringId.SignaturePropertiesDialogViewModel_IsDocumentModified_True: return "The document has been altered or corrupted since the Signature was applied.";
                case PdfViewerStringId.SignaturePropertiesDialogViewModel_SignatureIsInvalid: return "Signature is Invalid.";
                case PdfViewerStringId.SignaturePropertiesDialogViewModel_SignatureIsUnknown: return "Signature validity is Unknown.";
                // The text ends with "signed by " and a trailing space, so text appended straight
                // after it stays separated from "by".
                case PdfViewerStringId.SignaturePropertiesDialogViewModel_SignatureIsValid: return "Signature is Valid, signed by ";
                case PdfViewerStringId.SignaturePropertiesDialogViewModel_SignerValidity_Unknown: return "The signer's identity is unknown.";
                // The longest text in the table. It explains that neither the signer's certificate
                // nor any of its parent certificates is in the trusted list.
                case PdfViewerStringId.SignaturePropertiesDialogViewModel_SignerValidity_UntrustedRoot: return "The signer's identity is unknown because it has not been included in your list of trusted certificates and none of its parent certificates are trusted.";
                case PdfViewerStringId.SignaturePropertiesDialogViewModel_SignerValidity_Valid: return "The signer's identity is valid.";
                case PdfViewerStringId.SelectCertButton: return "Select";
                case PdfViewerStringId.SignButton: return "Sign";
                case PdfViewerStringId.EnterAPassTextBox: return "Enter a password";
                case PdfViewerStringId.SelectCertTextBox: return "Select a PFX certificate";
                // Ends with a colon, so the text is meant to be followed by a value shown after
                // it.
                case PdfViewerStringId.FixedDocumentViewers_SignaturePropertiesDialog_Validation_SigningTime: return "Signature was validated as of the signing time:";
                case PdfViewerStringId.FixedDocumentViewers_SignSignatureDialog_CertificateOrPasswordError: return "The password is invalid or the certificate is corrupted.";
                // The value of this key is the literal "Error", so looking up the word "Error"
                // also returns "Error" through this case.
                case PdfViewerStringId.MessageBoxErrorTitle: return "Error";
                case PdfViewerStringId.SignSignatureDialogTitle: return "Sign Signature";

            }

            // Fallback for any key that has no case: the key itself is returned as the display
            // text. This means an unknown key shows its raw name instead of failing, and null
            // stays null.
            return id;
        }
    }

    /// <summary>
    /// Groups the lookup keys as string constants. The constant values, not their names, are what
    /// GetLocalizedString matches on. Most values equal their constant names, but a few do not.
    /// NavigatorSearchTextBoxNullText has the value "Find", which no case handles, so looking it up
    /// returns "Find" unchanged.
    /// </summary>
    public class PdfViewerStringId
    {
        // ContextMenu
        public const string ContextMenuCopy = "ContextMenuCopy";
        /// <summary>
        /// Because these are const fields, their values are copied into the code that uses them
        /// when it is compiled. Changing a value therefore only changes the key used by code that
        /// is compiled again.
        /// </summary>
        public const string ContextMenuSelectAll = "ContextMenuSelectAll";
        public const string ContextMenuDeselectAll = "ContextMenuDeselectAll";
        public const string ContextMenuHand = "ContextMenuHand";
        public const string ContextMenuSelection = "ContextMenuSelection";
        public const string ContextMenuPreviousPage = "ContextMenuPreviousPage";
        public const string ContextMenuNextPage = "ContextMenuNextPage";
        public const string ContextMenuPrint = "ContextMenuPrint";
        public const string ContextMenuFind = "ContextMenuFind";

        // Navigator
        public const string NavigatorOpenButton = "NavigatorOpenButton";
        /// <summary>
        /// The two rotate keys and the save and close keys have no "Navigator" prefix, even though
        /// they sit in the Navigator group.
        /// </summary>
        public const string NavigatorPrintButton = "NavigatorPrintButton";
        public const string RotateCounterclockwiseButton = "RotateCounterclockwiseButton";
        public const string RotateClockwiseButton = "RotateClockwiseButton";
        public const string SaveButton = "SaveButton";
        public const string CloseButton = "CloseButton";

        // SignSignatureDialog
        public const string SignSignatureDialogTitle = "SignSignatureDialogTitle";
        /// <summary>
        /// These sign-dialog keys are listed between two runs of navigator keys. The order of
        /// declaration has no effect on lookup.
        /// </summary>
        public const string SelectCertButton = "SelectCertButton";
        public const string SignButton = "SignButton";
        public const string EnterAPassTextBox = "EnterAPassTextBox";
        public const string SelectCertTextBox = "SelectCertTextBox";

        /// <summary>
        /// The rest of the navigator keys. Each one has a matching case in the switch.
        /// </summary>
        public const string NavigatorPreviousPageButton = "NavigatorPreviousPageButton";
        public const string NavigatorNextPageButton = "NavigatorNextPageButton";
        public const string NavigatorCurrentPageTextBox = "NavigatorCurrentPageTextBox";
        public const string NavigatorTotalPagesLabel = "NavigatorTotalPagesLabel";
        public const string NavigatorZoomInButton = "NavigatorZoomInButton";
        public const string NavigatorZoomOutButton = "NavigatorZoomOutButton";
        public const string NavigatorZoomDropDown = "NavigatorZoomDropDown";
        public const string NavigatorHandToolButton = "NavigatorHandToolButton";
        public const string NavigatorSelectToolButton = "NavigatorSelectToolButton";
        public const string NavigatorFindNextButton = "NavigatorFindNextButton";
        public const string NavigatorFindPreviousButton = "NavigatorFindPreviousButton";
        public const string NavigatorSearchTextBox = "NavigatorSearchTextBox";
        public const string NavigatorNoResultMessage = "NavigatorNoResultMessage";
        public const string NavigatorNoResultMessageHeader = "NavigatorNoResultMessageHeader";
        /// <summary>
        /// GetLocalizedString maps this key to the text "Default strip".
        /// </summary>
        public const string NavigatorDefaultStrip = "NavigatorDefaultStrip";

        // NavigatorEventHandlers
        #region NavigatorEventHandlers
        public const string NavigatorSearchTextBoxNullText = "Find";
        #endregion

        //PrintPreview
        public const string PrintPreviewGroupBoxPreview = "PrintPreviewGroupBoxPreview";
        public const string PrintPreviewGroupBoxOrientation = "PrintPreviewGroupBoxOrientation";
        public const string PrintPreviewGroupBoxSettings = "PrintPreviewGroupBoxSettings";
        public const string PrintPreviewButtonPrint = "PrintPreviewButtonPrint";
        public const string PrintPreviewButtonCancel = "PrintPreviewButtonCancel";
        public const string PrintPreviewButtonWatermark = "PrintPreviewButtonWatermark";
        public const string PrintPreviewButtonSettings = "PrintPreviewButtonSettings";
        /// <summary>
        /// The inches and centimetre keys lead to different format patterns. The units come from
        /// the pattern itself, not from the numbers passed in.
        /// </summary>
        public const string PrintPreviewLabelPageSizeInches = "PrintPreviewLabelPageSizeInches";
        public const string PrintPreviewLabelPageSizeCm = "PrintPreviewLabelPageSizeCm";
        public const string PrintPreviewLabelScale = "PrintPreviewLabelScale";
        public const string PrintPreviewLabelCurrentPage = "PrintPreviewLabelCurrentPage";
        /// <summary>
        /// The print preview keys include both the window title and the error text shown when
        /// printing fails.
        /// </summary>
        public const string PrintPreviewFormTitle = "PrintPreviewFormTitle";
        public const string PrintPreviewPrintError = "PrintPreviewPrintError";
        public const string PrintPreviewRadioPortrait = "PrintPreviewRadioPortrait";
        public const string PrintPreviewRadioLandscape = "PrintPreviewRadioLandscape";
        public const string PrintPreviewRadioAuto = "PrintPreviewRadioAuto";

        //PageThumbnailsAndBookmarksPanel
        public const string NavigatorFitToPageButton = "NavigatorFitToPageButton";
        public const string NavigatorFitToWidthButton = "NavigatorFitToWidthButton";
        /// <summary>
        /// The value "PageThumbnails" differs from the field name. Passing the literal
        /// "PageThumbnailsLabel" to GetLocalizedString returns it unchanged instead of "Page
        /// Thumbnails".
        /// </summary>
        public const string PageThumbnailsLabel = "PageThumbnails";
        /// <summary>
        /// The value is the bare word "Bookmarks", which is also the English text the switch
        /// returns for it.
        /// </summary>
        public const string PageBookmarksLabel = "Bookmarks";
        /// <summary>
        /// The value is "Error", which is also the word the switch returns, so the key and its text
        /// are the same.
        /// </summary>
        public const string MessageBoxErrorTitle = "Error";
        public const string FindCurrentBookmark = "FindCurrentBookmark";

        // SignatureDialog
        public const string NavigatorShowSignatureButton = "NavigatorShowSignatureButton";
        /// <summary>
        /// The signature keys mix panel, dialog and view-model texts. Each value is spelled the
        /// same as its field name.
        /// </summary>
        public const string SignatureDialogTitle = "SignatureDialogTitle";
        public const string SignaturePanel_Invalid = "SignaturePanel_Invalid";
        public const string SignaturePanel_Unknown = "SignaturePanel_Unknown";
        public const string SignaturePanel_Valid = "SignaturePanel_Valid";
        public const string SignaturePropertiesDialogHeader = "SignaturePropertiesDialogHeader";
        /// <summary>
        /// The IsDocumentModified True and False keys select opposite sentences in the switch:
        /// altered or corrupted, against not modified since signing.
        /// </summary>
        public const string SignaturePropertiesDialogViewModel_IsDocumentModified_True = "SignaturePropertiesDialogViewModel_IsDocumentModified_True";
        public const string SignaturePropertiesDialogViewModel_SignatureIsInvalid = "SignaturePropertiesDialogViewModel_SignatureIsInvalid";
        public const string SignaturePropertiesDialogViewModel_IsDocumentModified_False = "SignaturePropertiesDialogViewModel_IsDocumentModified_False";
        public const string SignaturePropertiesDialogViewModel_SignatureIsValid = "SignaturePropertiesDialogViewModel_SignatureIsValid";
        public const string SignaturePropertiesDialogViewModel_SignerValidity_UntrustedRoot = "SignaturePropertiesDialogViewModel_SignerValidity_UntrustedRoot";
        public const string SignaturePropertiesDialogViewModel_SignerValidity_Valid = "SignaturePropertiesDialogViewModel_SignerValidity_Valid";
        public const string SignaturePropertiesDialogViewModel_SignatureIsUnknown = "SignaturePropertiesDialogViewModel_SignatureIsUnknown";
        public const string SignaturePropertiesDialogViewModel_SignerValidity_Unknown = "SignaturePropertiesDialogViewModel_SignerValidity_Unknown";

        // Localizations:
        public const string FixedDocumentViewers_SignaturePropertiesDialog_Validation_SigningTime = "FixedDocumentViewers_SignaturePropertiesDialog_Validation_SigningTime";
        /// <summary>
        /// Like the key above, this value keeps its long prefixed name, and it must match the
        /// switch case exactly for its error text to be returned.
        /// </summary>
        public const string FixedDocumentViewers_SignSignatureDialog_CertificateOrPasswordError = "FixedDocumentViewers_SignSignatureDialog_CertificateOrPasswordError";
    }
}
