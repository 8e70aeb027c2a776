/*
 * Implements a modal dialog that signs one PDF signature field with a certificate from a .pfx
 * file. The Select button reads the chosen file's bytes into certificateRawData. The Sign button
 * then loads those bytes with the typed password. It asks for an output path and rewrites the
 * viewer's current document stream into that file through an incremental stream writer, setting
 * the certificate and a text appearance on the field with the same name. Sign reports an error and
 * returns until both a certificate file and a password are given. ValidateSignatures separately
 * checks signed fields listed in fieldNameCollection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Forms;
using CryptographicException = System.Security.Cryptography.CryptographicException;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Streaming.IncrementalUpdate.InteractiveForms;
using Telerik.Windows.Documents.Fixed.Model.Annotations;
using Telerik.Windows.Documents.Fixed.Model.Editing;
using Telerik.Windows.Documents.Fixed.Model.Editing.Flow;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI.Localization;

namespace Telerik.WinControls.UI
{
    public class SignSignatureDialog : RadForm
    {
        private SignatureGeneralStatus signatureGeneralStatus;
        private RadPdfViewerElement pdfViewerElement;
        private List<string> fieldNameCollection;
        private Telerik.Windows.Documents.Fixed.Model.DigitalSignatures.SignatureValidationProperties signatureValidationProperties;
        private Telerik.Windows.Documents.Fixed.Model.InteractiveForms.SignatureField signatureField;
        /// <summary>
        /// Entire contents of the last chosen .pfx file; null until the Select handler runs, and
        /// replaced on each new selection.
        /// </summary>
        private byte[] certificateRawData;

        private System.ComponentModel.IContainer components;
        private RadButton buttonClose;
        private RadTextBox textBox1;
        private RadButton buttonSign;
        private RadButton buttonSelectCert;
        private RadTextBox textBox2;

        /// <summary>
        /// Custom pattern giving year/month/day, 24-hour time and the UTC offset; it is applied
        /// with the invariant culture so the '/' and ':' separators do not change with the user's
        /// locale.
        /// </summary>
        public const string SignatureDateFormat = "yyyy/MM/dd HH:mm:ss zzz";

        public SignatureGeneralStatus SignatureGeneralStatus
        {
            get
            {
                return signatureGeneralStatus;
            }

            set
            {
                this.signatureGeneralStatus = value;
            }
        }

        /// <summary>
        /// Path of the last chosen .pfx file, set together with certificateRawData.
        /// </summary>
        public String CertificatePathContent { get; private set; }


        /// <summary>
        /// The localized strings overwrite the designer's English defaults. The given field's Name
        /// picks the field to edit when signing, and its first widget sets the appearance height.
        /// </summary>
        public SignSignatureDialog(RadPdfViewerElement pdfViewerElement, Telerik.Windows.Documents.Fixed.Model.InteractiveForms.SignatureField signatureField)
        {
            this.InitializeComponent();


            this.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("SignSignatureDialogTitle");
            this.buttonClose.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("CloseButton");
            this.buttonSelectCert.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("SelectCertButton");
            this.buttonSign.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("SignButton");
            this.textBox1.NullText = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("SelectCertTextBox");
            this.textBox2.NullText = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("EnterAPassTextBox");

            this.buttonClose.Click += new EventHandler(this.ButtonClose_Click);

            this.fieldNameCollection = new List<string>();
            this.signatureValidationProperties = new Telerik.Windows.Documents.Fixed.Model.DigitalSignatures.SignatureValidationProperties();
            this.signatureField = signatureField;
            this.pdfViewerElement = pdfViewerElement;
        }

        protected internal override void OnThemeNameChanged(ThemeNameChangedEventArgs e)
        {
            base.OnThemeNameChanged(e);

            // Child controls get the new theme too, so the whole dialog is drawn with one theme.
            this.textBox1.ThemeName = this.textBox2.ThemeName = this.buttonSelectCert.ThemeName = this.buttonSign.ThemeName = this.buttonClose.ThemeName = e.newThemeName;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Runs after the form is laid out and themed, so the Select button takes the path
            // box's final height instead of its designer height of 22.
            this.buttonSelectCert.Height = textBox1.Height;
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Gives one result per qualifying field. When TryValidate fails, a result carrying only
        /// the field name is still added, so each qualifying field appears in the list.
        /// </summary>
        internal List<Telerik.Windows.Documents.Fixed.Model.DigitalSignatures.SignatureValidationResult> ValidateSignatures()
        {
            var result = new List<Telerik.Windows.Documents.Fixed.Model.DigitalSignatures.SignatureValidationResult>();
            var query = from field in this.pdfViewerElement.Document.AcroForm.FormFields
                        where this.CanValidateSignatureField(field)
                        select field;

            foreach (Telerik.Windows.Documents.Fixed.Model.InteractiveForms.SignatureField field in query)
            {
                Telerik.Windows.Documents.Fixed.Model.DigitalSignatures.SignatureValidationResult validationResult;

                if (field.Signature.TryValidate(this.signatureValidationProperties, out validationResult))
                {
                    result.Add(validationResult);
                }
                else
                {
                    var validationResultBuilder = new Telerik.Windows.Documents.Fixed.Model.DigitalSignatures.SignatureValidationResultBuilder();
                    validationResultBuilder.BuildFieldName(field.Name);
                    result.Add(validationResultBuilder.GetResult());
                }
            }

            return result;
        }

        private bool CanValidateSignatureField(Telerik.Windows.Documents.Fixed.Model.InteractiveForms.FormField field)
        {
            // A field qualifies only if it is a signature field, its name is in
            // fieldNameCollection, it holds a signature, and that signature has the properties
            // validation needs; the FieldType check makes the cast below valid.
            if (this.IsSignatureFieldPredicate(field) && this.fieldNameCollection.Contains(field.Name))
            {
                var signatureField = (Telerik.Windows.Documents.Fixed.Model.InteractiveForms.SignatureField) field;

                if (signatureField.Signature != null && signatureField.Signature.Properties.HasValidationRequiredProperties)
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsSignatureFieldPredicate(Telerik.Windows.Documents.Fixed.Model.InteractiveForms.FormField field)
        {
            var predicate = field.FieldType == Telerik.Windows.Documents.Fixed.Model.InteractiveForms.FormFieldType.Signature;

            return predicate;
        }

        private void buttonSelectCert_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            // This is the filter that we pass to the FileDialog
            open.Filter = "Personal Information Exchange (.pfx)|*.pfx";
            if (open.ShowDialog() == DialogResult.OK)
            {   
                // The whole file is read into memory here. If the dialog is cancelled, the earlier
                // selection and path stay unchanged.
                certificateRawData = File.ReadAllBytes( open.FileName);
                CertificatePathContent = open.FileName;
                this.textBox1.Text = open.FileName;
            }
        }

        private void buttonSign_Click(object sender, EventArgs e)
        {
            // Without certificate bytes there is nothing to sign with, so the user is prompted and
            // the dialog stays open.
            if (certificateRawData == null || certificateRawData.Length == 0)
            {
                RadMessageBox.Show(LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("SelectCertTextBox"), LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("Error"), MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            string cerPassword = this.textBox2.Text;
            // An empty password is rejected before the certificate is loaded, so a .pfx needs a
            // non-empty password to be used here.
            if (cerPassword.Length == 0)
            {
                RadMessageBox.Show(LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("EnterAPassTextBox"), LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("Error"), MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }
            X509Certificate2 certificate = null;
            try
            {
                // A wrong password or unreadable file raises CryptographicException. The handler
                // shows a message and returns, leaving the dialog open for another try.
                certificate = new X509Certificate2(certificateRawData, cerPassword);
            }
            catch (CryptographicException)
            {
                RadMessageBox.Show(LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("FixedDocumentViewers_SignSignatureDialog_CertificateOrPasswordError"), LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("Error"), MessageBoxButtons.OK, RadMessageIcon.Exclamation);
                return;
            }

            var save = new SaveFileDialog();

            // Set filter options.
            save.Filter = "PDF (.pdf)|*.pdf";

            // If the save dialog is cancelled, nothing is written and this dialog stays open.
            if (save.ShowDialog() == DialogResult.OK)
            {
                using (Stream docStream = save.OpenFile())
                {
                    // The source is the stream the viewer's document came from. The output is
                    // written to the newly opened file, not into that source.
                    Stream inputStream = this.pdfViewerElement.Document.InternalDocument.FormatProvider.GetStream();
                    // The using blocks dispose in reverse order: first the editor, then the
                    // writer, then the source. All of this happens before docStream itself is
                    // disposed.
                    using (PdfFileSource source = new PdfFileSource(inputStream, true))
                    using (PdfIncrementalStreamWriter pdfStreamWriter = new PdfIncrementalStreamWriter(source, docStream))
                    using (SignaturePropertiesEditor signatureEditor = pdfStreamWriter.EditSignatureProperties(this.signatureField.Name))
                    {
                        signatureEditor.SetValue(certificate);

                        FormSource appearanceFormSource = this.GetSignatureAppearanceFormSource(certificate);

                        // A null appearance, which an override may return, leaves the field's
                        // appearance unchanged and only sets the certificate.
                        if (appearanceFormSource != null)
                        {
                            signatureEditor.SetAppearance(new List<FormSource>() { appearanceFormSource });
                        }
                    }
                }
                // The dialog closes only after the signed file has been written.
                Close();
            }
        }

        /// <summary>
        /// Builds the visible stamp: "Digitally signed by &lt;name&gt;" and the date on the next
        /// line. Virtual so a derived dialog can supply its own appearance or return null. First()
        /// requires the field to have at least one widget.
        /// </summary>
        public virtual Telerik.Windows.Documents.Fixed.Model.Resources.FormSource GetSignatureAppearanceFormSource(X509Certificate2 certificate)
        {
            var subject = certificate.Subject;
            // Takes the common name from the subject. For example, "CN=Sample Signer, O=Org"
            // splits into "CN=Sample Signer" and " O=Org", so the name becomes "Sample Signer". If
            // no fragment longer than three characters starts with "CN=", the full subject string
            // is kept.
            foreach (var frag in subject.Split(','))
            {
                var trim = frag.Trim();
                if (trim.Length > 3 && trim.Substring(0, 3) == "CN=")
                {
                    subject = trim.Substring(3);
                    break;
                }
            }

            // Local time; the zzz part of the format records its offset from UTC.
            var signingTime = DateTime.Now;
            var signingDate = signingTime.ToString(SignSignatureDialog.SignatureDateFormat, System.Globalization.DateTimeFormatInfo.InvariantInfo);
            var widget = this.signatureField.Widgets.First();

            // The width is fixed at 200 while the height follows the widget rectangle, so the two
            // text lines fit the field's height.
            var formSource = new Telerik.Windows.Documents.Fixed.Model.Resources.FormSource()
            {
                Size = new System.Windows.Size(200, widget.Rect.Size.Height),
            };

            var editor = new Telerik.Windows.Documents.Fixed.Model.Editing.FixedContentEditor(formSource);
            var block = new Block();
            block.InsertText(string.Format("Digitally signed by {0}", subject));
            block.InsertLineBreak();
            block.InsertText(string.Format("Date: {0}", signingDate));
            // The block is laid out within the form's size, so text wider than 200 units is
            // wrapped or clipped by the editor rather than widening the form.
            editor.DrawBlock(block, formSource.Size);

            return formSource;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, if any, before the base form releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AcceptButton is the Close button, so pressing Enter closes the dialog
        /// rather than signing. The password box masks its input.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignSignatureDialog));
            this.buttonClose = new RadButton();
            this.textBox1 = new RadTextBox();
            this.buttonSign = new RadButton();
            this.buttonSelectCert = new RadButton();
            this.textBox2 = new RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(374, 155);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.RootElement.ControlBounds = new System.Drawing.Rectangle(374, 155, 110, 24);
            this.buttonClose.Size = new System.Drawing.Size(85, 35);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(19, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(341, 20);
            this.textBox1.TabIndex = 3;
            this.textBox1.NullText = "Select certificate";
            // 
            // buttonSign
            // 
            this.buttonSign.Location = new System.Drawing.Point(275, 155);
            this.buttonSign.Name = "buttonSign";
            this.buttonSign.Size = new System.Drawing.Size(85, 35);
            this.buttonSign.TabIndex = 4;
            this.buttonSign.Text = "Sign";
            this.buttonSign.Click += new EventHandler(this.buttonSign_Click);
            // 
            // buttonSelectCert
            // 
            this.buttonSelectCert.Location = new System.Drawing.Point(375, 15);
            this.buttonSelectCert.Name = "buttonSelectCert";
            this.buttonSelectCert.Size = new System.Drawing.Size(85, 22);
            this.buttonSelectCert.TabIndex = 5;
            this.buttonSelectCert.Text = "Select";
            this.buttonSelectCert.Click += new EventHandler(this.buttonSelectCert_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(19, 70);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(341, 20);
            this.textBox2.TabIndex = 6;
            this.textBox2.NullText = "Enter a password";
            this.textBox2.UseSystemPasswordChar = true;
            // 
            // SignSignatureDialog
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 200);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.buttonSelectCert);
            this.Controls.Add(this.buttonSign);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignSignatureDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sign Signature";
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
