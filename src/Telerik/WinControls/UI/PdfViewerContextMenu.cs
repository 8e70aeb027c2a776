/*
 * Builds the right-click menu of a PDF viewer element, with items for copying and selection,
 * switching between hand and selection tools, paging, printing and finding. The constructor
 * creates the items with default texts, wires each Click to a handler that forwards to the viewer
 * element, and adds them in four groups split by separators. Each time the drop-down opens,
 * PrepareMenuItems replaces the texts with localized strings and sets check marks and visibility
 * from the viewer's current mode and selection. The menu disposes itself when the viewer element
 * it was built for is disposed.
 */
namespace Telerik.WinControls.UI
{
    using System;
    using System.ComponentModel;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.Localization;
    using Telerik.WinControls.Primitives;
    using Telerik.WinControls.UI.Localization;

    [ToolboxItem(false)]
    public class PdfViewerContextMenu : RadContextMenu
    {
        /// <summary>
        /// Viewer element that every handler acts on and whose mode and selection drive item state;
        /// it is set once in the constructor.
        /// </summary>
        private RadPdfViewerElement pdfViewerElement;
        private RadMenuItem copyItem;
        private RadMenuItem selectAllItem;
        private RadMenuItem deselectAllItem;
        private RadMenuItem handToolItem;
        private RadMenuItem selectionToolItem;
        private RadMenuItem previousPageItem;
        private RadMenuItem nextPageItem;
        private RadMenuItem printItem;
        private RadMenuItem findItem;

        /// <summary>
        /// Gets the associated <see cref="RadPdfViewerElement"/>.
        /// </summary>
        public RadPdfViewerElement PdfViewerElement
        {
            get { return this.pdfViewerElement; }
        }

        public RadMenuItem CopyItem
        {
            get { return this.copyItem; }
        }

        public RadMenuItem SelectAllItem
        {
            get { return this.selectAllItem; }
        }

        public RadMenuItem DeselectAllItem
        {
            get { return this.deselectAllItem; }
        }

        public RadMenuItem HandToolItem
        {
            get { return this.handToolItem; }
        }

        public RadMenuItem SelectionToolItem
        {
            get { return this.selectionToolItem; }
        }

        public RadMenuItem NextPageItem
        {
            get { return this.nextPageItem; }
        }

        public RadMenuItem PreviousPageItem
        {
            get { return this.previousPageItem; }
        }

        public RadMenuItem PrintItem
        {
            get { return this.printItem; }
        }

        public RadMenuItem FindItem
        {
            get { return this.findItem; }
        }

        public PdfViewerContextMenu(RadPdfViewerElement pdfViewerElement)

        {
            // The '&' marks the access key in each text. These defaults are overwritten by
            // localized strings every time the menu opens.
            this.copyItem = new RadMenuItem("&Copy");
            this.selectAllItem = new RadMenuItem("Select &All");
            this.deselectAllItem = new RadMenuItem("&Deselect All");
            this.handToolItem = new RadMenuItem("&Hand");
            this.selectionToolItem = new RadMenuItem("&Selection");
            this.previousPageItem = new RadMenuItem("&Previous Page");
            this.nextPageItem = new RadMenuItem("&Next Page");
            this.printItem = new RadMenuItem("P&rint...");
            this.findItem = new RadMenuItem("&Find Next");


            this.pdfViewerElement = pdfViewerElement;
            // Ties the menu's lifetime to the viewer element, so disposing the viewer also
            // disposes this menu through pdfViewerElement_Disposed.
            this.pdfViewerElement.Disposed += pdfViewerElement_Disposed;

            this.copyItem.Click += new EventHandler(this.OnCopyItemClicked);
            this.selectAllItem.Click += new EventHandler(this.OnSelectAllItemClicked);
            this.deselectAllItem.Click += new EventHandler(this.OnDeselectAllItemClicked);
            this.handToolItem.Click += new EventHandler(this.OnHandToolItemClicked);
            this.selectionToolItem.Click += new EventHandler(this.OnSelectionToolItemClicked);
            this.previousPageItem.Click += new EventHandler(this.OnPreviousPageItemClicked);
            this.nextPageItem.Click += new EventHandler(this.OnNextPageItemClicked);
            this.printItem.Click += new EventHandler(this.OnPrintItemClicked);
            this.findItem.Click += new EventHandler(this.OnFindItemClicked);


            // The order of these additions fixes the item indexes. Copy, Select All and Deselect
            // All take indexes 0 to 2, which puts the first separator at index 3, the index
            // PrepareMenuItems relies on.
            this.Items.Add(this.copyItem);
            this.Items.Add(this.selectAllItem);
            this.Items.Add(this.deselectAllItem);

            this.Items.Add(new RadMenuSeparatorItem());

            this.Items.Add(this.handToolItem);
            this.Items.Add(this.selectionToolItem);

            this.Items.Add(new RadMenuSeparatorItem());

            this.Items.Add(this.previousPageItem);
            this.Items.Add(this.nextPageItem);

            this.Items.Add(new RadMenuSeparatorItem());

            this.Items.Add(this.printItem);
            this.Items.Add(this.findItem);


        }

