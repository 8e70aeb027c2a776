/*
 * Routes mouse input from a chart area to the data point elements of its series and offers a
 * right-click palette menu. Each mouse-down, move and up hit-tests every series at the cursor. The
 * event goes only to elements whose parent series is attached. Mouse-move keeps one captured
 * element, together with the index of the series it came from, so it can raise enter and leave in
 * pairs as the cursor crosses points. The palette menu is rebuilt on each right click and passed
 * through the wrapper's ContextMenuOpening event, and its item clicks set the view's palette.
 */
using System.Windows.Forms;
using Telerik.Charting;
using System.ComponentModel;
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A View controller that accepts and coordinates all the DataPointElement related input messages.
    /// By handling the input messages ensures that the DataPointElements will behave as controls.
    /// Ie how they will react to mouse clicks, moves, arrow keys etc.
    /// </summary>
    public class ChartDataPointElementController : ChartViewController
    {
        /// <summary>
        /// Gets or sets a value indicating whether to show the context menu.
        /// </summary>
        /// <value>The show context menu.</value>
        [DefaultValue(true)]
        public bool ShowContextMenu
        {
            get
            {
                return this.showContextMenu;
            }
            set
            {
                this.showContextMenu = value;
            }
        }

        /// <summary>
        /// An element counts as attached only through its parent. A parent that is null or not a
        /// ChartSeries gives false; otherwise the series' IsAttached decides. Elements of detached
        /// series receive no mouse messages.
        /// </summary>
        private bool IsElementAttached(DataPointElement element)
        {
            ChartSeries series = element.Parent as ChartSeries;
            return series != null ? series.IsAttached : false;
        }       

        /// <summary>
        /// Index of the series whose element is in captureElement, or -1 when nothing is captured.
        /// Mouse-move uses it to release the capture only when that same series has nothing under
        /// the cursor.
        /// </summary>
        int seriesIndex = -1;
        /// <summary>
        /// Starts true to match the DefaultValue attribute on ShowContextMenu.
        /// </summary>
        private bool showContextMenu = true;

        /// <summary>
        /// Processes an MouseDown message.
        /// </summary>
        protected internal override ActionResult OnMouseDown(MouseEventArgs e)
        {
            // The menu appears only for a right click, with the option on and both the area's
            // Owner and View set. The view's Owner is cast directly to ChartWrapper, so any other
            // owner type throws InvalidCastException.
            if (e.Button == MouseButtons.Right && this.ShowContextMenu && this.Area.Owner != null && this.Area.View != null)
            {
                ChartWrapper wrapper = (ChartWrapper)this.Area.View.Owner;
                // A new palette menu is built for every right click and handed to
                // ContextMenuOpening before it is shown. Handlers can cancel it or replace or edit
                // args.ContextMenu, and a null menu shows nothing.
                ChartViewContextMenuOpeningEventArgs args = new ChartViewContextMenuOpeningEventArgs(this.CreatePaletteMenu());
                wrapper.OnContextMenuOpening(args);

                if (!args.Cancel && args.ContextMenu != null)
                {
                    // The drop-down is scaled by the wrapper's DPI factor before it opens.
                    // Control.MousePosition gives the cursor in screen coordinates, unlike
                    // e.Location.
                    args.ContextMenu.DropDown.Scale(((ChartWrapper)this.View.Owner).DpiScaleFactor);
                    args.ContextMenu.Show(Control.MousePosition);
                }
            }

            // The right-click menu does not stop hit-testing. Every series is checked, and each
            // one with an attached element under the cursor gets OnMouseDown, so overlapping
            // series can all receive the same press.
            for (int i = 0; i < this.Area.Series.Count; i++)
            {
                DataPointElement el = this.Area.Series[i].GetElement(e.Location);
                if (el != null && this.IsElementAttached(el))
                {
                    el.OnMouseDown(e);
                }
            }
            return base.OnMouseDown(e);
        }

        #region Palette
        /// <summary>
        /// Builds a menu with one Palette item holding 19 sub-items. Each caption comes from the
        /// current localization provider. The Tag holds the fixed palette name that item_Click
        /// passes to ChartPalette.FromKnownPalette, so translated captions never change which
        /// palette is chosen. An override can offer other items, and its result still goes through
        /// ContextMenuOpening.
        /// </summary>
        protected virtual RadContextMenu CreatePaletteMenu()
        {
            RadContextMenu contextMenu = new RadContextMenu();

            RadChartLocalizationProvider provider = LocalizationProvider<RadChartLocalizationProvider>.CurrentProvider;

            RadMenuItem paletteMenu = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.Palette));
            // The Palette parent item has no Tag and no Click handler; it serves as the container
            // for the palette items.
            contextMenu.Items.Add(paletteMenu);

            RadMenuItem paletteArctic = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteArctic));
            paletteArctic.Click += new System.EventHandler(this.item_Click);
            paletteArctic.Tag = "Arctic";
            paletteMenu.Items.Add(paletteArctic);

            RadMenuItem paletteAutumn = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteAutumn));
            paletteAutumn.Click += new System.EventHandler(this.item_Click);
            paletteAutumn.Tag = "Autumn";
            paletteMenu.Items.Add(paletteAutumn);

            RadMenuItem paletteCold = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteCold));
            paletteCold.Click += new System.EventHandler(this.item_Click);
            paletteCold.Tag = "Cold";
            paletteMenu.Items.Add(paletteCold);

            RadMenuItem paletteFlower = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteFlower));
            paletteFlower.Click += new System.EventHandler(this.item_Click);
            paletteFlower.Tag = "Flower";
            paletteMenu.Items.Add(paletteFlower);

            RadMenuItem paletteForest = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteForest));
            paletteForest.Click += new System.EventHandler(this.item_Click);
            paletteForest.Tag = "Forest";
            paletteMenu.Items.Add(paletteForest);

            RadMenuItem paletteGrayscale = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteGrayscale));
            paletteGrayscale.Click += new System.EventHandler(this.item_Click);
            paletteGrayscale.Tag = "Grayscale";
            paletteMenu.Items.Add(paletteGrayscale);

            RadMenuItem paletteGround = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteGround));
            paletteGround.Click += new System.EventHandler(this.item_Click);
            paletteGround.Tag = "Ground";
            paletteMenu.Items.Add(paletteGround);

            RadMenuItem paletteLilac = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteLilac));
            paletteLilac.Click += new System.EventHandler(this.item_Click);
            paletteLilac.Tag = "Lilac";
            paletteMenu.Items.Add(paletteLilac);

            RadMenuItem paletteMetro = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteMetro));
            paletteMetro.Click += new System.EventHandler(this.item_Click);
            paletteMetro.Tag = "Metro";
            paletteMenu.Items.Add(paletteMetro);

            RadMenuItem paletteNatural = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteNatural));
            paletteNatural.Click += new System.EventHandler(this.item_Click);
            paletteNatural.Tag = "Natural";
            paletteMenu.Items.Add(paletteNatural);

            RadMenuItem palettePastel = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PalettePastel));
            palettePastel.Click += new System.EventHandler(this.item_Click);
            palettePastel.Tag = "Pastel";
            paletteMenu.Items.Add(palettePastel);

            RadMenuItem paletteRainbow = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteRainbow));
            paletteRainbow.Click += new System.EventHandler(this.item_Click);
            paletteRainbow.Tag = "Rainbow";
            paletteMenu.Items.Add(paletteRainbow);

            RadMenuItem paletteSpring = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteSpring));
            paletteSpring.Click += new System.EventHandler(this.item_Click);
            paletteSpring.Tag = "Spring";
            paletteMenu.Items.Add(paletteSpring);

            RadMenuItem paletteSummer = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteSummer));
            paletteSummer.Click += new System.EventHandler(this.item_Click);
            paletteSummer.Tag = "Summer";
            paletteMenu.Items.Add(paletteSummer);

            RadMenuItem paletteWarm = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteWarm));
            paletteWarm.Click += new System.EventHandler(this.item_Click);
            paletteWarm.Tag = "Warm";
            paletteMenu.Items.Add(paletteWarm);

            RadMenuItem paletteWindows8 = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteWindows8));
            paletteWindows8.Click += new System.EventHandler(this.item_Click);
            paletteWindows8.Tag = "Windows8";
            paletteMenu.Items.Add(paletteWindows8);

            RadMenuItem paletteSun = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteSun));
            paletteSun.Click += new System.EventHandler(this.item_Click);
            paletteSun.Tag = "Sun";
            paletteMenu.Items.Add(paletteSun);

            RadMenuItem paletteFluent = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteFluent));
            paletteFluent.Click += new System.EventHandler(this.item_Click);
            paletteFluent.Tag = "Fluent";
            paletteMenu.Items.Add(paletteFluent);

            RadMenuItem paletteMaterial = new RadMenuItem(provider.GetLocalizedString(ChartLocalizationStrings.PaletteMaterial));
            paletteMaterial.Click += new System.EventHandler(this.item_Click);
            paletteMaterial.Tag = "Material";
            paletteMenu.Items.Add(paletteMaterial);

            return contextMenu;
        }

        private void item_Click(object sender, System.EventArgs e)
        {
            // Senders that are not a RadMenuItem, or that carry no Tag, are ignored. Otherwise the
            // Tag text names the known palette assigned to the view.
            RadMenuItem item = sender as RadMenuItem;
            if (item != null && item.Tag != null)
            {
                this.Area.View.Palette = ChartPalette.FromKnownPalette(item.Tag.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Processes an OnDraw message.
        /// </summary>
        protected internal override ActionResult OnDraw(System.EventArgs e)
        {
            ActionResult ar = Controller.Empty;
            
            // This way we will avoid multiple invalidations
            ar.ShouldInvalidate = false;
            return ar;
        }

        /// <summary>
        /// Processes an MouseMove message.
        /// </summary>
        protected internal override ActionResult OnMouseMove(MouseEventArgs e)
        {      
            // Example: the cursor moves from point A to point B of series 0. B differs from the
            // captured A, so A gets OnMouseLeave and the capture is cleared. B is then captured
            // with seriesIndex 0 and gets OnMouseEnter and OnMouseMove. Moving onto empty space
            // finds nothing in series 0, which matches seriesIndex, so B gets OnMouseLeave and
            // both fields reset.
            for (int i = 0; i < this.Area.Series.Count; i++)
            {
                DataPointElement el = this.Area.Series[i].GetElement(e.Location);
                if (el != null) // found element - ensure that it is the captured element                
                {
                    // A hit on an element of a detached series is skipped entirely, and any
                    // current capture is left untouched.
                    if (this.IsElementAttached(el))
                    {
                        // When several series have elements under the cursor, each found element
                        // takes the capture in turn, so the last such series in order holds it
                        // after the loop.
                        if (el != this.captureElement && this.captureElement != null)
                        {
                            // A captured element whose series has since been detached gets no
                            // leave message, but the reference is still dropped.
                            if (this.IsElementAttached(this.captureElement))
                            {
                                this.captureElement.OnMouseLeave(e);
                            }

                            this.captureElement = null;
                        }

                        // no current captured element
                        if (this.captureElement == null)
                        {
                            this.captureElement = el;
                            this.seriesIndex = i;
                            el.OnMouseEnter(e);
                        }

                        // The element under the cursor gets OnMouseMove on every move, after any
                        // OnMouseEnter raised just above.
                        el.OnMouseMove(e);
                    }
                }
                else // no element found at current position - remove captured element if any
                {
                    // A series with nothing under the cursor releases the capture only if it is
                    // the series that set it, so misses in other series do not end a capture held
                    // elsewhere.
                    if (this.seriesIndex == i && this.captureElement != null)
                    {
                        if (this.IsElementAttached(this.captureElement))
                        {
                            this.captureElement.OnMouseLeave(e);
                        }

                        this.captureElement = null;
                        this.seriesIndex = -1;
                    }
                }
            }
            return base.OnMouseMove(e);
        }

        /// <summary>
        /// 	Processes an OnMouseUp message.
        /// </summary>
        protected internal override ActionResult OnMouseUp(MouseEventArgs e)
        {
            // As in OnMouseDown, every series with an attached element under the cursor receives
            // the release, independent of which element was pressed or captured.
            for (int i = 0; i < this.Area.Series.Count; i++)
            {                
                DataPointElement el = this.Area.Series[i].GetElement(e.Location);
                if (el != null && this.IsElementAttached(el))
                {
                    el.OnMouseUp(e);
                }
            }
            return base.OnMouseUp(e);
        }

        /// <summary>
        /// 	Processes an OnKeyDown message.
        /// </summary>
        protected internal override ActionResult OnKeyDown(KeyEventArgs e)
        {
            // Key input only reaches the base controller; data point elements receive no key
            // messages here.
            return base.OnKeyDown(e);
        }

        /// <summary>
        /// Element under the cursor that has received OnMouseEnter and awaits OnMouseLeave, or null
        /// when there is none. Only OnMouseMove sets and clears it, always together with
        /// seriesIndex.
        /// </summary>
        DataPointElement captureElement = null;
    }
}
