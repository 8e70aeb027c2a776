/*
 * Shows a modal dialog that reports whether one PDF signature field is valid, invalid or unknown,
 * with an icon and a bulleted text summary. The constructor stores the viewer element and the
 * field, and then calls UpdateUIContent. UpdateUIContent limits validation to that one field's
 * name, validates through the document's AcroForm fields, picks a general status and icon, and
 * then builds the label text from four Update methods. These methods share the label: the summary
 * method replaces its text, and the other three append to it in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Localization;
using Telerik.Windows.Documents.Fixed.Model.DigitalSignatures;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;
using Telerik.WinControls.UI.Localization;

namespace Telerik.WinControls.UI
{
    public class SignatureValidationDialog : RadForm
    {
        #region Fields

        /// <summary>
        /// Backing store for SignatureGeneralStatus; UpdateUIContent sets it only through the three
        /// Set*Status methods, which also swap the icon.
        /// </summary>
        private SignatureGeneralStatus signatureGeneralStatus;
        private string documentIsModifiedContent;
        private string signerValidityContent;
        private RadPdfViewerElement pdfViewerElement;
        /// <summary>
        /// Names of the fields ValidateSignatures may include; UpdateUIContent rebuilds it to hold
        /// just the dialog's own field.
        /// </summary>
        private List<string> fieldNameCollection;
        private SignatureValidationProperties signatureValidationProperties;
        private SignatureField signatureField;
        private System.ComponentModel.IContainer components;
        private RadLabel signatureTextLabel;
        private System.Windows.Forms.PictureBox pictureBox;
        private RadButton buttonClose;

        #endregion

        #region Public Properties

        public SignatureGeneralStatus SignatureGeneralStatus
        {
            get
            {
                return this.signatureGeneralStatus;
            }

            set
            {
                this.signatureGeneralStatus = value;
            }
        }

        #endregion

        #region Constructor

        public SignatureValidationDialog(RadPdfViewerElement pdfViewerElement, SignatureField signatureField)
        {
            // Must run first because it creates the label, picture box and button that the next
            // lines configure; the designer header text it puts in the label is cleared just
            // below.
            this.InitializeComponent();

            this.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString(
            "SignatureDialogTitle");

            this.buttonClose.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString(
            "CloseButton");

            this.signatureTextLabel.Text = string.Empty;
            this.signatureTextLabel.TextWrap = true;

            this.buttonClose.Click += this.ButtonClose_Click;

            this.fieldNameCollection = new List<string>();
            this.signatureValidationProperties = new SignatureValidationProperties();

            this.signatureField = signatureField;
            this.pdfViewerElement = pdfViewerElement;

            // Needs signatureField and pdfViewerElement already assigned, since validation reads
            // the viewer's document and the field's name.
            this.UpdateUIContent();
        }
        protected internal override void OnThemeNameChanged(ThemeNameChangedEventArgs e)
        {
            base.OnThemeNameChanged(e);
            // Chained assignment gives both the label and the close button the new theme name.
            this.signatureTextLabel.ThemeName = this.buttonClose.ThemeName = e.newThemeName;

        }
        #endregion

        #region Methods

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns one result per qualifying signature field, in form-field order, including a
        /// name-only result for any field whose validation attempt fails.
        /// </summary>
        internal List<SignatureValidationResult> ValidateSignatures()
        {
            var result = new List<SignatureValidationResult>();
            // The Where filter is lazy, so CanValidateSignatureField runs for each field while the
            // foreach below enumerates it.
            var formFields = this.pdfViewerElement.Document.AcroForm.FormFields.Where((field) => this.CanValidateSignatureField(field));

            // The explicit cast in the foreach holds because the filter admits only fields whose
            // FieldType is Signature.
            foreach (SignatureField signatureField in formFields)
            {
                SignatureValidationResult validationResult;
                if (signatureField.Signature.TryValidate(this.signatureValidationProperties, out validationResult))
                {
                    result.Add(validationResult);
                }
                else
                {
                    // When TryValidate reports failure, a result carrying only the field name is
                    // still added, so the field keeps its place in the list.
                    SignatureValidationResultBuilder builder = new SignatureValidationResultBuilder();
                    builder.BuildFieldName(signatureField.Name);
                    result.Add(builder.GetResult());
                }
            }

            return result;
        }

        /// <summary>
        /// True only for a signature-type field whose name is in fieldNameCollection and which has
        /// a signature with the properties that validation requires; a field with a null Signature
        /// is rejected here.
        /// </summary>
        private bool CanValidateSignatureField(FormField field)
        {
            if (this.IsSignatureFieldPredicate(field) && this.fieldNameCollection.Contains(field.Name))
            {
                SignatureField signatureField = (SignatureField)field;
                if (signatureField.Signature != null && signatureField.Signature.Properties.HasValidationRequiredProperties)
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsSignatureFieldPredicate(FormField field)
        {
            bool isSignatureField = field.FieldType == FormFieldType.Signature;
            return isSignatureField;
        }

        public virtual void UpdateUIContent()
        {
            // Rebuilt on each call so only this dialog's field passes the name filter in
            // CanValidateSignatureField.
            this.fieldNameCollection = new List<string>();
            this.fieldNameCollection.Add(this.signatureField.Name);

            // Replaces the empty properties object from the constructor with the viewer's current
            // validation settings before validating.
            this.signatureValidationProperties = this.pdfViewerElement.SignatureValidationProperties;

            // Null when no field qualified, for example an unsigned field. SingleOrDefault throws
            // if two qualifying fields share this name.
            var validationResult = this.ValidateSignatures().SingleOrDefault();

            // Status precedence: no result gives Unknown; a modified document gives Invalid even
            // when the certificate is valid; otherwise a valid certificate gives Valid, and
            // anything else gives Unknown.
            if (validationResult == null)
            {
                this.SetUnknownStatus();
            }
            else if (validationResult.IsDocumentModified)
            {
                this.SetInvalidStatus();
            }
            else if (validationResult.IsCertificateValid)
            {
                this.SetValidStatus();
            }
            else
            {
                this.SetUnknownStatus();
            }

            // Order matters: the summary method overwrites the label text, and the modified,
            // signer-validity and date methods then append their lines after it.
            this.UpdateSignatureSummaryContent(validationResult);
            this.UpdateDocumentIsModifiedContent(validationResult);
            this.UpdateSignerValidityContent(validationResult);
            this.UpdateSignatureDateContent(validationResult);
        }

        protected virtual void UpdateSignatureDateContent(SignatureValidationResult validationResult)
        {
            // Depends only on the field's signature, not on the validation result, so the signing
            // time still shows when validation produced nothing.
            if (this.signatureField.Signature != null)
            {
                DateTime timeOfSigning = this.signatureField.Signature.Properties.TimeOfSigning;

                this.signatureTextLabel.Text += "- " + LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString(
                    "FixedDocumentViewers_SignaturePropertiesDialog_Validation_SigningTime");

                this.signatureTextLabel.Text += "\r\n";

                this.signatureTextLabel.Text += this.GetTimeOfSigning(this.signatureField.Signature.Properties.TimeOfSigning);
            }
        }

        protected virtual string GetTimeOfSigning(DateTime timeOfSigning)
        {
            // Four-digit year, 24-hour clock and the UTC offset such as +02:00; in .NET format
            // strings "/" is replaced by the current culture's date separator.
            string result = timeOfSigning.ToString(@"yyyy/MM/dd HH:mm:ss zzz");
            return result;
        }

        protected virtual void UpdateSignatureSummaryContent(SignatureValidationResult validationResult)
        {
            string signatureSummaryContent = string.Empty;

            // Uses the same precedence as the icon choice in UpdateUIContent, so the summary text
            // and the icon always agree.
            if (validationResult != null && validationResult.IsDocumentModified)
            {
                signatureSummaryContent = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString(
                    "SignaturePropertiesDialogViewModel_SignatureIsInvalid");
            }
            else if (validationResult != null && validationResult.IsCertificateValid)
            {
                signatureSummaryContent = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString(
                    "SignaturePropertiesDialogViewModel_SignatureIsValid");

                // The signer information is appended directly after the localized text with no
                // separator added here.
                signatureSummaryContent += validationResult.SignerInformation;
            }
            else
            {
                signatureSummaryContent = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString(
                    "SignaturePropertiesDialogViewModel_SignatureIsUnknown");
            }

            // The trailing blank line separates the summary from the bullet lines appended after
            // it.
            this.signatureTextLabel.Text = signatureSummaryContent + "\n\n";
        }

        protected virtual void UpdateSignerValidityContent(SignatureValidationResult validationResult)
        {
            // A valid certificate ends the method with the Valid line, so the chain is not
            // inspected.
            if (validationResult != null && validationResult.IsCertificateValid)
            {
                this.signatureTextLabel.Text += "- " + LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString(
                    "SignaturePropertiesDialogViewModel_SignerValidity_Valid") + "\n";
                return;
            }

            if (validationResult != null && validationResult.CertificatesChainElements != null)
            {
                // The first chain element reporting UntrustedRoot adds the untrusted-root line and
                // returns; no more elements are checked.
                foreach (var element in validationResult.CertificatesChainElements)
                {
                    bool hasNotTrustedRoot = element.ChainElementStatus.Any(cs =>
                        cs.Status == System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.UntrustedRoot);

                    if (hasNotTrustedRoot)
                    {
                        this.signatureTextLabel.Text += "- " + LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString(
                            "SignaturePropertiesDialogViewModel_SignerValidity_UntrustedRoot") + "\n";
                        return;
                    }
                }
            }

            // The Unknown line is cached in signerValidityContent and appended only while that
            // field is still empty.
            if (string.IsNullOrEmpty(this.signerValidityContent))
            {
                this.signerValidityContent = "- " + LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString(
                    "SignaturePropertiesDialogViewModel_SignerValidity_Unknown") + "\n";
                this.signatureTextLabel.Text += this.signerValidityContent;
            }
        }

        protected virtual void UpdateDocumentIsModifiedContent(SignatureValidationResult validationResult)
        {
            // A missing result is reported as not modified.
            if (validationResult != null && validationResult.IsDocumentModified)
            {
                this.documentIsModifiedContent = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString(
                    "SignaturePropertiesDialogViewModel_IsDocumentModified_True");
            }
            else
            {
                this.documentIsModifiedContent = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString(
                "SignaturePropertiesDialogViewModel_IsDocumentModified_False");
            }
            this.signatureTextLabel.Text += "- " + this.documentIsModifiedContent + "\n";
        }

        private void SetInvalidStatus()
        {
            this.signatureGeneralStatus = SignatureGeneralStatus.Invalid;
            // Each Set*Status method pairs a status value with its icon; Invalid shows the
            // SignatureInvalid image.
            this.pictureBox.Image = Resources.SignatureInvalid;
        }

        private void SetValidStatus()
        {
            this.signatureGeneralStatus = SignatureGeneralStatus.Valid;
            this.pictureBox.Image = Resources.SignatureValid;
        }

        private void SetUnknownStatus()
        {
            this.signatureGeneralStatus = SignatureGeneralStatus.Unknown;
            // Unknown status uses the SignatureError image.
            this.pictureBox.Image = Resources.SignatureError;
        }
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is disposed here; the base form handles its
            // own controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignatureValidationDialog));
            this.signatureTextLabel = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.buttonClose = new Telerik.WinControls.UI.RadButton();
            this.SuspendLayout();
            // 
            // signatureTextLabel
            // 
            this.signatureTextLabel.AutoSize = true;
            this.signatureTextLabel.MaximumSize = new System.Drawing.Size(357, 0);
            this.signatureTextLabel.Location = new System.Drawing.Point(99, 30);
            this.signatureTextLabel.Name = "signatureTextLabel";
            this.signatureTextLabel.Size = new System.Drawing.Size(357, 108);
            this.signatureTextLabel.TabIndex = 0;
            this.signatureTextLabel.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("SignaturePropertiesDialogHeader");
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(29, 30);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(36, 36);
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;
            this.pictureBox.Image = Resources.Signature;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(374, 155);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(85, 35);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            // 
            // SignatureValidationDialog
            // 
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 200);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.signatureTextLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SignatureValidationDialog";
            this.Text = "Signature Validation Status";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