        /// <summary>
        /// Refreshes the menu just before it is shown. It reads the localized texts, checks the
        /// item matching the current viewer mode, and collapses the selection-only items when the
        /// selection tool is not active.
        /// </summary>
        protected virtual void PrepareMenuItems()
        {
            this.copyItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuCopy");
            this.selectAllItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuSelectAll");
            this.deselectAllItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuDeselectAll");
            this.handToolItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuHand");
            this.selectionToolItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuSelection");
            this.previousPageItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuPreviousPage");
            this.nextPageItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuNextPage");
            this.printItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuPrint");
            this.findItem.Text = LocalizationProvider<PdfViewerLocalizationProvider>.CurrentProvider.GetLocalizedString("ContextMenuFind");

            // The two tool items act as a pair of radio options. When the mode is neither Pan nor
            // TextSelection, both are unchecked.
            this.handToolItem.IsChecked = this.PdfViewerElement.Mode == FixedDocumentViewerMode.Pan;
            this.selectionToolItem.IsChecked = this.PdfViewerElement.Mode == FixedDocumentViewerMode.TextSelection;

            // Copy and Find Next need selection mode, a loaded document and a non-empty selection.
            // The null check on Document comes first so that Selection is not read when no
            // document is loaded.
            this.copyItem.Visibility = this.selectionToolItem.IsChecked && this.PdfViewerElement.Document != null && !this.PdfViewerElement.Document.Selection.IsEmpty ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            this.findItem.Visibility = this.selectionToolItem.IsChecked && this.PdfViewerElement.Document != null && !this.PdfViewerElement.Document.Selection.IsEmpty ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            this.selectAllItem.Visibility = this.selectionToolItem.IsChecked ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            this.deselectAllItem.Visibility = this.selectionToolItem.IsChecked ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            // Index 3 is the separator after the selection group and is hidden together with that
            // group. Reordering the items in the constructor would make this hide a different
            // item.
            this.Items[3].Visibility = this.selectionToolItem.IsChecked ? ElementVisibility.Visible : ElementVisibility.Collapsed;
        }

        protected virtual void OnCopyItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.Copy();
        }

        protected virtual void OnSelectAllItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.SelectAll();
        }

        protected virtual void OnDeselectAllItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.DeselectAll();
        }

        protected virtual void OnHandToolItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.Mode = FixedDocumentViewerMode.Pan;
        }

        protected virtual void OnSelectionToolItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.Mode = FixedDocumentViewerMode.TextSelection;
        }

        protected virtual void OnPreviousPageItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.PageUp();
        }

        protected virtual void OnNextPageItemClicked(object sender, EventArgs e)
        {
            this.pdfViewerElement.PageDown();
        }

        protected virtual void OnPrintItemClicked(object sender, EventArgs e)
        {
            // Forwards to the viewer's print routine with the flag set to true.
            this.pdfViewerElement.Print(true);
        }

        /// <summary>
        /// Searches the document for the currently selected text and moves the selection to the
        /// match. Nothing changes when the result has no match.
        /// </summary>
        protected virtual void OnFindItemClicked(object sender, EventArgs e)
        {

            Telerik.Windows.Documents.Fixed.Search.SearchResult result = this.pdfViewerElement.Find(this.pdfViewerElement.GetSelectedText());
            // A search result whose Result is null means nothing was found, so the selection is
            // left alone.
            if (result.Result != null)
            {
                this.pdfViewerElement.Select(result);
            }
        }

        private void pdfViewerElement_Disposed(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Item state is prepared before the base opening logic runs, so the drop-down always
        /// reflects the viewer's state at the moment it opens.
        /// </summary>
        protected override void OnDropDownOpening(System.ComponentModel.CancelEventArgs args)
        {
            this.PrepareMenuItems();
            base.OnDropDownOpening(args);
        }

    }

}
