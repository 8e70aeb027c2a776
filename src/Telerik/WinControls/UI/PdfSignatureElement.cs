/*
 * Shows a panel with a single status text and icon that sums up the digital signatures of the PDF
 * document loaded in a viewer element. Validation runs when a viewer element that already has a
 * document is assigned, and again each time the panel becomes visible. Each run records the
 * document's form field names and the viewer's validation settings, then validates every signature
 * field that carries a signature with the properties validation requires. The results are reduced
 * in a fixed order: any modified document gives the invalid status, otherwise any invalid
 * certificate gives the unknown status, otherwise the status is valid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Localization;
using Telerik.Windows.Documents.Fixed.Model.DigitalSignatures;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;

namespace Telerik.WinControls.UI
{
    public class PdfSignatureElement : LightVisualElement
    {
        /// <summary>
        /// Right-aligned 16x16 button created in CreateChildElements; clicking it collapses the
        /// panel.
        /// </summary>
        private RadButtonElement closeButton;
        private RadPdfViewerElement pdfViewerElement;

        /// <summary>
        /// Raised from OnPropertyChanged whenever Visibility changes, both when showing and when
        /// hiding, and before any revalidation.
        /// </summary>
        public event EventHandler PdfSignaturePanelVisibilityChanged;
        /// <summary>
        /// Validation settings copied from the viewer element on each Validate run and passed to
        /// every TryValidate call.
        /// </summary>
        private Telerik.Windows.Documents.Fixed.Model.DigitalSignatures.SignatureValidationProperties signatureValidationProperties;
        /// <summary>
        /// Names of all form fields recorded by the last Validate run. CanValidateSignatureField
        /// accepts only fields whose name is in this list, so the list is empty until a document
        /// has been validated.
        /// </summary>
        private List<string> fieldNameCollection;

        public RadPdfViewerElement PdfViewerElement
        {
            get
            {
                return pdfViewerElement;
            }
            // Assigning runs validation at once when the viewer already has a document. Assigning
            // null, or a viewer without a document, only stores the reference and leaves the
            // current text and image unchanged.
            set
            {
                pdfViewerElement = value;
                if (pdfViewerElement != null && pdfViewerElement.Document != null)
                {
                    Validate(pdfViewerElement.Document);
                }
            }
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.closeButton = new RadButtonElement();
            this.closeButton.MaxSize = new Size(16, 16);
            this.closeButton.Image = Resources.Close;
            this.closeButton.StretchHorizontally = false;
            this.closeButton.Alignment = ContentAlignment.MiddleRight;
            this.closeButton.Click += new EventHandler(CloseButton_Click);           
            this.Children.Add(this.closeButton);
           
            this.DrawFill = this.DrawBorder = true;           
            this.Padding = new Padding(0, 1, 4, 1);
        }

        protected override void OnPropertyChanged(RadPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // The event fires for any new visibility value, but validation reruns only when the
            // panel becomes Visible, so a collapsed panel is not refreshed.
            if (e.Property == RadElement.VisibilityProperty)
            {
                if (PdfSignaturePanelVisibilityChanged != null)
                {
                    this.PdfSignaturePanelVisibilityChanged(this, EventArgs.Empty);
                }

                bool isVisible = (ElementVisibility)e.NewValue == ElementVisibility.Visible;
                if (isVisible)
                {
                    this.Validate();
                }
            }
        }

        /// <summary>
        /// Collapsing goes through OnPropertyChanged, so PdfSignaturePanelVisibilityChanged
        /// listeners are notified.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Visibility = ElementVisibility.Collapsed;
        }

        /// <summary>
        /// The default signature icon is set before the viewer is assigned, because the assignment
        /// may validate at once and replace it with a status icon.
        /// </summary>
        public PdfSignatureElement(RadPdfViewerElement pdfViewerElement)
        {
            this.TextAlignment = ContentAlignment.MiddleLeft;
            this.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Image = Resources.Signature;
            this.ImageLayout = ImageLayout.None;
            this.ImageAlignment = ContentAlignment.MiddleLeft;

            this.PdfViewerElement = pdfViewerElement;
        }

        /// <summary>
        /// A field qualifies only when it is a signature field, its name was recorded by the last
        /// Validate run, it carries a signature, and that signature's properties report the values
        /// validation requires. The cast depends on the type check before it.
        /// </summary>
        private bool CanValidateSignatureField(FormField field)
        {
            if (this.IsSignatureFieldPredicate(field) && FieldNameCollection.Contains(field.Name))
            {
                SignatureField signature = (SignatureField)field;
                if (signature.Signature != null && signature.Signature.Properties.HasValidationRequiredProperties)
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsSignatureFieldPredicate(FormField field)
        {
            bool isSignature = field.FieldType == FormFieldType.Signature;
            return isSignature;
        }

        /// <summary>
        /// Revalidates the document currently held by the viewer element.
        /// </summary>
        private void Validate()
        {
            Validate(this.pdfViewerElement.Document);
        }

        /// <summary>
        /// Created lazily, so reads never return null. Validate overwrites it with the viewer's
        /// settings, and if those are null the next read creates default settings.
        /// </summary>
        private Telerik.Windows.Documents.Fixed.Model.DigitalSignatures.SignatureValidationProperties ValidationProperties
        {
            get
            {
                if (this.signatureValidationProperties == null)
                {
                    this.signatureValidationProperties = new SignatureValidationProperties();
                }
                return signatureValidationProperties;
            }
            set
            {
                this.signatureValidationProperties = value;
            }
        }

        private List<string> FieldNameCollection
        {
            get
            {
                if (this.fieldNameCollection == null)
                {
                    this.fieldNameCollection = new List<string>();
                }
                return this.fieldNameCollection;
            }
            set
            {
                this.fieldNameCollection = value;
            }
        }

        /// <summary>
        /// Uses the same test as validation, so it counts only fields whose names an earlier
        /// Validate run recorded. It does not refresh that list and returns false for a null
        /// document.
        /// </summary>
        public bool HasSignatures(Telerik.Windows.Documents.Fixed.Model.RadFixedDocument document)
        {
            if (document == null)
            {
                return false;
            }
            bool hasSignature = document.AcroForm.FormFields.Any((field) => this.CanValidateSignatureField(field));
            return hasSignature;
        }

        private void Validate(Telerik.Windows.Documents.Fixed.Model.RadFixedDocument document)
        {
            if (document == null)
            {
                return;
            }        

            FormFieldCollection fields = this.PdfViewerElement.Document.AcroForm.FormFields;
            // The names are taken before any check, so the name test in CanValidateSignatureField
            // passes for every field of this document.
            this.FieldNameCollection = new List<string>(fields.Select((field) => field.Name));
            this.ValidationProperties = this.PdfViewerElement.SignatureValidationProperties;
            // When no field qualifies, the method returns without touching Text or Image, so the
            // previous status stays shown.
            bool hasFieldsSignature = this.pdfViewerElement.Document.AcroForm.FormFields.Any((field) => this.CanValidateSignatureField(field));
            if (!hasFieldsSignature)
            {
                return;
            }

            List<SignatureValidationResult> collection = new List<SignatureValidationResult>();
            IEnumerable<FormField> signatureFields = document.AcroForm.FormFields.Where((field) => this.CanValidateSignatureField(field));
            foreach (SignatureField signatureField in signatureFields)
            {
                SignatureValidationResult result;
                // A signature that cannot be validated still adds a result, built with only its
                // field name, so every qualifying field is represented.
                if (signatureField.Signature.TryValidate(this.ValidationProperties, out result))
                {
                    collection.Add(result);
                }
                else
                {
                    SignatureValidationResultBuilder builder = new SignatureValidationResultBuilder();
                    builder.BuildFieldName(signatureField.Name);
                    collection.Add(builder.GetResult());
                }
            }

            IEnumerable<SignatureValidationResult> results = collection;
            // A modified document outranks an invalid certificate. For example, two results, one
            // with a valid certificate but a modified document and one with an invalid
            // certificate, give the invalid status.
            bool hasInvalidStatus = results.Any((r) => r.IsDocumentModified);
            if (hasInvalidStatus)
            {
                SetInvalidStatus();
                return;
            }
            bool hasUnknownStatus = results.Any((r) => !r.IsCertificateValid);
            if (hasUnknownStatus)
            {
                SetUnknownStatus();
                return;
            }
            SetValidStatus();
        }
        /// <summary>
        /// Each status setter pairs a localized string, looked up by key from the current
        /// PdfViewerLocalizationProvider, with a matching icon.
        /// </summary>
        private void SetInvalidStatus()
        {
            this.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("SignaturePanel_Invalid");
            this.Image = Resources.SignatureInvalid;
        }
        private void SetValidStatus()
        {
            this.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("SignaturePanel_Valid");
            this.Image = Resources.SignatureValid;
        }
        /// <summary>
        /// Used when no document was modified but at least one certificate is not valid.
        /// </summary>
        private void SetUnknownStatus()
        {
            this.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("SignaturePanel_Unknown");
            this.Image = Resources.SignatureError;
        }
    }
}
