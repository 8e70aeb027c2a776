/*
 * Builds the side panel of a PDF viewer as a vertical stack: a header with a title and toggle
 * buttons, a thumbnail PDF viewer element and a hosted bookmarks tree view. The two toggle buttons
 * call the ancestor RadPdfViewerContainer to show thumbnails, show bookmarks or hide the panel.
 * The container then drives ShowElement and HideElement to switch which content is visible and to
 * change the header layout. An update counter stops a programmatic IsChecked change from
 * re-entering the toggle handlers. A back-color watcher swaps button icons to white on dark fills
 * and back again, and the title follows localization provider changes until the element is
 * disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Localization;

namespace Telerik.WinControls.UI
{
    public class ThumbnailListElement : StackLayoutElement
    {
        private RadLabelElement textElement;
        private RadToggleButtonElement buttonElementThumbnails;
        private RadToggleButtonElement buttonElementBookmarks;
        private RadButtonElement buttonCurrentBookmark;
        private readonly ThumbnailListHeaderElement headerElement;
        private readonly RadPdfViewerElement thumbnailPdfViewerElement;
        private readonly RadTreeView treeView;
        private RadHostItem treeViewElementHost;
        /// <summary>
        /// Nesting depth of BeginUpdate calls; any value above zero makes the toggle handlers
        /// return at once.
        /// </summary>
        private int updateCount;

        /// <summary>
        /// The constructor body uses these buttons and the label without creating them, so they
        /// must exist before it runs.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();

            this.Orientation = Orientation.Vertical;
            this.StretchHorizontally = true;

            this.buttonElementThumbnails = this.CreateButtonElement();
            this.buttonElementThumbnails.StretchHorizontally = false;
            this.buttonElementThumbnails.Image = Resources.thumbs;
            // Tag keeps the original image so Button_PropertyChanged can restore it after a white
            // recolor.
            this.buttonElementThumbnails.Tag = Resources.thumbs;
            // The handler is hooked on the fill primitive, so its sender is that FillPrimitive,
            // and the button is reached through its Parent.
            this.buttonElementThumbnails.ButtonFillElement.PropertyChanged += Button_PropertyChanged;
            this.buttonElementThumbnails.ToggleStateChanged += this.ButtonElement_ToggleStateChanged;

            this.buttonElementBookmarks = this.CreateButtonElement();
            this.buttonElementBookmarks.StretchHorizontally = false;
            this.buttonElementBookmarks.Image = Resources.Bookmark_icon;
            this.buttonElementBookmarks.Tag = Resources.Bookmark_icon;
            this.buttonElementBookmarks.ToggleStateChanged += this.ButtonElementBookmarks_ToggleStateChanged;
            this.buttonElementBookmarks.ButtonFillElement.PropertyChanged += Button_PropertyChanged;

            this.buttonCurrentBookmark = new RadButtonElement();
            this.buttonCurrentBookmark.StretchVertically = false;
            this.buttonCurrentBookmark.StretchHorizontally = false;
            this.buttonCurrentBookmark.ImageAlignment = ContentAlignment.MiddleLeft;
            this.buttonCurrentBookmark.Image = Resources.Sync_Bookmark_icon;
            this.buttonCurrentBookmark.Tag = Resources.Sync_Bookmark_icon;
            this.buttonCurrentBookmark.ButtonFillElement.PropertyChanged += Button_PropertyChanged;
            this.buttonCurrentBookmark.ToolTipText = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("FindCurrentBookmark");

            this.textElement = this.CreateLabelElement();
            this.textElement.TextWrap = false;
            // Placeholder text; the constructor's LocalizeStrings call replaces it with the
            // localized title.
            this.textElement.Text = "Page Thumbnails";
            this.textElement.StretchVertically = true;
            this.textElement.StretchHorizontally = false;
            this.textElement.TextAlignment = ContentAlignment.MiddleCenter;

            LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProviderChanged -= this.PdfViewerLocalizationProvider_CurrentProviderChanged;
        }
        /// <summary>
        /// Reacts only to BackColor changes of a button fill, such as those from a theme change. A
        /// dark fill gets a white-recolored icon; a light fill gets the image stored in Tag back.
        /// </summary>
        private void Button_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.BackColorProperty.Name)
            {
                FillPrimitive fillPrimitive = sender as FillPrimitive;

                RadButtonElement button = fillPrimitive.Parent as RadButtonElement;

                Color newBackColor = fillPrimitive.BackColor;

                if (ImageHelper.IsDarkColor(newBackColor))
                {
                    this.SetWhitePageImage(button);
                }
                else
                {
                    // Buttons without a Tag keep whatever image they have.
                    if( button.Tag != null )
                    {
                        button.Image = (Image)button.Tag;
                    }
                }
            }
        }
        private void SetWhitePageImage(RadButtonElement button)
        {
            // With no image there is nothing to recolor, so the button is left unchanged.
            if (button.Image != null)
            {
                Image image = ImageHelper.ChangeImagePixels(button.Image, Color.White);

                button.Image = image;
            }
        }

        protected virtual RadLabelElement CreateLabelElement()
        {
            return new RadLabelElement();
        }

        /// <summary>
        /// Factory used for both toggle buttons; a derived class can override it to supply its own
        /// toggle button type.
        /// </summary>
        protected virtual RadToggleButtonElement CreateButtonElement()
        {
            return new RadToggleButtonElement();
        }

        public ThumbnailListElement(RadPdfViewerElement thumbnailPdfViewerElement, RadTreeView treeView)
        {
            this.treeView = treeView;
            this.thumbnailPdfViewerElement = thumbnailPdfViewerElement;

            // Padding is left, top, right, bottom: the thumbnails button has no right margin, so
            // the bookmarks button's 4-pixel left margin is the only gap between the two buttons.
            this.buttonElementThumbnails.SetValue(RadElement.MarginProperty, new Padding(4, 4, 0, 4));
            this.buttonElementBookmarks.SetValue(RadElement.MarginProperty, new Padding(4));

            this.buttonElementThumbnails.Padding = new Padding(4);
            this.buttonElementBookmarks.Padding = new Padding(4);
            this.buttonCurrentBookmark.Padding = new Padding(4);

            // The header arranges these same elements and binds to ThumbnailList, so
            // thumbnailPdfViewerElement must be assigned before this line.
            this.headerElement = new ThumbnailListHeaderElement(this, this.textElement,
                this.buttonElementThumbnails, this.buttonElementBookmarks, this.buttonCurrentBookmark);

            this.Children.Add(this.headerElement);
            // Child order is header, thumbnail viewer, tree host; MeasureOverride measures these
            // same three children.
            this.Children.Add(this.thumbnailPdfViewerElement);

            this.treeViewElementHost = new RadHostItem(treeView);
            this.treeViewElementHost.RouteMessages = false;

            this.Children.Add(this.treeViewElementHost);

            // One-way bindings make the label's left and top border colors follow the thumbnail
            // viewer's border color.
            this.textElement.LabelBorder.BindProperty(BorderPrimitive.LeftColorProperty, this.thumbnailPdfViewerElement,
                                                      LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);
            this.textElement.LabelBorder.BindProperty(BorderPrimitive.TopColorProperty, this.thumbnailPdfViewerElement,
                LightVisualElement.BorderColorProperty, PropertyBindingOptions.OneWay);

            // Paired with the unsubscription in DisposeManagedResources, which stops the static
            // event from keeping this element alive.
            LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProviderChanged += this.PdfViewerLocalizationProvider_CurrentProviderChanged;
            this.LocalizeStrings();
        }

        protected override void DisposeManagedResources()
        {
            LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProviderChanged -= this.PdfViewerLocalizationProvider_CurrentProviderChanged;
            base.DisposeManagedResources();
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            // The header is measured first, and both content elements get the height that remains.
            // Example: 300 available with a 40-high header measures each with 260, even when one
            // of them is collapsed.
            base.MeasureOverride(availableSize);
            this.headerElement.Measure(availableSize);
            this.thumbnailPdfViewerElement.Measure(new SizeF(availableSize.Width, availableSize.Height - this.headerElement.DesiredSize.Height));
            this.treeViewElementHost.Measure(new SizeF(availableSize.Width, availableSize.Height - this.headerElement.DesiredSize.Height));

            // Returning the full available size makes the panel take all the space it is offered.
            return availableSize;
        }

        protected internal bool IsTreeVisible()
        {
            return this.treeViewElementHost.Visibility == ElementVisibility.Visible;
        }

        private bool IsUpdating()
        {
            return this.updateCount > 0;
        }

        /// <summary>
        /// Calls may nest; every BeginUpdate needs a matching EndUpdate before the handlers respond
        /// again.
        /// </summary>
        private void BeginUpdate()
        {
            this.updateCount++;
        }

        private void EndUpdate()
        {
            this.updateCount--;

            // Clamps at zero, so an extra EndUpdate cannot leave a negative count.
            if (this.updateCount < 0)
            {
                this.updateCount = 0;
            }
        }

        private void PdfViewerLocalizationProvider_CurrentProviderChanged(object sender, EventArgs e)
        {
            this.LocalizeStrings();
        }

        protected virtual void LocalizeStrings()
        {
            this.textElement.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PageThumbnails");
            this.buttonCurrentBookmark.ToolTipText = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("FindCurrentBookmark");
        }

        /// <summary>
        /// Returns early during an update because setting the other button's IsChecked can raise
        /// that button's handler while this one runs.
        /// </summary>
        private void ButtonElementBookmarks_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (this.IsUpdating())
            {
                return;
            }

            this.BeginUpdate();

            // The visible pane is switched by the ancestor container, not directly by this
            // element.
            RadPdfViewerContainer container = this.FindAncestor<RadPdfViewerContainer>();
            if (this.buttonElementBookmarks.IsChecked)
            {
                this.buttonElementThumbnails.IsChecked = false;
                container.ShowBookmarks(true);
            }
            else
            {
                this.buttonElementThumbnails.IsChecked = false;
                container.HideThumb();
            }

            this.EndUpdate();
        }

        private void ButtonElement_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (this.IsUpdating())
            {
                return;
            }

            this.BeginUpdate();

            RadPdfViewerContainer container = this.FindAncestor<RadPdfViewerContainer>();
            if (this.buttonElementThumbnails.IsChecked)
            {
                this.buttonElementBookmarks.IsChecked = false;
                container.ShowThumb(true);
            }
            else
            {
                this.buttonElementThumbnails.IsChecked = false;
                container.HideThumb();
            }

            this.EndUpdate();
        }

        /// <summary>
        /// Wrapped in BeginUpdate/EndUpdate so that the IsChecked assignments below do not trigger
        /// the toggle handlers and call the container again.
        /// </summary>
        internal void ShowElement(bool showBookmarks)
        {
            this.BeginUpdate();

            if (showBookmarks)
            {
                this.thumbnailPdfViewerElement.Visibility = ElementVisibility.Collapsed;
                this.treeViewElementHost.Visibility = ElementVisibility.Visible;

                this.textElement.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("Bookmarks");
                this.buttonElementBookmarks.IsChecked = true;
                this.buttonElementThumbnails.IsChecked = false;

                // The sync-bookmark button is shown only in bookmarks mode.
                this.HeaderElement.ButtonSyncBookmark.Visibility = ElementVisibility.Visible;
            }
            else
            {
                this.thumbnailPdfViewerElement.Visibility = ElementVisibility.Visible;
                this.treeViewElementHost.Visibility = ElementVisibility.Collapsed;

                this.textElement.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("PageThumbnails");
                this.buttonElementBookmarks.IsChecked = false;
                this.buttonElementThumbnails.IsChecked = true;

                this.HeaderElement.ButtonSyncBookmark.Visibility = ElementVisibility.Collapsed;
            }

            this.textElement.Visibility = ElementVisibility.Visible;
            // Expanded mode lays the toggle buttons out in a row and stretches them vertically;
            // HideElement reverses both settings.
            this.HeaderElement.ButtonsStack.Orientation = Orientation.Horizontal;
            this.buttonElementThumbnails.StretchVertically = this.buttonElementBookmarks.StretchVertically = true;
            // Visibility and orientation changes need a new measure pass to apply the
            // header-height split in MeasureOverride.
            this.InvalidateMeasure();

            this.EndUpdate();
        }

        /// <summary>
        /// Collapses the content and the title, leaving the toggle buttons stacked vertically as a
        /// narrow strip. It changes no IsChecked value, so no update guard is needed.
        /// </summary>
        internal void HideElement()
        {
            this.thumbnailPdfViewerElement.Visibility = this.treeViewElementHost.Visibility = ElementVisibility.Collapsed;
            this.textElement.Visibility = ElementVisibility.Collapsed;
            this.buttonElementThumbnails.StretchVertically = this.buttonElementBookmarks.StretchVertically = false;
            this.HeaderElement.ButtonsStack.Orientation = Orientation.Vertical;
            this.buttonCurrentBookmark.Visibility = this.textElement.Visibility = ElementVisibility.Collapsed;
        }

        public RadLabelElement TextElement
        {
            get
            {
                return this.textElement;
            }
        }

        /// <summary>
        /// Returns the thumbnails toggle button.
        /// </summary>
        public RadButtonElement ButtonElement
        {
            get
            {
                return this.buttonElementThumbnails;
            }
        }

        protected internal RadToggleButtonElement ButtonElementBookmarks
        {
            get
            {
                return this.buttonElementBookmarks;
            }
        }

        public ThumbnailListHeaderElement HeaderElement
        {
            get
            {
                return this.headerElement;
            }
        }

        public RadPdfViewerElement ThumbnailList
        {
            get
            {
                return this.thumbnailPdfViewerElement;
            }
        }
    }
}
