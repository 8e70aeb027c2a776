using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.WinControls.Design;
using Telerik.Windows.Documents.Fixed.Model.Navigation;
using Telerik.WinControls.Analytics;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents viewer for fixed PDF documents.
    /// </summary>
    /// <remarks>
    /// The viewer can be used standalone or it can view the content of the RadFixedDocumentEditor.
    /// </remarks>
    [TelerikToolboxCategory("PdfViewer")]
    [ToolboxItem(true)]
    [Docking(DockingBehavior.Ask)]
    [LicenseProvider(typeof(Telerik.Licensing.TelerikLicenseProvider))]
    [Designer("Telerik.WinControls.UI.Design.PdfViewerDesigner, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e")]
    public class RadPdfViewer : RadControl, IPrintable
    {
        private RadPdfViewerElement pdfViewerElement;
        private RadPdfViewerContainer pdfViewerContainer;
        private Point savedMouseLocation = new Point(-1, -1);

        /// <summary>
        /// Occurs when a document has been loaded and is ready for viewing/editing.
        /// </summary>
        [Category(RadDesignCategory.ActionCategory), Description("Occurs when a document has been loaded and is ready for viewing/editing.")]
        public event EventHandler DocumentLoaded
        {
            // Every event on this control forwards add and remove to the viewer element, so
            // handlers are stored on the element and not on the control. Subscribing before
            // CreateChildItems has run would fail on the missing element.
            add { this.PdfViewerElement.DocumentLoaded += value; }
            remove { this.PdfViewerElement.DocumentLoaded -= value; }
        }

        /// <summary>
        /// Occurs when an exception has occurred loading, parsing or rendering the document.
        /// </summary>
        [Category(RadDesignCategory.ActionCategory), Description("Occurs when an exception has occurred loading, parsing or rendering the document.")]
        public event PdfExceptionEventHandler DataError
        {
            add { this.PdfViewerElement.DataError += value; }
            remove { this.PdfViewerElement.DataError -= value; }
        }

        /// <summary>
        /// Occurs when an annotation has been clicked.
        /// </summary>
        [Category(RadDesignCategory.ActionCategory), Description("Occurs when an annotation has been clicked.")]
        public event EventHandler<Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs.AnnotationEventArgs> AnnotationClicked
        {
            add { this.PdfViewerElement.AnnotationClicked += value; }
            remove { this.PdfViewerElement.AnnotationClicked -= value; }
        }

        /// <summary>
        /// Occurs when the FitToWidth has changed.
        /// </summary>
        [Category(RadDesignCategory.ActionCategory), Description("Occurs when the FitToWidth has changed")]
        public event EventHandler FitToWidthChanged
        {
            add { this.PdfViewerElement.FitToWidthChanged += value; }
            remove { this.PdfViewerElement.FitToWidthChanged -= value; }
        }

        /// <summary>
        /// Occurs when the FitFullPage has changed.
        /// </summary>
        [Category(RadDesignCategory.ActionCategory), Description("Occurs when the FitFullPage has changed")]
        public event EventHandler FitFullPageChanged
        {
            add { this.PdfViewerElement.FitFullPageChanged += value; }
            remove { this.PdfViewerElement.FitFullPageChanged -= value; }
        }

        /// <summary>
        /// Ooccurs when a scale of the document is changed.
        /// </summary>
        [Category(RadDesignCategory.ActionCategory), Description("Occurs when the scale factor is changed.")]
        public event EventHandler ScaleFactorChanged
        {
            add { this.PdfViewerElement.ScaleFactorChanged += value; }
            remove { this.PdfViewerElement.ScaleFactorChanged -= value; }
        }

        /// <summary>
        /// Occurs when the position of the caret has changed.
        /// </summary>
        [Category(RadDesignCategory.ActionCategory), Description("Occurs when the position of the caret has changed.")]
        public event EventHandler CaretPositionChanged
        {
            add { this.PdfViewerElement.CaretPositionChanged += value; }
            remove { this.PdfViewerElement.CaretPositionChanged -= value; }
        }

        /// <summary>
        /// Occurs when selection has been changed.
        /// </summary>
        [Category(RadDesignCategory.ActionCategory), Description("Occurs when selection has been changed.")]
        public event EventHandler SelectionChanged
        {
            add { this.PdfViewerElement.SelectionChanged += value; }
            remove { this.PdfViewerElement.SelectionChanged -= value; }
        }

        /// <summary>
        /// Occurs after a page element (for any page) is about to be created and rendered.
        /// </summary>
        [Category(RadDesignCategory.ActionCategory), Description("Occurs after a page element (for any page) is about to be created and rendered.")]
        public event RadFixedPageElementEventHandler PageElementCreating
        {
            add { this.PdfViewerElement.PageElementCreating += value; }
            remove { this.PdfViewerElement.PageElementCreating -= value; }
        }

        [Category(RadDesignCategory.ActionCategory), Description("Occurs when the viewer mode of the control has been changed.")]
        public event EventHandler ViewerModeChanged
        {
            // Unlike the other events, this one uses the field directly and not the
            // PdfViewerElement property. Both refer to the same element.
            add { this.pdfViewerElement.ViewerModeChanged += value; }
            remove { this.pdfViewerElement.ViewerModeChanged -= value; }
        }

        /// <summary>
        /// Occurs after the page is rendered.
        /// </summary>
        [Category(RadDesignCategory.ActionCategory), Description("Occurs after the page is rendered.")]
        public event EventHandler PageRenderStarted
        {
            add { this.PdfViewerElement.PageRenderStarted += value; }
            remove { this.PdfViewerElement.PageRenderStarted -= value; }
        }

        /// <summary>
        /// Occurs when the items are rendered.
        /// </summary>
        [Category(RadDesignCategory.ActionCategory), Description("Occurs when the items are rendered.")]
        public event EventHandler PageRenderCompleted
        {
            add { this.PdfViewerElement.PageRenderCompleted += value; }
            remove { this.PdfViewerElement.PageRenderCompleted -= value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RadPdfViewer"/> class.
        /// </summary>
        public RadPdfViewer()
        {
            // This runs after CreateChildItems has assigned pdfViewerContainer; the call depends
            // on that order and would throw if the container were created any later. Thumbnails
            // therefore start hidden, even though EnableThumbnails declares a default of true.
            this.HideThumbnails();
        }

        /// <summary>
        /// The element must exist before the container, because the container is built around it as
        /// its owner. Only the container is added to the element tree; the viewer element is
        /// reached through it.
        /// </summary>
        protected override void CreateChildItems(RadElement parent)
        {
            base.CreateChildItems(parent);

            this.pdfViewerElement = this.CreateViewerElement();
            // Property changes on the element are raised again under the same name on the control,
            // so bindings and listeners on RadPdfViewer see changes made through the element.
            this.pdfViewerElement.PropertyChanged += this.pdfViewerElement_PropertyChanged;
            this.pdfViewerContainer = this.CreateContainerElement(this.pdfViewerElement);

            parent.Children.Add(this.pdfViewerContainer);
        }

        private void pdfViewerElement_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnNotifyPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// When overridden in a descendant class, creates a new instance of the used descendant of <see cref="RadPdfViewerElement" />.
        /// </summary>
        /// <returns>An instance of a subclass of <see cref="RadPdfViewerElement" />.</returns>
        protected virtual RadPdfViewerElement CreateViewerElement()
        {
            return new RadPdfViewerElement();
        }

        /// <summary>
        /// When overridden in a descendant class, creates a new instance of the used descendant of <see cref="RadPdfViewerContainer" />.
        /// </summary>
        /// <param name="ownerElement">This element will be set as <see cref="RadPdfViewerContainer.OwnerElement"/>.</param>
        /// <returns>An instance of a subclass of <see cref="RadPdfViewerElement" />.</returns>
        protected virtual RadPdfViewerContainer CreateContainerElement(RadPdfViewerElement ownerElement)
        {
            return new RadPdfViewerContainer(ownerElement);
        }

        /// <summary>
        /// Gets or sets the display state of the horizontal scrollbar.
        /// </summary>
        /// <value>
        /// Equal to the <see cref="PdfViewerElement.HorizontalScrollState" /> property of the associated <see cref="RadPdfViewerElement" />.
        /// </value>
        [DefaultValue(ScrollState.AutoHide)]
        [Description("Gets or sets the display state of the horizontal scrollbar.")]
        public ScrollState HorizontalScrollState
        {
            get
            {
                return this.PdfViewerElement.HorizontalScrollState;
            }
            set
            {
                this.PdfViewerElement.HorizontalScrollState = value;
            }
        }

        /// <summary>
        /// Gets or sets the display state of the vertical scrollbar.
        /// </summary>
        /// <value>
        /// Equal to the <see cref="PdfViewerElement.VerticalScrollState" /> property of the associated <see cref="RadPdfViewerElement" />.
        /// </value>
        [DefaultValue(ScrollState.AutoHide)]
        [Description("Gets or sets the display state of the vertical scrollbar.")]
        public ScrollState VerticalScrollState
        {
            get 
            { 
                return this.PdfViewerElement.VerticalScrollState; 
            }
            set
            {
                this.PdfViewerElement.VerticalScrollState = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the view displays thumbnails.
        /// </summary>
        /// <value>
        ///   <c>true</c> if thumbnails are showing; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(true)]
        [Browsable(true)]
        public bool EnableThumbnails
        {
            get
            {
                return this.pdfViewerContainer.ThumbVisible;
            }
            set
            {
                this.pdfViewerContainer.ThumbVisible = value;
            }
        }

        /// <summary>
        /// Exposes the container that holds the page view and the thumbnail and bookmark panels. It
        /// is hidden from the designer and is not serialized.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadPdfViewerContainer ContainerElement
        {
            get
            {
                return this.pdfViewerContainer;
            }
        }

        /// <summary>
        /// Gets the viewer element.
        /// </summary>
        /// <value>The viewer element.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadPdfViewerElement PdfViewerElement
        {
            get
            {
                return this.pdfViewerElement;
            }
        }

        /// <summary>
        /// Gets or sets the background color of the annotations when they are pressed..
        /// </summary>
        /// <value>
        /// Equal to the <see cref="PdfViewerElement.AnnotationsColor" /> property of the associated <see cref="RadPdfViewerElement" />.
        /// </value>
        [Category(RadDesignCategory.AppearanceCategory)]
        [Description("Gets or sets the background color of the annotations when they are pressed.")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(typeof(Color), "128, 169, 169, 169")]
        public Color AnnotationsColor
        {
            get
            {
                return this.PdfViewerElement.AnnotationsColor;
            }

            set
            {
                this.PdfViewerElement.AnnotationsColor = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether FitToWidth is enabled. 
        /// </summary>
        /// <value><c>true</c> if the FitToWidth is enabled; otherwise, <c>false</c>.</value>
        [DefaultValue(false)]
        [Description("Fit to window width")]
        [Category(RadDesignCategory.BehaviorCategory)]
        public bool FitToWidth
        {
            get
            {
                return this.PdfViewerElement.FitToWidth;
            }
            set
            {
                this.PdfViewerElement.FitToWidth = value;
            }            
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether FitFullPage is enabled.
        /// </summary>
        /// <value><c>true</c> if the FitFullPage is enabled; otherwise, <c>false</c>.</value>
        [Description("Fit one full page to control")]
        [DefaultValue(false)]
        [Category(RadDesignCategory.BehaviorCategory)]
        public bool FitFullPage
        {
            get
            {
                return this.PdfViewerElement.FitFullPage;
            }
            set
            {
                this.PdfViewerElement.FitFullPage = value;
            }
        }

        /// <summary>
        /// Gets or sets the color that highlights the current selection.
        /// </summary>
        /// <value>
        /// Equal to the <see cref="PdfViewerElement.SelectionColor" /> property of the associated <see cref="RadPdfViewerElement" />.
        /// </value>
        [Description("Gets or sets the color that highlights the current selection.")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(typeof(Color), "128, 0, 115, 255")]
        [Category(RadDesignCategory.AppearanceCategory)]
        public Color SelectionColor
        {
            get
            {
                return this.PdfViewerElement.SelectionColor;
            }

            set
            {
                this.PdfViewerElement.SelectionColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the factor by which the document is scaled.
        /// </summary>
        /// <value>
        /// Equal to the <see cref="PdfViewerElement.ScaleFactor" /> property of the associated <see cref="RadPdfViewerElement" />.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [DefaultValue(1.0f)]
        [Category(RadDesignCategory.AppearanceCategory)]
        [Description("Gets or sets the factor by which the document is scaled.")]
        public float ScaleFactor
        {
            get
            {
                return this.PdfViewerElement.ScaleFactor;
            }

            set
            {
                this.PdfViewerElement.ScaleFactor = value;
            }
        }

        /// <summary>
        /// Gets the opened document. Null if no document is opened.
        /// </summary>
        /// <value>
        /// Equal to the <see cref="PdfViewerElement.Document" /> property of the associated <see cref="RadPdfViewerElement" />.
        /// </value>
        [Browsable(false)]
        [Description("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadFixedDocument Document
        {
            get
            {
                return this.PdfViewerElement.Document;
            }
        }

        /// <summary>
        /// Gets or sets whether the entire document is loaded at the begining or pages are loaded on demand.
        /// </summary>
        /// <value>
        /// Equal to the <see cref="PdfViewerElement.ReadingMode" /> property of the associated <see cref="RadPdfViewerElement" />.
        /// </value>
        [Description("Gets or sets whether the entire document is loaded at the begining or pages are loaded on demand.")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(ReadingMode.OnDemand)]
        [Category(RadDesignCategory.BehaviorCategory)]
        public ReadingMode ReadingMode
        {
            get
            {
                return this.PdfViewerElement.ReadingMode;
            }
            set
            {
                this.PdfViewerElement.ReadingMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="RadPdfViewer"/>'s context menu. Set to null to disable the contextual menu.
        /// </summary>
        /// <value>
        /// Equal to the <see cref="RadPdfViewerElement.ContextMenu" /> property of the associated <see cref="RadPdfViewerElement" />.
        /// </value>
        [Browsable(false)]
        [Description("Gets or sets the associated RadContextMenu. By default this is PdfViewerContextMenu.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadContextMenu RadContextMenu
        {
            // Setting null disables the context menu. The value is stored on the viewer element,
            // not on this control.
            get
            {
                return this.pdfViewerElement.ContextMenu;
            }
            set
            {
                this.pdfViewerElement.ContextMenu = value;
            }
        }

        /// <summary>
        /// Gets or sets the mode of the current viewer
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category(RadDesignCategory.BehaviorCategory)]
        [Description("Gets or sets the current viewer mode - Pan, TextSelection or None.")]
        [DefaultValue(FixedDocumentViewerMode.Pan)]
        public FixedDocumentViewerMode ViewerMode
        {
            get
            {
                return this.pdfViewerElement.Mode;
            }

            set
            {
                this.pdfViewerElement.Mode = value;
            }
        }

        /// <summary>
        /// The 200 by 200 default is passed through DPI scaling, so the default size grows with the
        /// system scale instead of staying at 200 pixels.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return RadControl.GetDpiScaledSize(new Size(200, 200));
            }
        }

        /// <summary>
        /// BackColor, ForeColor, Text and AutoSize are overridden only to hide them from the
        /// designer and from IntelliSense. Their values still go straight to the base control.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                base.BackColor = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }

            set
            {
                base.ForeColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Exports the page to a bitmap image
        /// </summary>
        /// <param name="pageNumber">Page number.</param>
        /// <param name="fileName">The name of the file to export to.</param>
        /// <param name="imageFormat">The image format to use.</param>
        /// <param name="overrideFileIfAlreadyExist">Indicates that the file already exists it will overriden.</param>
        /// <param name="scaleSize">The scale size. 100 means no scaling, 50 will be scale the size to 50% etc</param>
        /// <returns>True if the export was successfull.</returns>
        public bool ExportPage(int pageNumber, string fileName, double scaleSize, bool overrideFileIfAlreadyExist, System.Drawing.Imaging.ImageFormat imageFormat)
        {
            return this.pdfViewerElement.ExportPage(pageNumber, fileName, scaleSize, overrideFileIfAlreadyExist, imageFormat);
        }

        /// <summary>
        /// Exports the page to a bitmap image
        /// </summary>
        /// <param name="pageNumber">Page number.</param>
        /// <param name="aspectRatio">The aspect ratio of the resulting image.</param>
        /// <param name="imageFormat">The image format to use.</param>
        /// <param name="overrideFileIfAlreadyExist">Indicates that the file already exists it will overriden.</param>
        /// <returns>A bitmap representing the image of the page.</returns>
        public Bitmap ExportPage(int pageNumber, double aspectRatio, bool overrideFileIfAlreadyExist, System.Drawing.Imaging.ImageFormat imageFormat)
        {
            return this.pdfViewerElement.ExportPage(pageNumber, aspectRatio, overrideFileIfAlreadyExist, imageFormat);
        }

        /// <summary>
        /// Exports the pages of the document to sequence of images.
        /// Where the 
        /// <param name="fileName">
        /// Each file is named with format [document name]_PageX.[selected image extension], where the X goes from 0 to total number of pages.
        /// <example>
        /// <para>MyReport_Page0.jpg</para>
        /// <para>MyReport_Page1.jpg</para>
        /// <para>MyReport_Page2.jpg</para>
        /// <para>..</para>
        /// <para>MyReport_PageX.jpg</para>
        /// </example>
        /// </param>
        /// imageExtension
        /// </summary>
        /// <param name="fileName">The name of the file to export to.</param>
        /// <param name="imageFormat">The image format to use.</param>
        /// <param name="overrideFileIfAlreadyExist">Indicates that the file already exists it will overriden.</param>
        /// <param name="scaleSize">The scale size. 100 means no scaling, 50 will be scale the size to 50% etc</param>
        /// <returns>True if the export was successfull.</returns>
        public bool ExportPages(string fileName, double scaleSize, bool overrideFileIfAlreadyExist, System.Drawing.Imaging.ImageFormat imageFormat)
        {
            return this.pdfViewerElement.ExportPages(fileName, scaleSize, overrideFileIfAlreadyExist, imageFormat);
        }

        /// <summary>
        /// Exports the pages to a list of images.
        /// </summary>
        /// <param name="imageFormat">The image format to use.</param>
        /// <param name="overrideFileIfAlreadyExist">Indicates that the file already exists it will overriden.</param>
        /// <param name="scaleSize">The scale size. 100 means no scaling, 50 will be scale the size to 50% etc</param>
        /// <returns>Returns the list of images.</returns>
        public IEnumerable<Bitmap> ExportPages(double scaleSize, bool overrideFileIfAlreadyExist, System.Drawing.Imaging.ImageFormat imageFormat)
        {
            return this.pdfViewerElement.ExportPages(scaleSize, overrideFileIfAlreadyExist, imageFormat);
        }

        /// <summary>
        /// Gets or sets the angle by which the asset should be rotated.
        /// </summary>
        /// <value>
        /// Equal to the <see cref="PdfViewerElement.RotateAngle" /> property of the associated <see cref="RadPdfViewerElement" />.
        /// </value>
        [DefaultValue(Telerik.WinControls.UI.RotationAngle.Degrees0)]
        public RotationAngle RotationAngle
        {
            get
            {
                return this.pdfViewerElement.RotateAngle;
            }
            set
            {
                this.pdfViewerElement.RotateAngle = value;
            }
        }

        /// <summary>
        /// Rotates the current page with a specific number of degrees.
        /// </summary>
        /// <param name="angle">The angle by which the page will be rotated.</param>
        public virtual void Rotate(RotationAngle angle)
        {
            this.pdfViewerElement.Rotate(angle);
        }

        /// <summary>
        /// Gets the opened document as stream. 
        /// </summary>
        /// <returns>A <see cref="System.IO.Stream"/> of the document or null if no document is opened.</returns>
        public System.IO.Stream GetDocumentAsStream()
        {
            return this.pdfViewerElement.GetDocumentAsStream();
        }

        /// <summary>
        /// Saves the currently opened document. 
        /// </summary>
        /// <param name="fileName">The name of the file in which the document will be saved.</param>
        /// <returns><c>true</c> if the operation succeeds; otherwise, <c>false</c>.</returns>
        public bool SaveDocument(string fileName)
        {
            return this.pdfViewerElement.SaveDocument(fileName);
        }

        /// <summary>
        /// Highlihts and scrolls the specified search result to the view.
        /// </summary>
        /// <param name="result">The search result.</param>
        public void Select(Telerik.Windows.Documents.Fixed.Search.SearchResult result)
        {
            this.PdfViewerElement.Select(result);
        }

        /// <summary>
        /// Moves the view to the previous page.
        /// </summary>
        public void PageUp()
        {
            this.PdfViewerElement.PageUp();
        }

        /// <summary>
        /// Moves the view to the next page.
        /// </summary>
        public void PageDown()
        {
            this.PdfViewerElement.PageDown();
        }

        /// <summary>
        /// Loads document.
        /// </summary>
        /// <param name="path">Document path.</param>
        public void LoadDocument(string path)
        {
            this.pdfViewerElement.LoadDocument(path);
        }

        /// <summary>
        /// Loads document.
        /// </summary>
        /// <param name="stream">Document stream</param>
        public void LoadDocument(System.IO.Stream stream)
        {
            this.pdfViewerElement.LoadDocument(stream);
        }

        /// <summary>
        /// Removes the current document
        /// </summary>
        public void UnloadDocument()
        {
            this.pdfViewerElement.UnloadDocument();
        }

        /// <summary>
        /// Shows the thumbnails.
        /// </summary>
        public void ShowThubnails()
        {
            this.pdfViewerContainer.ShowThumb(true);
        }

        /// <summary>
        /// Hides the thumbnails.
        /// </summary>
        public void HideThumbnails()
        {
            this.pdfViewerContainer.HideThumb();
        }

        /// <summary>
        /// Displays the bookmarks.
        /// </summary>
        public void ShowBookmarks()
        {
            this.pdfViewerContainer.ShowBookmarks(true);
        }

        /// <summary>
        /// Selects the bookmark corresponding to the current page.
        /// </summary>
        public void SyncCurrentBookmark()
        {
            this.pdfViewerContainer.SyncBookmark();
        }

        /// <summary>
        /// Gets the bookmark corresponding to the current page.
        /// </summary>
        public BookmarkItem GetCurrentBookmark()
        {
            return this.pdfViewerContainer.GetCurrentBookmark();
        }

        /// <summary>
        /// Hides the bookmarks.
        /// </summary>
        public void HideBookmarks()
        {
            this.pdfViewerContainer.HideThumb();
        }

        /// <summary>
        /// Shows the signature panel.
        /// </summary>
        public void ShowSignaturePanel()
        {
            this.PdfViewerElement.ShowSignaturePanel();
        }

        /// <summary>
        /// Hides the signature panel.
        /// </summary>
        public void HideSignaturePanel()
        {
            this.PdfViewerElement.HideSignaturePanel();
        }

        /// <summary>
        /// Occurs when the visibility of the digital signatures panel is changed.
        /// </summary>
        [Category(RadDesignCategory.ActionCategory), Description("Occurs when the visibility of the digital signatures panel is changed.")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public event EventHandler PdfSignaturePanelVisibilityChanged
        {
            add { this.PdfViewerElement.PdfSignaturePanelVisibilityChanged += value; }
            remove { this.PdfViewerElement.PdfSignaturePanelVisibilityChanged -= value; }
        }


        protected override void OnThemeChanged()
        {
            base.OnThemeChanged();
            // The minimum thumbnail width depends on the theme: 60 for Material themes, 34 for all
            // others.
            if (TelerikHelper.IsMaterialTheme(this.ThemeName))
            {
                this.pdfViewerContainer.MinimumThumbWidth = 60;
            }
            else
            {
                this.pdfViewerContainer.MinimumThumbWidth = 34;
            }

            // When the thumbnail panel is hidden, it is shown and hidden again so the hide runs
            // once more after MinimumThumbWidth has changed. Visible thumbnails are left as they
            // are.
            if (this.pdfViewerContainer.IsThumbHidden)
            {
                this.ShowThubnails();
                this.HideThumbnails();
            }

            // The bookmarks tree is themed separately to match this control. Its horizontal scroll
            // is then moved back to the start, because restyling can leave it away from the
            // minimum.
            this.pdfViewerContainer.BookmarksTree.ThemeName = this.ThemeName;
            this.pdfViewerContainer.BookmarksTree.HScrollBar.Value = this.pdfViewerContainer.BookmarksTree.HScrollBar.Minimum;
        }

        [DefaultValue(200)]
        public int ThumbnailListWidth
        {
            // The width of the thumbnail list is kept by the container, and 200 is the declared
            // designer default.
            get { return this.pdfViewerContainer.ThumbnailWidth; }
            set { this.pdfViewerContainer.ThumbnailWidth = value; }
        }

        /// <summary>
        /// The thumbnail zoom is kept separately from the page ScaleFactor. It is also multiplied
        /// during control scaling when neither fit mode is on.
        /// </summary>
        [DefaultValue(typeof(float), "0.15f")]
        public float ThumbnailsScaleFactor
        {
            get { return this.pdfViewerContainer.DefaultScaleFactor; }
            set { this.pdfViewerContainer.DefaultScaleFactor = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control should automatically resize to display all content.
        /// </summary>
        /// <value></value>
        /// <returns>true if the <see cref="T:Telerik.WinControls.RadControl"/> should automatically resize itself; otherwise, false. The default is false.</returns>
        /// <filterpriority>1</filterpriority>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }

        /// <summary>
        /// Scale page when printing to fit the paper size without keeping the aspect ratio.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(false)]
        [Description("Scale page when printing to fit the paper size without keeping the aspect ratio.")]
        public bool PrintScalePageToPaperSize
        {
            get { return this.pdfViewerElement.PrintScalePageToPaperSize; }
            set { this.pdfViewerElement.PrintScalePageToPaperSize = value; }
        }

        /// <summary>
        /// Set or get the page orientation when printing.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(PrintOrientation.Auto)]
        [Description("Set or get the page orientation when printing.")]
        public PrintOrientation PrintOrientation
        {
            get { return this.pdfViewerElement.PrintOrientation; }
            set { this.pdfViewerElement.PrintOrientation = value; }
        }

        /// <summary>
        /// Scaling the control, for example on a DPI or font change, also multiplies the page zoom
        /// and the thumbnail zoom by the width factor; the height factor is never used. For
        /// example, a factor of 1.5 turns ScaleFactor 1.0 into 1.5 and a thumbnail scale of 0.15
        /// into 0.225.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);

            // In either fit mode the zoom is left unchanged by control scaling. Each call
            // multiplies the current values, so repeated scaling adds up rather than being applied
            // from a base value.
            if (!this.FitToWidth && !this.FitFullPage)
            {
                // Both zoom values are scaled together so that pages and thumbnails keep the same
                // ratio to each other after control scaling.
                this.PdfViewerElement.ScaleFactor *= factor.Width;
                this.pdfViewerContainer.ThumbnailList.ScaleFactor *= factor.Width;
            }
        }
        
        protected override void OnLoad(Size desiredSize)
        {
            base.OnLoad(desiredSize);

            // Pan and zoom gestures are turned on only after the base load has finished.
            this.EnableGesture(GestureType.Pan);
            this.EnableGesture(GestureType.Zoom);
        }

        /// <summary>
        /// Raises the <see cref="MouseWheel"/> event.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The wheel goes to the thumbnail list while the mouse is over it, and to the page
            // view otherwise. The base handler, and so the MouseWheel event, runs only when the
            // chosen part does not handle the wheel.
            if (pdfViewerContainer.ThumbnailList.ContainsMouse)
            {
                // Shift and Control are read from the current keyboard state through ModifierKeys,
                // not taken from the event arguments.
                if (!pdfViewerContainer.ThumbnailList.ProcessMouseWheel(
                    e,
                    (ModifierKeys & Keys.Shift) == Keys.Shift,
                    (ModifierKeys & Keys.Control) == Keys.Control))
                {
                    base.OnMouseWheel(e);
                }
            }
            else if (!PdfViewerElement.ProcessMouseWheel(
                e,
                (ModifierKeys & Keys.Shift) == Keys.Shift,
                (ModifierKeys & Keys.Control) == Keys.Control))
            {
                base.OnMouseWheel(e);
            }
        }

        /// <summary>
        /// Raises the <see cref="MouseMove"/> event.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Make sure that the mouse has moved some distance
            if (e.Location == this.savedMouseLocation)
            {
                return;
            }

            this.savedMouseLocation = e.Location;

            if (!this.PdfViewerElement.ProcessMouseMove(
                e,
                (ModifierKeys & Keys.Shift) == Keys.Shift,
                (ModifierKeys & Keys.Control) == Keys.Control))
            {
                base.OnMouseMove(e);
            }
        }

        /// <summary>
        /// Raises the <see cref="MouseDown"/> event.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The press point is recorded so that a move message reported at the same spot right
            // after the press is filtered out and not handled as the start of a drag.
            this.savedMouseLocation = e.Location;

            if (!this.PdfViewerElement.ProcessMouseDown(
                e,
                (ModifierKeys & Keys.Shift) == Keys.Shift,
                (ModifierKeys & Keys.Control) == Keys.Control))
            {
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Raises the <see cref="MouseUp"/> event.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Unlike mouse down and move, mouse up does not touch savedMouseLocation.
            if (!this.PdfViewerElement.ProcessMouseUp(
                e,
                (ModifierKeys & Keys.Shift) == Keys.Shift,
                (ModifierKeys & Keys.Control) == Keys.Control))
            {
                base.OnMouseUp(e);
            }
        }

        /// <summary>
        /// Raises the <see cref="KeyDown"/> event.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Keys the element handles never reach the base handler, so the KeyDown event is not
            // raised for them.
            if (!this.PdfViewerElement.ProcessKeyDown(e))
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Determines whether the specified key is a regular input key or a special key that requires preprocessing.
        /// </summary>
        /// <param name="keyData">One of the <see cref="Keys"/> values.</param>
        /// <returns>true if the specified key is a regular input key; otherwise, false.</returns>
        protected override bool IsInputKey(Keys keyData)
        {
            // Plain and Shift-modified arrow keys count as input keys, so they reach OnKeyDown
            // instead of being used for focus navigation. Other combinations, such as Control with
            // an arrow, are decided by the base class.
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Left:
                case Keys.Shift | Keys.Right:
                case Keys.Shift | Keys.Up:
                case Keys.Shift | Keys.Left:
                case Keys.Shift | Keys.Down:
                    {
                        return true;
                    }
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Raises the Control.CaptureChanged event when the control loses the mouse capture.
        /// </summary>
        protected override void OnCaptureLosing()
        {
            // The base capture handling runs only when the element does not handle the loss of
            // capture itself.
            if (!this.PdfViewerElement.ProcessCaptureLost())
            {
                base.OnCaptureLosing();
            }
        }

        #region IPrintable implementation

        /// <summary>
        /// All IPrintable members delegate to the viewer element. They are implemented explicitly,
        /// so callers need an IPrintable reference to use them.
        /// </summary>
        int IPrintable.BeginPrint(RadPrintDocument sender, PrintEventArgs args)
        {
            return ((IPrintable)this.PdfViewerElement).BeginPrint(sender, args);
        }

        bool IPrintable.EndPrint(RadPrintDocument sender, PrintEventArgs args)
        {
            return ((IPrintable)this.PdfViewerElement).EndPrint(sender, args);
        }

        bool IPrintable.PrintPage(int pageNumber, RadPrintDocument sender, PrintPageEventArgs args)
        {
            return ((IPrintable)this.PdfViewerElement).PrintPage(pageNumber, sender, args);
        }

        Form IPrintable.GetSettingsDialog(RadPrintDocument document)
        {
            return ((IPrintable)this.PdfViewerElement).GetSettingsDialog(document);
        }

        /// <summary>
        /// Displays the printer settings form and if the user clicks Print, prints the document using the default <see cref="RadPrintDocument"/> settings and changes based on the printer settings form.
        /// </summary>
        public virtual void Print()
        {
            // Only this overload reports the "Print" feature to ControlTraceMonitor. The other
            // Print and PrintPreview overloads delegate without reporting it.
            this.PdfViewerElement.Print();
            ControlTraceMonitor.TrackAtomicFeature(this, "Print");
        }

        public virtual void Print(bool showPrinterSettings)
        {
            this.PdfViewerElement.Print(showPrinterSettings);
        }

        public virtual void Print(bool showPrinterSettings, RadPrintDocument document)
        {
            this.PdfViewerElement.Print(showPrinterSettings, document);
        }

        public virtual void PrintPreview()
        {
            this.PdfViewerElement.PrintPreview();
        }

        public virtual void PrintPreview(RadPrintDocument document)
        {
            this.PdfViewerElement.PrintPreview(document);
        }

        #endregion
    }

    /// <summary>
    /// Carries the exception reported through DataError. The exception is stored as given, and a
    /// null argument stays null.
    /// </summary>
    public class PdfExceptionEventArgs : EventArgs
    {
        #region Private fields

        private Exception exception;

        #endregion

        #region Initialization

        public PdfExceptionEventArgs(Exception exception)
        {
            this.exception = exception;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the <see cref="Exception"/>.
        /// </summary>
        public Exception Exception
        {
            get { return this.exception; }
        }

        #endregion
    }
}
