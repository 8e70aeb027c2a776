/*
 * Hosts a PDF viewer next to a resizable side panel that shows page thumbnails and a bookmark
 * tree, plus a signature strip above the viewer. When the owner viewer loads a document, the panel
 * is rebuilt from that viewer's pages and bookmarks. After that, the two views follow each other:
 * clicking a thumbnail or bookmark moves the main viewer, and scrolling the main viewer scrolls
 * the thumbnails. The shared isUpdating flag stops that sync from bouncing back and forth. The
 * panel width is kept in unscaled units in thumbnailWidth and cachedThumbElementWidth. Measure and
 * arrange scale it by DPI, and mouse dragging on the size grip changes it, collapsing the panel to
 * MinimumThumbWidth when it gets too narrow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Actions;
using Telerik.Windows.Documents.Fixed.Model.Collections;
using Telerik.Windows.Documents.Fixed.Model.Navigation;

using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represent the control element for PDF ThumbnailList with Splitter.
    /// </summary>
    public class RadPdfViewerContainer : LightVisualElement
    {
        #region Constants

        /// <summary>
        /// Width, in unscaled units, that the panel returns to when it is shown again and the
        /// remembered width is not usable (at or below MinimumThumbWidth).
        /// </summary>
        private const int DefaultThumbWidth = 200;

        #endregion

        #region Fields

        /// <summary>
        /// Zoom applied to the thumbnail list after each document load, so thumbnails render at 15%
        /// of page size by default.
        /// </summary>
        float defaultScaleFactor = 0.15f;
        bool isResizing;
        /// <summary>
        /// Width remembered for restoring the panel after it is hidden; ShowThumb and ShowBookmarks
        /// replace it with DefaultThumbWidth when it is at or below MinimumThumbWidth.
        /// </summary>
        int cachedThumbElementWidth;
        bool isThumbHidden;
        bool isBookmarksHidden = true;
        RadPdfViewerElement thumbnailList;
        RadTreeView treeView;
        readonly RadPdfViewerElement pdfViewerElement;
        PdfSizeGripElement sizeGripElement;
        ThumbnailListElement thumbnailElement;
        PdfSignatureElement signatureElement;
        /// <summary>
        /// Width the layout actually uses, in unscaled units. It is MinimumThumbWidth while the
        /// panel is hidden and 0 when ThumbVisible is false.
        /// </summary>
        int thumbnailWidth = DefaultThumbWidth;
        /// <summary>
        /// Set around programmatic page changes so that Scroller_ScrollerUpdated does not push the
        /// page back into the thumbnail list while the other view is being moved.
        /// </summary>
        internal bool isUpdating;

        /// <summary>
        /// StateProperty. Defines the minimum width when PDF thumb is hidden
        /// </summary>
        public static RadProperty MinimumThumbWidthProperty = RadProperty.Register(
            nameof(MinimumThumbWidth),
            typeof(int),
            typeof(RadPdfViewerContainer),
            new RadElementPropertyMetadata(34, ElementPropertyOptions.AffectsMeasure | ElementPropertyOptions.AffectsDisplay));

        #endregion

        #region Initialization
        protected override void CreateChildElements()
        {
            // Builds the thumbnail list as a second RadPdfViewerElement, plus the bookmark tree
            // and the size grip. The constructor reads thumbnailElement, so these must exist
            // before the constructor body runs.
            base.CreateChildElements();

            this.thumbnailList = new RadPdfViewerElement();
            this.thumbnailList.Tag = "thumbnailList";
            this.thumbnailList.Scroller.ScrollMode = ItemScrollerScrollModes.Smooth;

            this.treeView = new RadTreeView();
            this.treeView.NodeFormatting += this.TreeView_NodeFormatting;
            this.thumbnailElement = new ThumbnailListElement(this.thumbnailList, this.treeView);

            this.sizeGripElement = new PdfSizeGripElement();

            this.DrawBorder = true;
            this.DrawFill = true;
        }

        /// <summary>
        /// Expects CreateChildElements to have already created thumbnailElement, because the
        /// bindings below read its TextElement. The signature strip copies its fill from the
        /// panel's label fill and its border color from the owner viewer, one way.
        /// </summary>
        public RadPdfViewerContainer(RadPdfViewerElement owner)
        {
            this.signatureElement = new PdfSignatureElement(owner);
            this.signatureElement.BindProperty(BackColorProperty, this.thumbnailElement.TextElement.LabelFill, BackColorProperty, PropertyBindingOptions.OneWay);
            this.signatureElement.BindProperty(BackColor2Property, this.thumbnailElement.TextElement.LabelFill, FillPrimitive.BackColor2Property, PropertyBindingOptions.OneWay);
            this.signatureElement.BindProperty(BackColor3Property, this.thumbnailElement.TextElement.LabelFill, FillPrimitive.BackColor3Property, PropertyBindingOptions.OneWay);
            this.signatureElement.BindProperty(BackColor4Property, this.thumbnailElement.TextElement.LabelFill, FillPrimitive.BackColor4Property, PropertyBindingOptions.OneWay);
            this.signatureElement.BindProperty(NumberOfColorsProperty, this.thumbnailElement.TextElement.LabelFill, FillPrimitive.NumberOfColorsProperty, PropertyBindingOptions.OneWay);
            this.signatureElement.BindProperty(GradientAngleProperty, this.thumbnailElement.TextElement.LabelFill, FillPrimitive.GradientAngleProperty, PropertyBindingOptions.OneWay);
            this.signatureElement.BindProperty(GradientStyleProperty, this.thumbnailElement.TextElement.LabelFill, FillPrimitive.GradientStyleProperty, PropertyBindingOptions.OneWay);
            this.signatureElement.BindProperty(GradientAngleProperty, this.thumbnailElement.TextElement.LabelFill, FillPrimitive.GradientAngleProperty, PropertyBindingOptions.OneWay);
            this.signatureElement.BindProperty(GradientPercentageProperty, this.thumbnailElement.TextElement.LabelFill, FillPrimitive.GradientPercentageProperty, PropertyBindingOptions.OneWay);
            this.signatureElement.BindProperty(GradientPercentage2Property, this.thumbnailElement.TextElement.LabelFill, FillPrimitive.GradientPercentage2Property, PropertyBindingOptions.OneWay);
            this.signatureElement.BindProperty(BorderColorProperty, owner, BorderColorProperty, PropertyBindingOptions.OneWay);

            this.pdfViewerElement = owner;

            // Subscribing to the owner's load, unload and scroller events is what drives thumbnail
            // rebuilding and scroll sync for the rest of the element's life.
            this.pdfViewerElement.DocumentLoaded += this.pdfViewerElement_DocumentLoaded;
            this.pdfViewerElement.DocumentUnloaded += this.pdfViewerElement_DocumentUnloaded;
            this.pdfViewerElement.Scroller.ScrollerUpdated += this.Scroller_ScrollerUpdated;

            // Child order is thumbnail panel, grip, viewer, signature strip; MeasureOverride and
            // ArrangeOverride position each of them explicitly.
            this.Children.Add(this.thumbnailElement);
            this.Children.Add(this.sizeGripElement);
            this.Children.Add(owner);
            this.Children.Add(signatureElement);

            this.BindProperty(BackColorProperty, owner, BackColorProperty, PropertyBindingOptions.OneWay);
            this.BindProperty(BorderColorProperty, owner, BorderColorProperty, PropertyBindingOptions.OneWay);

            this.thumbnailList.PageElementCreating += thumbnailList_PageElementCreating;

            // The header's left border follows this container's border color, which in turn
            // follows the owner through the binding above.
            this.thumbnailElement.HeaderElement.BindProperty(BorderLeftColorProperty, this, BorderColorProperty, PropertyBindingOptions.OneWay);

            // Starts collapsed; pdfViewerElement_DocumentLoaded shows it only when the loaded
            // document has signatures.
            this.signatureElement.Visibility = ElementVisibility.Collapsed;
        }

        private void thumbnailList_PageElementCreating(object sender, RadFixedPageElementEventArgs e)
        {
            // Puts a borderless, unfilled, unfocusable button on every thumbnail page. The page
            // element itself stops handling mouse input and instead notifies its parent, so a
            // press on a thumbnail bubbles up to OnBubbleEvent.
            RadButtonElement expandElement = new RadButtonElement();
            expandElement.BorderElement.BackgroundShape = null;
            expandElement.ShouldHandleMouseInput = true;
            expandElement.ButtonFillElement.Visibility = ElementVisibility.Collapsed;
            expandElement.CanFocus = false;
            e.PageElement.Children.Add(expandElement);

            e.PageElement.ShouldHandleMouseInput = false;
            e.PageElement.NotifyParentOnMouseInput = true;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating the minimum width of the thumb name list when it's hidden.
        /// </summary>
        public int MinimumThumbWidth
        {
            get
            {
                return (int)this.GetValue(MinimumThumbWidthProperty);
            }
            set
            {
                this.SetValue(MinimumThumbWidthProperty, value);
            }
        }

        /// <summary>
        /// Scale given to the thumbnail list by GetThumbs; a new value takes effect at the next
        /// document load.
        /// </summary>
        public float DefaultScaleFactor
        {
            get
            {
                return this.defaultScaleFactor;
            }
            set
            {
                defaultScaleFactor = value;
            }
        }

        /// <summary>
        ///  <para>
        ///   Gets a value indicating whether the thumb name list is hidden
        ///   </para>
        /// </summary>
        public bool IsThumbHidden
        {
            get
            {
                return this.isThumbHidden;
            }
        }

        /// <summary>
        ///  <para>
        ///   Gets a value indicating whether the bookmarks list is hidden
        ///   </para>
        /// </summary>
        public bool IsBookmarksHidden
        {
            get
            {
                return this.isBookmarksHidden;
            }
        }

        /// <summary>
        ///  <para>
        ///   Gets the PDF Viewer that represent the ThumbNailList of RadPdfViewer
        ///   </para>
        /// </summary>
        public RadPdfViewerElement ThumbnailList
        {
            get
            {
                return this.thumbnailList;
            }
        }

        /// <summary>
        ///  <para>
        ///   Gets the tree view that represent the bookmarks of PDF
        ///   </para>
        /// </summary>
        public RadTreeView BookmarksTree
        {
            get
            {
                return this.treeView;
            }
        }

        /// <summary>
        /// When overridden provides custom processing of the per-instance event handlers.
        /// This method may be invoked with the RadElement.SenderRoutedEventArgs and bubbled to the parents in the visual tree structure
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The arguments of the event.</param>
        protected override void OnBubbleEvent(RadElement sender, RoutedEventArgs args)
        {
            // Handles mouse-down bubbled from the thumbnail pages, mapping the pressed thumbnail
            // to a page in the main viewer.
            base.OnBubbleEvent(sender, args);

            if (args.RoutedEvent == RadElement.MouseDownEvent)
            {
                // With both the thumbnail and bookmark views hidden, there is nothing to hit-test.
                if (this.IsThumbHidden && this.IsBookmarksHidden)
                {
                    return;
                }
                //workaround for extremely weird problem
                if (this.pdfViewerElement.ContainsMouse)
                {
                    return;
                }

                MouseEventArgs mouseArgs = (MouseEventArgs)args.OriginalEventArgs;
                int clickedPage = 1;
                bool hasHitTest = false;

                // Clears the pressed state on every visible thumbnail and marks the one under the
                // pointer. If several hit, the last one in child order decides clickedPage. If
                // none hit, clickedPage's default of 1 is never used because of the early return
                // below.
                foreach (RadFixedPageElement item in this.thumbnailList.ViewElement.Children)
                {
                    item.IsMouseDown = false;
                    if (item.HitTest(new Point(mouseArgs.X, mouseArgs.Y)))
                    {
                        clickedPage = item.Page.PageNo;
                        item.IsMouseDown = true;
                        hasHitTest = true;
                    }
                }

                if (!hasHitTest)
                {
                    return;
                }

                // The flag keeps Scroller_ScrollerUpdated from moving the thumbnail list while
                // this navigation runs.
                isUpdating = true;
                this.pdfViewerElement.GoToPage(clickedPage);
                this.isUpdating = false;
            }
        }

        /// <summary>
        /// Rebuilds the bookmark tree from the loaded document. Handlers are detached first and
        /// reattached last, so repeated loads never leave a handler subscribed twice and selection
        /// changes during the rebuild do not trigger navigation. The bookmarks button is shown only
        /// when the document has at least one top-level bookmark.
        /// </summary>
        protected virtual void GetBookmarks()
        {
            this.treeView.SelectedNodeChanged -= this.TreeView_SelectedNodeChanged;
            thumbnailElement.HeaderElement.ButtonSyncBookmark.Click -= ButtonSyncBookmark_Click;

            this.treeView.Nodes.Clear();
            this.GetBookmarksCore(this.treeView.Nodes, this.pdfViewerElement.Document.Bookmarks);
            this.thumbnailElement.ButtonElementBookmarks.Visibility = this.pdfViewerElement.Document.Bookmarks.Count > 0 ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            thumbnailElement.HeaderElement.ButtonSyncBookmark.Visibility = ElementVisibility.Collapsed;

            thumbnailElement.HeaderElement.ButtonSyncBookmark.Click += ButtonSyncBookmark_Click;
            this.treeView.SelectedNodeChanged += this.TreeView_SelectedNodeChanged;
        }

        private void ButtonSyncBookmark_Click(object sender, EventArgs e)
        {
            this.SyncBookmark();
        }

        /// <summary>
        /// Picks the bookmark nearest to the viewer's current page and selects its tree node.
        /// Selecting it raises SelectedNodeChanged, which also navigates the viewer to that
        /// bookmark's destination.
        /// </summary>
        public virtual void SyncBookmark()
        {
            BookmarkItem item;
            if (this.TryFindNearestBookmark(this.pdfViewerElement.CurrentPage, out item))
            {
                RadTreeNode searchedNode = this.FindNode(this.treeView.Nodes, item);
                if (searchedNode != null)
                {
                    searchedNode.Selected = true;
                }
            }
        }

        /// <summary>
        /// Returns null when no bookmark points at or before the current page.
        /// </summary>
        public BookmarkItem GetCurrentBookmark()
        {
            BookmarkItem item;
            this.TryFindNearestBookmark(this.pdfViewerElement.CurrentPage, out item);
            return item;
        }

        /// <summary>
        /// Depth-first search that matches a node whose Tag is the same bookmark object, checking
        /// each node before its children. Returns null when no node matches.
        /// </summary>
        private RadTreeNode FindNode(RadTreeNodeCollection nodes, BookmarkItem bookmarkItem)
        {
            RadTreeNode matchingNode = null;
            foreach (var currNode in nodes)
            {
                if (currNode.Tag == bookmarkItem)
                {
                    return currNode;
                }

                matchingNode = FindNode(currNode.Nodes, bookmarkItem);
                if (matchingNode != null)
                {
                    return matchingNode;
                }
            }

            return matchingNode;
        }

        private void TreeView_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            // Navigation uses only Destination; a bookmark that carries just a GoToAction is
            // skipped here. The horizontal scroll is reset so deep nodes do not leave the tree
            // scrolled sideways.
            BookmarkItem bookmarkItem = e.Node.Tag as BookmarkItem;
            if (bookmarkItem != null)
            {
                this.pdfViewerElement.GoToDestination(bookmarkItem.Destination);
                this.treeView.HScrollBar.Value = this.treeView.HScrollBar.Minimum;
            }
        }

        /// <summary>
        /// Mirrors the bookmark hierarchy recursively. Each node keeps its BookmarkItem in Tag,
        /// which FindNode and TreeView_SelectedNodeChanged rely on, and it starts expanded or
        /// collapsed as the bookmark says.
        /// </summary>
        private void GetBookmarksCore(RadTreeNodeCollection nodes, BookmarksCollection bookmarks)
        {
            foreach (BookmarkItem bookmarkItem in bookmarks)
            {
                RadTreeNode node = new RadTreeNode(bookmarkItem.Title, bookmarkItem.IsExpanded);
                node.Image = Resources.Bookmark_icon;
                node.Tag = bookmarkItem;
                nodes.Add(node);
                GetBookmarksCore(node.Nodes, bookmarkItem.Children);
            }
        }

        private void TreeView_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            // Notifications are suspended so that swapping the icon on each formatting pass is not
            // reported as a property change. The selected node gets the current-bookmark icon and
            // all others the plain one.
            e.Node.SuspendPropertyNotifications();

            if (e.Node.Selected)
            {
                e.Node.Image = Resources.Bookmark_current_selected;
            }
            else
            {
                e.Node.Image = Resources.Bookmark_icon;
            }

            e.Node.ResumePropertyNotifications();
        }

        /// <summary>
        /// Walks every bookmark depth-first and folds each one into a (nesting level, bookmark)
        /// pair through GetNearestBookmarkTuple. The pair starts as (int.MinValue, null). Returns
        /// false when no bookmark qualifies.
        /// </summary>
        private bool TryFindNearestBookmark(RadFixedPage page, out BookmarkItem bookmarkResult)
        {
            bookmarkResult = null;
            Tuple<int, BookmarkItem> levelOfNestingToNearestBookmarkTuple = new Tuple<int, BookmarkItem>(int.MinValue, null);

            foreach (BookmarkItem currentBookmark in this.pdfViewerElement.Document.Bookmarks.IterateBookmarksInDepthFirstSearch())
            {
                RadFixedPage bookmarkPage = this.GetBookmarkItemPage(currentBookmark);

                levelOfNestingToNearestBookmarkTuple = GetNearestBookmarkTuple(levelOfNestingToNearestBookmarkTuple, currentBookmark, page.PageNo);
            }

            BookmarkItem bufferBookmark = levelOfNestingToNearestBookmarkTuple.Item2;
            bookmarkResult = bufferBookmark;

            return bufferBookmark != null;
        }

        /// <summary>
        /// Prefers the bookmark's own Destination and falls back to the destination of a
        /// GoToAction. Returns null for bookmarks with neither, and such bookmarks are then ignored
        /// by the nearest-bookmark search.
        /// </summary>
        private RadFixedPage GetBookmarkItemPage(BookmarkItem bookmarkItem)
        {
            RadFixedPage bookmarkPage = null;

            if (bookmarkItem.Destination != null)
            {
                bookmarkPage = bookmarkItem.Destination.Page;
            }
            else
            {
                GoToAction action = bookmarkItem.Action as GoToAction;
                if (action != null && action.Destination != null)
                {
                    bookmarkPage = action.Destination.Page;
                }
            }

            return bookmarkPage;
        }

        /// <summary>
        /// Keeps the best bookmark seen so far. Traced for page 5 with A on page 3, B on page 4,
        /// and C on page 5 at level 1, visited in that order: A replaces the empty start, B beats A
        /// because 3 &lt; 4 &lt; 5, then C wins as an exact match because level 1 &gt;
        /// int.MinValue. Any later bookmark on page 4 cannot replace C, because it is not after C's
        /// page 5.
        /// </summary>
        private Tuple<int, BookmarkItem> GetNearestBookmarkTuple(Tuple<int, BookmarkItem> levelOfNestingToNearestBookmarkTuple, BookmarkItem currentBookmark, int pageNumber)
        {
            Tuple<int, BookmarkItem> result = levelOfNestingToNearestBookmarkTuple;
            RadFixedPage bookmarkPage = GetBookmarkItemPage(currentBookmark);

            // A null page makes this lifted comparison false, so the bookmark is skipped.
            if (bookmarkPage?.PageNo <= pageNumber)
            {
                RadFixedPage nearestPage = levelOfNestingToNearestBookmarkTuple.Item2 == null ? null : this.GetBookmarkItemPage(levelOfNestingToNearestBookmarkTuple.Item2);
                int nearestPageNumber = nearestPage == null ? int.MinValue : nearestPage.PageNo;
                // A bookmark strictly before the current page replaces the held one only if it
                // lies on a later page. Its level is reset to int.MinValue so that any bookmark
                // exactly on the page can still beat it.
                if (nearestPageNumber < bookmarkPage.PageNo && bookmarkPage.PageNo < pageNumber)
                {
                    result = new Tuple<int, BookmarkItem>(int.MinValue, currentBookmark);
                }
                else if (bookmarkPage.PageNo == pageNumber)
                {
                    // Among bookmarks on exactly the current page, the deepest wins; on equal
                    // depth the earlier one in depth-first order is kept.
                    int levelOfNesting = this.GetLevelOfNesting(currentBookmark);

                    if (levelOfNesting > levelOfNestingToNearestBookmarkTuple.Item1)
                    {
                        result = new Tuple<int, BookmarkItem>(levelOfNesting, currentBookmark);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Counts BookmarkItem ancestors recursively: a top-level bookmark gives 0, its child 1, a
        /// grandchild 2.
        /// </summary>
        private int GetLevelOfNesting(BookmarkItem bookmarkItem)
        {
            int levelOfNesting = 0;

            if (bookmarkItem.Parent is BookmarkItem)
            {
                BookmarkItem parentBookmarkItem = bookmarkItem.Parent as BookmarkItem;
                levelOfNesting = this.GetLevelOfNesting(parentBookmarkItem) + 1;
            }

            return levelOfNesting;
        }

        /// <summary>
        /// Keeps the thumbnail list on the main viewer's current page while the user scrolls. It is
        /// skipped during programmatic moves flagged by isUpdating, and when no page is current.
        /// </summary>
        private void Scroller_ScrollerUpdated(object sender, EventArgs e)
        {
            if (isUpdating)
            {
                return;
            }

            if (pdfViewerElement != null && pdfViewerElement.CurrentPage != null)
            {
                isUpdating = true;
                this.thumbnailList.GoToPage(this.pdfViewerElement.CurrentPage.PageNo);
                isUpdating = false;
            }
        }
        #endregion

        #region Event Handlers

        private void pdfViewerElement_DocumentLoaded(object sender, EventArgs e)
        {
            // Thumbnails and bookmarks are rebuilt before fitting, then the signature strip is
            // shown only if the new document has signatures.
            this.GetThumbs();
            this.GetBookmarks();
            if (pdfViewerElement.FitToWidth)
            {
                this.pdfViewerElement.FitPageToWidthCore();
            }
            if (pdfViewerElement.FitFullPage)
            {
                this.pdfViewerElement.FitFullPageCore();
            }

            signatureElement.PdfViewerElement = pdfViewerElement;

            bool hasSignature = signatureElement.HasSignatures(pdfViewerElement.Document);
            PdfSignatureElement element = signatureElement;
            element.Visibility = hasSignature ? ElementVisibility.Visible : ElementVisibility.Collapsed;
        }

        private void pdfViewerElement_DocumentUnloaded(object sender, EventArgs e)
        {
            // Clears the thumbnail list's render cache, traverser, scroll position and items, then
            // detaches the document so no stale pages remain after unload.
            thumbnailList.elementsRenderer.ClearCache();
            thumbnailList.Scroller.Traverser.Reset();
            thumbnailList.Scroller.Scrollbar.Value = 0;
            thumbnailList.Items = new System.Collections.Generic.List<Telerik.Windows.Documents.Fixed.Model.RadFixedPage>();
            thumbnailList.Document = null;
        }

        /// <summary>
        /// Resets the thumbnail list the same way as unload, then fills it with the main viewer's
        /// page objects. This expects the viewer's Items to hold at least as many entries as the
        /// document has pages.
        /// </summary>
        protected virtual void GetThumbs()
        {
            thumbnailList.elementsRenderer.ClearCache();
            thumbnailList.Scroller.Traverser.Reset();
            thumbnailList.Scroller.Scrollbar.Value = 0;
            thumbnailList.Items = new System.Collections.Generic.List<Telerik.Windows.Documents.Fixed.Model.RadFixedPage>();
            thumbnailList.Document = pdfViewerElement.Document;

            for (int i = 0; i < pdfViewerElement.Document.Pages.Count; i++)
            {
                thumbnailList.Items.Add(pdfViewerElement.Items[i]);
            }
            thumbnailList.InvalidateMeasure(true);
            // Setting 1 first makes the assignment of defaultScaleFactor an actual change even
            // when the previous scale already equals it.
            thumbnailList.ScaleFactor = 1;
            thumbnailList.ScaleFactor = defaultScaleFactor;
        }

        #endregion

        #region Properties

        /// <summary>
        ///  <para>
        ///   Gets or sets a value indicating the width of the name list of PDF Document.
        ///   </para>
        /// </summary>
        public virtual int ThumbnailWidth
        {
            get
            {
                // Returns the remembered width scaled by the current DPI, not the width in use, so
                // it stays meaningful while the panel is hidden.
                return TelerikDpiHelper.ScaleInt(this.cachedThumbElementWidth, this.DpiScaleFactor);

            }
            set
            {
                // The new width is always remembered, but it is applied to layout only while the
                // panel is shown; otherwise it takes effect on the next restore.
                this.cachedThumbElementWidth = value;

                if (!this.isThumbHidden)
                {
                    this.thumbnailWidth = value;
                    this.InvalidateMeasure(true);
                }
            }
        }

        /// <summary>
        /// <para>
        ///   Gets or sets a value indicating whether the thumb panel is visible.
        ///   </para>
        /// </summary>
        public virtual bool ThumbVisible
        {
            get
            {
                return this.thumbnailElement.Visibility == ElementVisibility.Visible;
            }
            set
            {
                // Showing restores the remembered width through ShowThumb(true). Hiding sets the
                // width to 0 and collapses both panel and grip, so the viewer can take the freed
                // width.
                if (value)
                {
                    this.thumbnailElement.Visibility = ElementVisibility.Visible;
                    this.sizeGripElement.Visibility = ElementVisibility.Visible;
                    this.ShowThumb(true);
                }
                else
                {
                    this.thumbnailWidth = 0;
                    this.thumbnailElement.Visibility = ElementVisibility.Collapsed;
                    this.sizeGripElement.Visibility = ElementVisibility.Collapsed;
                }

                this.InvalidateMeasure(true);

                this.OnNotifyPropertyChanged(nameof(this.ThumbVisible));
            }
        }

        public PdfSignatureElement SignatureElement
        {
            get
            {
                return signatureElement;
            }
        }
        #endregion

        #region Layout
        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            // Converts the unscaled panel width to device pixels; for example, 200 at a 1.5 DPI
            // factor gives 300. The signature strip and viewer share the width left after the
            // panel and the grip's desired width, and the viewer also loses the strip's desired
            // height.
            float thumbWidth = TelerikDpiHelper.ScaleFloat(this.thumbnailWidth, this.DpiScaleFactor);

            this.thumbnailElement.Measure(new SizeF(thumbWidth, availableSize.Height));
            this.sizeGripElement.Measure(new SizeF(availableSize.Width - thumbWidth, availableSize.Height));

            this.signatureElement.Measure(
                new SizeF(
                    availableSize.Width - thumbWidth - this.sizeGripElement.DesiredSize.Width, 
                    availableSize.Height));
            this.pdfViewerElement.Measure(
                new SizeF(
                    availableSize.Width - thumbWidth - this.sizeGripElement.DesiredSize.Width, 
                    availableSize.Height - this.signatureElement.DesiredSize.Height));

            return availableSize;
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            float thumbWidth = TelerikDpiHelper.ScaleFloat(this.thumbnailWidth, this.DpiScaleFactor);

            // The panel sits at the left edge and the grip starts right after it. The viewer is
            // placed below the signature strip and to the right of the grip.
            this.thumbnailElement.Arrange(new RectangleF(0, 0, thumbWidth, finalSize.Height));
            this.sizeGripElement.Arrange(new RectangleF(thumbWidth, 0, finalSize.Width - thumbWidth, finalSize.Height));

            this.pdfViewerElement.Arrange(new RectangleF(
                thumbWidth + this.sizeGripElement.DesiredSize.Width, 
                this.signatureElement.DesiredSize.Height, 
                finalSize.Width - thumbWidth - this.sizeGripElement.DesiredSize.Width, 
                finalSize.Height - this.signatureElement.DesiredSize.Height));

            // The strip occupies the top band above the viewer; its height is one pixel more than
            // it asked for.
            this.signatureElement.Arrange(
                new RectangleF(
                    thumbWidth + this.sizeGripElement.DesiredSize.Width, 
                    0, 
                    finalSize.Width - thumbWidth - this.sizeGripElement.DesiredSize.Width, 
                    this.signatureElement.DesiredSize.Height + 1));

            return finalSize;
        }
        #endregion

        protected override void DisposeManagedResources()
        {
            this.pdfViewerElement.DocumentLoaded -= this.pdfViewerElement_DocumentLoaded;

            base.DisposeManagedResources();
        }

        #region Handling resize
        /// <summary>
        /// True only when the topmost element under the point is the size grip, and false when the
        /// element is not yet in a tree.
        /// </summary>
        private bool IsInResizeLocation(Point location)
        {
            if (this.ElementTree == null)
            {
                return false;
            }
            RadElement hitElement = this.ElementTree.GetElementAtPoint(new Point(location.X, location.Y));
            if (hitElement == null)
            {
                return false;
            }
            if (hitElement is PdfSizeGripElement)
            {
                return true;
            }

            return false;
        }

        public virtual void BeginResize(int offset)
        {
            // Capturing the mouse keeps move and up events coming here while the drag leaves the
            // container; OnMouseUp releases it.
            this.Capture = true;
            this.isResizing = true;
        }

        /// <summary>
        /// Does nothing while the panel is collapsed through ThumbVisible. The panel shows
        /// bookmarks or thumbnails depending on the bookmarks button's checked state. With
        /// restoreInitialPos, a remembered width at or below MinimumThumbWidth, such as 34, becomes
        /// DefaultThumbWidth (200), and that value is remembered again.
        /// </summary>
        public virtual void ShowThumb(bool restoreInitialPos)
        {
            if (this.thumbnailElement.Visibility == ElementVisibility.Visible)
            {
                this.thumbnailElement.ShowElement(this.thumbnailElement.ButtonElementBookmarks.IsChecked);

                this.isThumbHidden = false;

                if (restoreInitialPos)
                {
                    this.thumbnailWidth = this.cachedThumbElementWidth <= this.MinimumThumbWidth ?
                                            DefaultThumbWidth :
                                            this.cachedThumbElementWidth;
                    this.cachedThumbElementWidth = this.thumbnailWidth;
                }
                this.InvalidateMeasure(true);
            }
        }

        /// <summary>
        /// Same width restore as ShowThumb, but it always shows the bookmark view and marks the
        /// thumbnail view as hidden.
        /// </summary>
        public virtual void ShowBookmarks(bool restoreInitialPos)
        {
            if (this.thumbnailElement.Visibility == ElementVisibility.Visible)
            {
                this.thumbnailElement.ShowElement(true);

                this.isBookmarksHidden = false;
                this.isThumbHidden = true;
                
                if (restoreInitialPos)
                {
                    this.thumbnailWidth = this.cachedThumbElementWidth <= this.MinimumThumbWidth ?
                                            DefaultThumbWidth :
                                            this.cachedThumbElementWidth;
                    this.cachedThumbElementWidth = this.thumbnailWidth;
                }
                this.InvalidateMeasure(true);
            }
        }

        public virtual void ShowBookmarks()
        {
            this.ShowBookmarks(false);
        }

        /// <summary>
        /// Bookmarks and thumbnails share one panel, so hiding bookmarks collapses the whole panel.
        /// </summary>
        public virtual void HideBookmarks()
        {
            this.HideThumb();
        }

        /// <summary>
        /// Shrinks the panel to MinimumThumbWidth. If it was wider, the remembered width is reset
        /// to DefaultThumbWidth, so a later ShowThumb(true) restores 200 rather than the last
        /// dragged width.
        /// </summary>
        public virtual void HideThumb()
        {
            if (this.thumbnailElement.Visibility == ElementVisibility.Visible)
            {
                if (this.thumbnailWidth > this.MinimumThumbWidth)
                {
                    this.cachedThumbElementWidth = DefaultThumbWidth;
                }

                this.thumbnailWidth = this.MinimumThumbWidth;
                this.thumbnailElement.HideElement();
                this.isThumbHidden = true;
                this.InvalidateMeasure(true);
            }
        }

        #endregion

        #region Events

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            // Double-clicking the grip toggles the panel between hidden and its restored width.
            if (this.IsInResizeLocation(((MouseEventArgs)e).Location))
            {
                if (this.isThumbHidden)
                {
                    this.ShowThumb(true);
                }
                else
                {
                    this.HideThumb();
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (this.IsInResizeLocation(e.Location))
            {
                this.BeginResize(this.sizeGripElement.ControlBoundingRectangle.X - e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // A drag continues only while the left button stays down after a press on the grip.
            if (this.isResizing && (e.Button & MouseButtons.Left) != MouseButtons.None)
            {
                if (this.isThumbHidden)
                {
                    this.isThumbHidden = false;
                }

                // dx is the pointer's distance past the thumbnail list's right edge, and the new
                // width is converted back to unscaled units. For example, at a DPI factor of 1, a
                // width of 240 with a right edge at 250 and the pointer at 300 gives a new width
                // of 290.
                int dx = -this.thumbnailList.BoundingRectangle.Right + e.X;
                this.thumbnailWidth = TelerikDpiHelper.ScaleInt(this.thumbnailList.BoundingRectangle.Width + dx, new SizeF(1 / this.DpiScaleFactor.Width, 1 / this.DpiScaleFactor.Height));
                this.cachedThumbElementWidth = this.thumbnailWidth;

                // With the default MinimumThumbWidth of 34, widths under 68 collapse the panel.
                // Because HideThumb then sees a width above 34, it resets the remembered width to
                // 200.
                if (this.thumbnailWidth < this.MinimumThumbWidth * 2)
                {
                    this.HideThumb();
                }
                else
                {
                    this.ShowThumb(false);
                }
                this.InvalidateArrange();
                return;
            }

            // When no drag is in progress, the cursor only signals whether the pointer is over the
            // grip.
            if (this.IsInResizeLocation(e.Location))
            {
                this.ElementTree.Control.Cursor = Cursors.VSplit;
            }
            else
            {
                this.ElementTree.Control.Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Any button release ends the drag and frees the capture taken in BeginResize.
            this.isResizing = false;
            this.Capture = false;
        }
        #endregion
    }
}
