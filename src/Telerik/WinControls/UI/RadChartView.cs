/*
 * A Windows Forms chart control that hosts one RadChartElement and forwards most of its
 * properties, events, zoom, pan, drill and refresh calls to that element or to its current View.
 * Printing goes through IPrintable: Print and PrintPreview link a RadPrintDocument to this
 * control, and PrintPage renders the chart with ExportToImage into an in-memory PNG and draws it
 * on the page. ExportToImage lays the view out into an off-screen bitmap, leaving room for the
 * title and legend. It then draws the area, legend and title, writes the result to a stream, and
 * lays the view out again for the screen. Members that read View depend on CreateChildItems having
 * created chartElement first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Telerik.Charting;
using Telerik.WinControls;
using Telerik.WinControls.Design;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// ComplexBindingProperties names DataSource and DataMember as the pair the designer uses for
    /// complex data binding. Both are forwarded to the View below.
    /// </summary>
    [Telerik.WinControls.Design.TelerikToolboxCategory("Data Controls"), ToolboxItem(true), LicenseProvider(typeof(global::Telerik.Licensing.TelerikLicenseProvider)), Designer("Telerik.WinControls.UI.Design.RadChartViewDesigner, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e"), ComplexBindingProperties("DataSource", "DataMember")]
    public class RadChartView : RadControl, IRangeSelectorControl, IPrintable
    {
        #region Fields

        /// <summary>
        /// Assigned once in CreateChildItems from the CreateChartElement factory. Nearly every
        /// property, event and method below dereferences it, directly or through View, so none of
        /// them work before the element tree has created its child items.
        /// </summary>
        private RadChartElement chartElement;

        #endregion Fields

        #region Constructor

        public RadChartView()
        {
            this.SetAutoSizeMode(AutoSizeMode.GrowAndShrink);

            // UserPaint together with AllPaintingInWmPaint and OptimizedDoubleBuffer means all
            // painting happens in WM_PAINT into an off-screen buffer, which avoids flicker.
            // SupportsTransparentBackColor allows a BackColor with alpha below 255.
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);

            ElementTree.FallbackToControlDefault = true;
        }

        #endregion Constructor

        #region Inherited methods

        protected override void OnLoad(Size desiredSize)
        {
            base.OnLoad(desiredSize);
            // Makes the chart element the item that holds input capture in the control's behavior,
            // so pointer interaction is directed to the chart once the control has loaded.
            this.Behavior.ItemCapture = this.ChartElement;
            // Turns on zoom, rotate and pan gestures for touch input. This runs after base.OnLoad,
            // so the element tree already exists.
            this.EnableGesture(GestureType.Zoom);
            this.EnableGesture(GestureType.Rotate);
            this.EnableGesture(GestureType.Pan);
        }

        protected override void CreateChildItems(RadElement parent)
        {
            // The base children are created first, and the chart element is then added under the
            // same parent.
            base.CreateChildItems(parent);

            // Goes through the virtual factory, so a derived control can supply its own
            // RadChartElement subclass without overriding CreateChildItems.
            this.chartElement = CreateChartElement();
            parent.Children.Add(this.chartElement);
        }

        /// <summary>
        /// The default factory used by CreateChildItems. Override it to return a customized chart
        /// element.
        /// </summary>
        protected virtual RadChartElement CreateChartElement()
        {
            return new RadChartElement();
        }

        #endregion Inherited methods

        #region Orverridden properties

        /// <summary>
        /// Gets or sets a value indicating whether the control is automatically resized.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Category("Layout")]
        public override bool AutoSize
        {
            get
            {
                // The getter and setter only pass through to the base. The override differs only
                // in its attributes, which hide AutoSize from the designer, the property browser
                // and IntelliSense.
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }

        /// <summary>
        /// Gets a value object being a default size of RadChartView.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                // The base size is 480 by 320, passed through GetDpiScaledSize so the default
                // follows the current DPI setting.
                return GetDpiScaledSize(new Size(480, 320));
            }
        }


        #endregion Orverridden properties

        #region Properties
        /// <summary>
        /// Gets the underlying chart view element presenting the chart itself.
        /// </summary>
        public RadChartElement ChartElement
        {
            get
            {
                return this.chartElement;
            }
        }

        /// <summary>
        /// Gets the chart view.
        /// </summary>
        public ChartView View
        {
            get
            {
                // The element's current view. Every property below that goes through View acts on
                // whichever view the element exposes at the time of the call.
                return this.chartElement.View;
            }
        }

        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ChartViewCollection Views
        {
            get
            {
                return this.chartElement.Views;
            }
        }

        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ChartArea Area
        {
            get
            {
                // A shortcut to the current View's area. OnThemeChanged, ExportToImage and Dispose
                // all reach the area through it.
                return this.View.Area;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ChartArea AreaDesign
        {
            get { return this.View.AreaDesign; }
            set
            {
                // The view is updated first. The legend's provider is then pointed at the same
                // area, so the legend lists the items of the area assigned at design time.
                this.View.AreaDesign = value;
                this.ChartElement.LegendElement.Provider = value;
            }
        }

        /// <summary>
        /// Get or sets if Area has pan-zoom resizer.
        /// </summary>
        [Category("Behavior"), Browsable(false), DefaultValue(false)]
        public bool ShowPanZoom
        {
            // Like the other Show flags below, the value is stored on the View; the control keeps
            // no copy of its own.
            get { return this.View.ShowPanZoom; }
            set { this.View.ShowPanZoom = value; }
        }

        /// <summary>
        /// Get or sets if Area is supposed to show smart labels.
        /// </summary>
        [Category("Behavior"), Browsable(false), DefaultValue(false)]
        public bool ShowSmartLabels
        {
            get { return this.View.ShowSmartLabels; }
            set { this.View.ShowSmartLabels = value; }
        }

        /// <summary>
        /// Gets or sets if still indicators are displayed when the pointer doesn't touch any series.
        /// </summary>
        [Category("Behavior"), Browsable(false), DefaultValue(false)]
        public bool ShowStillIndicators
        {
            get { return this.View.ShowStillIndicators; }
            set { this.View.ShowStillIndicators = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating the way custom drill navigation buttons should behave.
        /// </summary>
        [Category("Behavior"), Browsable(false), DefaultValue(DrillNavigationMode.Breadcrumb)]
        public DrillNavigationMode DrillNavigationMode
        {
            // Unlike the view-level flags, drill navigation settings live on the chart element
            // itself.
            get { return this.ChartElement.DrillNavigationMode; }
            set { this.ChartElement.DrillNavigationMode = value; }
        }

        /// <summary>
        /// Get or sets if Area has trackball.
        /// </summary>
        [Category("Behavior"), Browsable(true), DefaultValue(false)]
        public bool ShowTrackBall
        {
            get { return this.View.ShowTrackBall; }
            set { this.View.ShowTrackBall = value; }
        }

        /// <summary>
        /// Get or sets if Area is supposed to show tooltips.
        /// </summary>
        [Category("Behavior"), Browsable(true), DefaultValue(false)]
        public bool ShowToolTip
        {
            get { return this.View.ShowToolTip; }
            set { this.View.ShowToolTip = value; }
        }

        /// <summary>
        /// Gets or sets the selection mode for this chart view.
        /// </summary>
        [Category("Behavior"), DefaultValue(ChartSelectionMode.None), Browsable(true)]
        public ChartSelectionMode SelectionMode
        {
            get { return this.View.SelectionMode; }
            set { this.View.SelectionMode = value; }
        }

        /// <summary>
        /// Gets or sets the type of the area this view shows.
        /// </summary>
        [Category("Chart"), DefaultValue(ChartAreaType.Cartesian), Browsable(true)]
        public ChartAreaType AreaType
        {
            get { return this.View.AreaType; }
            set { this.View.AreaType = value; }
        }

        /// <summary>
        /// Returns the area of the specified type.
        /// </summary>
        /// <typeparam name="T">Type of ChartArea.</typeparam>
        /// <returns>An instance of ChartArea, if such exists, else null.</returns>
        public T GetArea<T>() where T : ChartArea
        {
            // Returns null when the view's area is not of type T, for example when asking for a
            // CartesianArea on a polar chart.
            return this.View.GetArea<T>();
        }

        /// <summary>
        /// Returns the type of the series at specified index.
        /// </summary>
        /// <typeparam name="T">The type of the series.</typeparam>
        /// <param name="index">The index of the series to return.</param>
        /// <returns>An instance of ChartSeries, if such exists at the specified location, else null.</returns>
        public T GetSeries<T>(int index) where T : ChartSeries
        {
            // The as-cast yields null when the series at that index is not a T. The index is not
            // checked here, so an out-of-range index is handled by the Series collection's
            // indexer.
            return this.View.Series[index] as T;
        }

        /// <summary>
        /// Gets the series collection.
        /// </summary>
        [Category("Chart"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Editor("Telerik.WinControls.UI.Design.ChartSeriesCollectionEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(UITypeEditor))]
        public ChartSeriesCollection Series
        {
            get
            {
                // The collection belongs to the View. Designer serialization writes its contents
                // (DesignerSerializationVisibility.Content) rather than replacing the collection
                // object.
                return this.View.Series;
            }
        }

        /// <summary>
        /// Gets the annotation collection.
        /// </summary>
        [Category("Chart"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ChartAnnotationCollection Annotations
        {
            get
            {
                return this.View.Annotations;
            }
        }

        /// <summary>
        /// Gets the axis collection.
        /// </summary>
        [Category("Chart"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Editor("Telerik.WinControls.UI.Design.ChartAxesCollectionEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(UITypeEditor))]
        public ChartAxisCollection Axes
        {
            get
            {
                return this.View.Axes;
            }
        }

        /// <summary>
        /// Gets the chart view controller collection.
        /// </summary>
        [Browsable(false)]
        public ChartViewControllerCollection Controllers
        {
            // Controllers such as pan-zoom or trackball handlers registered on the current view.
            get { return this.View.Controllers; }
        }

        [Category("Data"), AttributeProvider(typeof(IListSource)), Browsable(true), RefreshProperties(RefreshProperties.Repaint), DefaultValue(null), Description("Gets or sets the data source that the ChartSeries is displaying data for.")]
        public object DataSource
        {
            get
            {
                // Stored on the View. Together with UseDataSource it decides which data source a
                // series without its own DataSource receives.
                return this.View.DataSource;
            }
            set
            {
                this.View.DataSource = value;
            }
        }

        [Category("Data"), Browsable(false), Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing"), DefaultValue(""), Description("Gets or sets the name of the list or table in the data source for which the ChartSeries is displaying data. ")]
        public string DataMember
        {
            get
            {
                return this.View.DataMember;
            }
            set
            {
                this.View.DataMember = value;
            }
        }

        [DefaultValue(true), Browsable(false), Category("Behavior"), Description("Gets or sets a value indicating whether ToolTips are shown for the RadItem objects contained in the RadControl.")]
        public override bool ShowItemToolTips
        {
            get
            {
                // Stored on the control's Behavior, not on the chart element or the View.
                return this.Behavior.ShowItemToolTips;
            }
            set
            {
                this.Behavior.ShowItemToolTips = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether legend is shown.
        /// </summary>
        [Category("Behavior"), DefaultValue(false), Description("Gets or sets a value indicating whether legend is shown.")]
        public bool ShowLegend
        {
            get
            {
                // Read and written on the chart element. ExportToImage checks it to decide whether
                // to reserve space for the legend and paint it.
                return this.chartElement.ShowLegend;
            }
            set
            {
                this.chartElement.ShowLegend = value;
            }
        }

        /// <summary>
        /// Gets or sets legend title.
        /// </summary>
        [Category("Behavior"), DefaultValue(""), Description("Gets or sets the legend title.")]
        public string LegendTitle
        {
            get
            {
                // The title text belongs to the legend element, so it is independent of the chart
                // Title below.
                return this.chartElement.LegendElement.LegendTitle;
            }
            set
            {
                this.chartElement.LegendElement.LegendTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether chart title is shown.
        /// </summary>
        [Category("Behavior"), DefaultValue(false), Description("Gets or sets a value indicating whether chart title is shown.")]
        public bool ShowTitle
        {
            get
            {
                return this.chartElement.ShowTitle;
            }
            set
            {
                this.chartElement.ShowTitle = value;
            }
        }

        /// <summary>
        /// Gets or sets chart title.
        /// </summary>
        [Category("Behavior"), DefaultValue(""), Description("Gets or sets the chart title.")]
        public string Title
        {
            get
            {
                // The text of the title element. ExportToImage measures and draws exactly this
                // string.
                return this.chartElement.TitleElement.Text;
            }
            set
            {
                this.chartElement.TitleElement.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether chart grid should be shown.
        /// </summary>
        [Category("Behavior"), DefaultValue(true), Description("Gets or sets a value indicating whether chart grid should be shown.")]
        public bool ShowGrid
        {
            get
            {
                // A Cartesian area is checked first, then a polar one. Other area types, such as
                // pie, make the getter return false.
                CartesianArea cartesianArea = this.GetArea<CartesianArea>();
                if (cartesianArea != null)
                {
                    return cartesianArea.ShowGrid;
                }
                PolarArea polarArea = this.GetArea<PolarArea>();
                if (polarArea != null)
                {
                    return polarArea.ShowGrid;
                }
                return false;
            }
            set
            {
                // Applies the value to each of the two area types that is present. If neither is
                // present, the value is dropped and the getter keeps returning false.
                CartesianArea cartesianArea = this.GetArea<CartesianArea>();
                if (cartesianArea != null)
                {
                    cartesianArea.ShowGrid = value;
                }
                PolarArea polarArea = this.GetArea<PolarArea>();
                if (polarArea != null)
                {
                    polarArea.ShowGrid = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether DrillNavigation is displayed.
        /// </summary>
        [Category("Behavior"), DefaultValue(false), Description("Gets or sets a value indicating whether DrillNavigation is displayed.")]
        public bool ShowDrillNavigation
        {
            get
            {
                // Stored on the chart element, like DrillNavigationMode.
                return chartElement.ShowDrillNavigation;
            }
            set
            {
                chartElement.ShowDrillNavigation = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the DataSource of this view is used
        /// for series whose own DataSource is null.
        /// </summary>
        [DefaultValue(true), Browsable(true), Description("Automatically setup DataSource of ChartSeries on attaching using this DataSource only when DataSource property of ChartSeries is null.")]
        public bool UseDataSource
        {
            get
            {
                // When true, a series attached with a null DataSource takes this view's
                // DataSource.
                return this.View.UseDataSource;
            }
            set
            {
                this.View.UseDataSource = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override string Text
        {
            get
            {
                // Passes through to the base. The attributes hide Text because the chart shows its
                // caption through Title.
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        #endregion Properties

        #region Events

        /// <summary>
        /// Occurs when drill is performed.
        /// </summary>
        public event DrillEventHandler Drill
        {
            add
            {
                // Handlers are stored on the chart element's event, not on the control, so the
                // element raises them directly. The add and remove accessors below follow the same
                // pattern.
                this.ChartElement.Drill += value;
            }

            remove
            {
                this.chartElement.Drill -= value;
            }
        }

        /// <summary>
        /// Occures when context menu is about to be shown.
        /// </summary>
        public event ChartViewContextMenuOpeningEventHandler ContextMenuOpening
        {
            add
            {
                this.ChartElement.ContextMenuOpening += value;
            }
            remove
            {
                this.ChartElement.ContextMenuOpening -= value;
            }
        }

        /// <summary>
        /// Occurs when a renderer is about to be created.
        /// </summary>
        public event ChartViewCreateRendererEventHandler CreateRenderer
        {
            add
            {
                this.ChartElement.CreateRenderer += value;
            }
            remove
            {
                this.chartElement.CreateRenderer -= value;
            }
        }

        /// <summary>
        /// Occurs before the selected point is changed.
        /// </summary>
        public event ChartViewSelectedChangingEventHandler SelectedPointChanging
        {
            // Selection events are raised by the element's Wrapper, not by the element itself, so
            // subscriptions go there.
            add { this.ChartElement.Wrapper.SelectedPointChanging += value; }
            remove { this.ChartElement.Wrapper.SelectedPointChanging -= value; }
        }

        /// <summary>
        /// Occurs when the selected point has changed.
        /// </summary>
        public event ChartViewSelectedChangedEventHandler SelectedPointChanged
        {
            add { this.ChartElement.Wrapper.SelectedPointChanged += value; }
            remove { this.ChartElement.Wrapper.SelectedPointChanged -= value; }
        }

        /// <summary>
        /// Subscribes to manipulation of a label before the DataPointElement creates it.
        /// </summary>
        public event ChartViewLabelFormattingEventHandler LabelFormatting
        {
            // Handlers run when a point label is created, so they can change the label before the
            // DataPointElement builds it.
            add { this.ChartElement.LabelFormatting += value; }
            remove { this.ChartElement.LabelFormatting -= value; }
        }

        /// <summary>
        /// Happens when DataPointElemt as user control is created.
        /// </summary>
        public event ChartViewCreatePointEventHandler CreatePoint
        {
            add { this.ChartElement.CreatePoint += value; }
            remove { this.ChartElement.CreatePoint -= value; }
        }

        /// <summary>
        /// Happens when DataPointElemt as RadElement is created.
        /// </summary>
        public event ChartViewCreatePointElementEventHandler CreatePointElement
        {
            add { this.ChartElement.CreatePointElement += value; }
            remove { this.ChartElement.CreatePointElement -= value; }
        }

        #endregion Events

        #region Methods

        #region Protected

        protected override void OnThemeChanged()
        {
            // Base theme handling runs first. The area model is then invalidated with ResetAxes,
            // so the axis reset happens against values of the newly applied theme.
            base.OnThemeChanged();
            this.Area.AreaModel.InvalidateCore(Charting.ChartAreaInvalidateFlags.ResetAxes);
        }

        #endregion Protected

        #region Public

        public void Zoom(double horizontalScaleFactor, double verticalScaleFactor)
        {
            // Both factors go to the current View unchanged. Horizontal and vertical zoom are
            // applied independently.
            this.View.Zoom(horizontalScaleFactor, verticalScaleFactor);
        }

        public void Pan(double x, double y)
        {
            // The offsets go to the current View unchanged.
            this.View.Pan(x, y);
        }

        public override void Refresh()
        {
            base.Refresh();
            // After the control itself has refreshed, the view's layout is recomputed against the
            // element's current bounds.
            this.chartElement.View.Layout();
        }

        /// <summary>
        /// Defer refreshing until the returned object is disposed.
        /// </summary>
        /// <returns>The object to dispose in order to resume refreshing.</returns>
        public IDisposable DeferRefresh()
        {
            // Meant for a using block. Refreshing resumes when the returned object is disposed, so
            // several changes cause one layout pass instead of many.
            return this.chartElement.View.DeferRefresh();
        }

        /// <summary>
        /// Suspends the refreshing of the ChartView.
        /// </summary>
        public void SuspendRefresh()
        {
            // Each call here should be paired with ResumeRefresh. Both act on the current View, so
            // the view should not be switched between the two calls.
            this.chartElement.View.SuspendRefresh();
        }

        /// <summary>
        /// Resumes the refreshing of the ChartView.
        /// </summary>
        public void ResumeRefresh()
        {
            this.chartElement.View.ResumeRefresh();
        }

        public virtual bool DrillDown(DataPoint point)
        {
            // The element's boolean result is returned unchanged. DrillUp and DrillToTop below
            // forward the same way.
            return this.chartElement.DrillDown(point);
        }

        public virtual bool DrillUp()
        {
            return this.chartElement.DrillUp();
        }

        public virtual bool DrillToTop()
        {
            return this.chartElement.DrillToTop();
        }

        public Telerik.WinControls.RadElement GetViewElement()
        {
            // Each call creates a new RangeSelectorViewElement wrapping the same chart element.
            // This is the view a range selector shows for this chart.
            return new RangeSelectorViewElement(this.chartElement);
        }

        public int BeginPrint(RadPrintDocument sender, PrintEventArgs args)
        {
            // No preparation is needed. The value 1 matches PrintPage, which returns false after
            // the first page, so the chart prints on one page.
            return 1;
        }

        public bool EndPrint(RadPrintDocument sender, PrintEventArgs args)
        {
            // Nothing is allocated in BeginPrint, so there is nothing to release here.
            return true;
        }

        public bool PrintPage(int pageNumber, RadPrintDocument sender, PrintPageEventArgs args)
        {
            // The printable box starts at the left margin and below the header plus the top
            // margin.
            Margins margins = sender.DefaultPageSettings.Margins;
            double x = margins.Left;
            double y = sender.HeaderHeight + margins.Top;
            double heightPrintingContent = sender.DefaultPageSettings.Bounds.Height;
            // The height is the page height minus the header, footer, top and bottom margins.
            // Example: a page height of 850 with a header of 50, a footer of 30 and top and bottom
            // margins of 100 leaves 850 - 280 = 570.
            heightPrintingContent -= (sender.HeaderHeight + sender.FooterHeight + margins.Top + margins.Bottom);
            double widthPrintingContent = sender.DefaultPageSettings.Bounds.Width;
            // The width is the page width minus the left and right margins, for example 1100 - 200
            // = 900. Both values are truncated to int when passed as the image size.
            widthPrintingContent -= (margins.Left + margins.Right);

            using (MemoryStream imageStream = new MemoryStream())
            {
                // The chart is rendered at the printable size into a PNG in memory. ExportToImage
                // also scales the size by the element's DPI factor.
                this.ExportToImage(imageStream, new Size((int)widthPrintingContent, (int)heightPrintingContent), ImageFormat.Png);
                // The image from Image.FromStream needs its stream open while it is used, which is
                // why drawing happens inside the using block.
                Image chartImage = Image.FromStream(imageStream);

                args.Graphics.DrawImage(chartImage, new Point((int)x, (int)y));
            }
            // Returning false tells the print document that no further page follows.
            return false;
        }

        /// <summary>
        /// Returns settings dialog used by print engine.
        /// </summary>
        /// <returns>Return PrintSettingsDialog for usage with RadPrintDocument</returns>
        public Form GetSettingsDialog(RadPrintDocument document)
        {
            // The dialog takes the control's theme.
            PrintSettingsDialog settingsDialog = new PrintSettingsDialog(document);

            settingsDialog.ThemeName = this.ThemeName;
            // The first page of the dialog's page view is removed, so that page is not offered
            // when printing a chart.
            settingsDialog.PageView.Pages.RemoveAt(0);

            return settingsDialog;
        }

        private RectangleF GetTitleDrawRectangle(RectangleF drawArea, SizeF textRect, ContentAlignment textAlignment)
        {
            // Places a box of the text's size inside drawArea. Left alignment uses X, center uses
            // X + (Width - textWidth) / 2 and right uses Right - textWidth, with the same rule
            // applied vertically. Example: X 0, Width 480 and a text width of 100 with TopCenter
            // gives X 190. Text wider than the area gives a negative offset, so the box extends
            // past the left edge.
            switch (textAlignment)
            {
                case ContentAlignment.TopLeft:
                    return new RectangleF(drawArea.Location, textRect);
                case ContentAlignment.TopCenter:
                    return new RectangleF(new PointF(drawArea.X + (drawArea.Width - textRect.Width) / 2, drawArea.Y), textRect);
                case ContentAlignment.TopRight:
                    return new RectangleF(new PointF(drawArea.Right - textRect.Width, drawArea.Y), textRect);
                case ContentAlignment.MiddleLeft:
                    return new RectangleF(new PointF(drawArea.X, drawArea.Y + (drawArea.Height - textRect.Height) / 2), textRect);
                case ContentAlignment.MiddleCenter:
                    return new RectangleF(new PointF(drawArea.X + (drawArea.Width - textRect.Width) / 2, drawArea.Y + (drawArea.Height - textRect.Height) / 2), textRect);
                case ContentAlignment.MiddleRight:
                    return new RectangleF(new PointF(drawArea.Right - textRect.Width, drawArea.Y + (drawArea.Height - textRect.Height) / 2), textRect);
                case ContentAlignment.BottomLeft:
                    return new RectangleF(new PointF(drawArea.X, drawArea.Bottom - textRect.Height), textRect);
                case ContentAlignment.BottomCenter:
                    return new RectangleF(new PointF(drawArea.X + (drawArea.Width - textRect.Width) / 2, drawArea.Bottom - textRect.Height), textRect);
                case ContentAlignment.BottomRight:
                    return new RectangleF(new PointF(drawArea.Right - textRect.Width, drawArea.Bottom - textRect.Height), textRect);
            }
            // Any alignment not listed falls back to the top-left corner, like TopLeft.
            return new RectangleF(drawArea.Location, textRect);
        }

        public virtual void Print()
        {
            // Prints without a printer dialog, to a new landscape document.
            this.Print(false);
        }

        public virtual void Print(bool showPrinterSettings)
        {
            // Each call creates a new document in landscape orientation. Other page settings keep
            // the document's own defaults.
            RadPrintDocument doc = new RadPrintDocument();
            doc.Landscape = true;
            this.Print(showPrinterSettings, doc);
        }

        /// <summary>
        /// Prints the chart using the specified RadPrintDocument
        /// </summary>
        /// <param name="document">The document.</param>
        public virtual void Print(bool showPrinterSettings, RadPrintDocument document)
        {
            // A null document is ignored silently, with no exception and no output.
            if (document == null)
            {
                return;
            }

            // Links the document to this control, so the document can call BeginPrint, PrintPage
            // and EndPrint on it.
            document.AssociatedObject = this;

            if (showPrinterSettings)
            {
                // A standard Windows Forms PrintDialog with file output, page ranges and selection
                // enabled. UseEXDialog selects the newer dialog style.
                PrintDialog dlg = new PrintDialog();
                dlg.Document = document;
                dlg.AllowPrintToFile = true;
                dlg.AllowCurrentPage = true;
                dlg.AllowSelection = true;
                dlg.AllowSomePages = true;
                dlg.UseEXDialog = true;

                // Printing happens only when the user confirms. Cancelling returns without
                // printing.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    document.Print();
                }
            }
            else
            {
                document.Print();
            }
        }

        public virtual void PrintPreview()
        {
            // Like Print(), this builds a new landscape document for each preview.
            global::Telerik.WinControls.UI.RadPrintDocument doc = new RadPrintDocument();
            doc.Landscape = true;
            this.PrintPreview(doc);
        }

        /// <summary>
        /// Displays a print preview window using the specified RadPrintDocument
        /// </summary>
        /// <param name="document">The document.</param>
        public virtual void PrintPreview(RadPrintDocument document)
        {
            if (document == null)
            {
                return;
            }
            document.AssociatedObject = this;
            // The preview dialog takes the control's theme and is shown modally. It drives
            // printing through the same AssociatedObject link.
            RadPrintPreviewDialog dialog = new RadPrintPreviewDialog(document);
            dialog.ThemeName = this.ThemeName;
            dialog.ShowDialog();
        }

        /// <summary>
        /// Exports the chart as a PNG image to the specified file.
        /// </summary>
        public void ExportToImage(string filePath, Size size)
        {
            // FileMode.Create overwrites an existing file. The using block closes the file even if
            // the export throws.
            using (FileStream fs = new FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                this.ExportToImage(fs, size, ImageFormat.Png);
            }
        }

        /// <summary>
        /// Exports the chart as an image in the specified format to the specified file.
        /// </summary>
        public void ExportToImage(string filePath, Size size, ImageFormat imageFormat)
        {
            using (FileStream fs = new FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                this.ExportToImage(fs, size, imageFormat);
            }
        }

        /// <summary>
        /// Exports the chart as a PNG image to the specified stream.
        /// </summary>
        public void ExportToImage(Stream stream, Size size)
        {
            // PNG is the format used when none is given.
            this.ExportToImage(stream, size, ImageFormat.Png);
        }

        /// <summary>
        /// Exports the chart as an image in the specified format to the specified stream.
        /// </summary>
        public void ExportToImage(Stream stream, Size size, ImageFormat imageFormat)
        {
            // A control that has never been shown has no loaded element tree. Loading it first
            // gives the title, legend and area the sizes the layout below reads.
            if (!this.IsLoaded)
            {
                LoadElementTree();
            }
            // The requested size is scaled by the chart element's DPI factor. The bitmap and every
            // rectangle below are in these scaled pixels.
            size = TelerikDpiHelper.ScaleSize(size, this.ChartElement.DpiScaleFactor);
            Bitmap image = new Bitmap(size.Width, size.Height);
            Graphics graphics = Graphics.FromImage(image);
            // Cleared to white, so any area the chart does not cover is white rather than
            // transparent.
            graphics.Clear(Color.White);

            // The title is measured with the control's on-screen Width as the wrap width, not the
            // export width.
            SizeF textRect = graphics.MeasureString(Title, ChartElement.TitleElement.Font, Width);
            if (ChartElement.TitleElement.TextOrientation == Orientation.Vertical)
            {
                // Vertical text occupies a transposed box, so the measured width and height are
                // swapped.
                float temp = textRect.Height;
                textRect.Height = textRect.Width;
                textRect.Width = temp;
            }
            // title starts at the origin with the measured size. photo starts as the whole bitmap
            // and is reused below as the legend rectangle. viewRect, the space left for the chart
            // area, also starts as the whole bitmap.
            RadRect title = new RadRect(0, 0, textRect.Width, textRect.Height);
            RadRect photo = new RadRect(0, 0, size.Width, size.Height);
            RadRect viewRect = photo;

            // The title element's PositionOffset shifts the title box.
            title.X += this.chartElement.TitleElement.PositionOffset.Width;
            title.Y += this.chartElement.TitleElement.PositionOffset.Height;

            var titlePosition = chartElement.TitlePosition;
            // A top or bottom title spans the full export width, and a left or right title spans
            // the full export height. This fixes the extent that the title alignment is applied
            // within.
            switch (titlePosition)
            {
                case TitlePosition.Top:
                case TitlePosition.Bottom:
                    title.Width = size.Width;
                    break;
                case TitlePosition.Right:
                case TitlePosition.Left:
                    title.Height = size.Height;
                    break;
            }

            // The view's margins are taken off the view rectangle. Example: an 800x600 export with
            // margins of 10 gives viewRect (10, 10, 780, 580).
            viewRect.X += this.View.Margin.Left;
            viewRect.Y += this.View.Margin.Top;
            viewRect.Width -= this.View.Margin.Horizontal;
            viewRect.Height -= this.View.Margin.Vertical;

            if (this.ShowTitle)
            {
                var chartTitlePosition = this.ChartElement.TitlePosition;
                switch (chartTitlePosition)
                {
                    case TitlePosition.Top:
                        // A top title pushes both the legend rectangle and the view down by the
                        // title height. Continuing the example with a title height of 30, viewRect
                        // becomes Y 40 and height 550.
                        photo.Y += title.Height;
                        viewRect.Y += title.Height;
                        photo.Height -= title.Height;
                        viewRect.Height -= title.Height;
                        break;

                    case TitlePosition.Right:
                        // The right title's X comes from the title element's on-screen width, not
                        // the measured text. Only the widths shrink here, because nothing to the
                        // left moves.
                        title.X = size.Width - this.ChartElement.TitleElement.Size.Width;
                        title.Height = size.Height;
                        photo.Width -= title.Width;
                        viewRect.Width -= title.Width;
                        break;

                    case TitlePosition.Bottom:
                        // The bottom title's Y likewise comes from the element's on-screen height.
                        // Only the heights shrink.
                        title.Y = size.Height - this.ChartElement.TitleElement.Size.Height;
                        title.Width = size.Width;
                        photo.Height -= title.Height;
                        viewRect.Height -= title.Height;
                        break;

                    case TitlePosition.Left:
                        title.Height = size.Height;
                        // A left title shifts the legend rectangle and the view right by its
                        // width.
                        photo.X += title.Width;
                        viewRect.X += title.Width;
                        photo.Width -= title.Width;
                        viewRect.Width -= title.Width;
                        break;
                }
            }

            if (ShowLegend)
            {
                LegendPosition legendPosition = this.ChartElement.LegendPosition;
                switch (legendPosition)
                {
                    case LegendPosition.Right:
                        // A right legend sits just left of a right-side title, otherwise flush
                        // with the right edge. Its width is the legend element's on-screen width,
                        // and that width is taken from the view.
                        if (this.ChartElement.TitlePosition == TitlePosition.Right)
                        {
                            photo.X = title.X - this.ChartElement.LegendElement.Size.Width;
                        }
                        else
                        {
                            photo.X = size.Width - this.ChartElement.LegendElement.Size.Width;
                        }
                        photo.Width = this.ChartElement.LegendElement.Size.Width;
                        viewRect.Width -= photo.Width;
                        break;
                    case LegendPosition.Bottom:
                        // A bottom legend mirrors the right case vertically: it sits above a
                        // bottom title or at the bottom edge.
                        if (this.ChartElement.TitlePosition == TitlePosition.Bottom)
                        {
                            photo.Y = title.Y - this.ChartElement.LegendElement.Size.Height;
                        }
                        else
                        {
                            photo.Y = size.Height - this.ChartElement.LegendElement.Size.Height;
                        }
                        photo.Height = this.ChartElement.LegendElement.Size.Height;
                        viewRect.Height -= photo.Height;
                        break;
                    case LegendPosition.Left:
                        // photo.X is not reset here, so after a left title the legend starts right
                        // of the title. The view is pushed right by the legend width.
                        photo.Width = this.ChartElement.LegendElement.Size.Width;
                        viewRect.X += photo.Width;
                        viewRect.Width -= photo.Width;
                        break;
                    case LegendPosition.Top:
                        // photo.Y keeps any top-title offset, so the legend sits under the title
                        // and the view moves below the legend.
                        photo.Height = this.ChartElement.LegendElement.Size.Height;
                        viewRect.Y = viewRect.Y + photo.Height;
                        viewRect.Height -= photo.Height;
                        break;
                    case LegendPosition.Float:
                        photo.Width = this.ChartElement.LegendElement.Size.Width;
                        photo.Height = this.ChartElement.LegendElement.Size.Height;
                        // A floating legend keeps its on-screen offset, scaled by the
                        // export-to-control size ratio. Example: a 480-wide control exported at
                        // 960 turns an X offset of 20 into 40. The view is not reduced, so the
                        // legend overlaps the chart.
                        double changeX = ((double)size.Width) / this.Size.Width;
                        double changeY = ((double)size.Height) / this.Size.Height;
                        photo.X = this.ChartElement.LegendOffset.X * changeX + (this.ChartElement.TitlePosition == TitlePosition.Left ? title.Right : 0);
                        photo.Y = this.ChartElement.LegendOffset.Y * changeY + (this.ChartElement.TitlePosition == TitlePosition.Top ? title.Bottom : 0);
                        break;
                }
            }

            // Lays the view out into the export rectangle. This replaces its on-screen layout
            // until Layout() is called at the end.
            this.View.Layout(viewRect);

            // The area's renderer paints the axes and series into the bitmap.
            this.Area.Renderer.Draw(graphics);

            if (this.ShowLegend)
            {
                // Translates so the legend's ControlBoundingRectangle origin lands on photo's
                // origin plus half the spare space, centering it. Example: photo X 700 and width
                // 100 with a legend at X 650 and width 80 gives legendX = 700 - 650 + 10 = 60, so
                // the legend is drawn from 710 to 790.
                float legendX = (float)photo.X - (float)this.ChartElement.LegendElement.ControlBoundingRectangle.X +
                                ((float)photo.Width - (float)this.ChartElement.LegendElement.ControlBoundingRectangle.Width) / 2;
                float legendY = (float)photo.Y - (float)this.ChartElement.LegendElement.ControlBoundingRectangle.Y +
                                ((float)photo.Height - (float)this.ChartElement.LegendElement.ControlBoundingRectangle.Height) / 2;
                graphics.TranslateTransform(legendX, legendY);
                this.ChartElement.LegendElement.Paint(new RadGdiGraphics(graphics), this.ChartElement.LegendElement.ControlBoundingRectangle, 0, new SizeF(1, 1), true);
                // Resetting the transform keeps the legend offset from shifting the title drawn
                // next.
                graphics.ResetTransform();
            }

            RadGdiGraphics radGdiGraphics = new RadGdiGraphics(graphics);
            if (ShowTitle)
            {
                // The title is drawn last, on top of the chart. It is placed with its alignment
                // inside the title rectangle and uses the title element's font, color, string
                // format, orientation and flip setting.
                radGdiGraphics.DrawString(Title, this.GetTitleDrawRectangle(ChartRenderer.ToRectangleF(title), textRect, this.ChartElement.TitleElement.TextAlignment), this.ChartElement.TitleElement.Font, this.ChartElement.TitleElement.ForeColor, this.ChartElement.TitleElement.TextParams.CreateStringFormat(), this.ChartElement.TitleElement.TextOrientation, this.ChartElement.TitleElement.FlipText);
            }

            if (imageFormat == System.Drawing.Imaging.ImageFormat.Emf ||
                imageFormat == System.Drawing.Imaging.ImageFormat.Wmf)
            {
                // For EMF and WMF, a metafile is created on the stream using the bitmap graphics'
                // device context as reference. The finished bitmap is then drawn into it, so the
                // metafile holds a raster image.
                Metafile img = new Metafile(stream, graphics.GetHdc());
                using (Graphics gr = Graphics.FromImage(img))
                {
                    gr.DrawImage(image, Point.Empty);
                }
                img.Dispose();

                // The device context taken by GetHdc is released only after the metafile is
                // finished. Until then the bitmap's Graphics cannot be used for drawing.
                graphics.ReleaseHdc();
            }
            else
            {
                // Any other format is encoded by Bitmap.Save with that format's encoder.
                image.Save(stream, imageFormat);
            }
            graphics.Dispose();
            image.Dispose();
            // Lays the view out again against the control's own bounds, undoing the export layout
            // applied earlier.
            this.View.Layout();
        }

        #endregion Public

        protected override void SetBackColorThemeOverrides()
        {
            // The control's BackColor is set as a theme value override on the chart element, so it
            // takes precedence over the theme's back color.
            ChartElement.SetThemeValueOverride(VisualElement.BackColorProperty, BackColor, "");
        }

        protected override void ResetBackColorThemeOverrides()
        {
            // Removes that override, so the theme's back color applies again.
            this.ChartElement.ResetThemeValueOverride(VisualElement.BackColorProperty);
        }

        protected override void SetForeColorThemeOverrides()
        {
            // The same override mechanism is used for ForeColor.
            ChartElement.SetThemeValueOverride(VisualElement.ForeColorProperty, ForeColor, "");
        }

        protected override void ResetForeColorThemeOverrides()
        {
            this.ChartElement.ResetThemeValueOverride(VisualElement.ForeColorProperty);
        }

        protected override void Dispose(bool disposing)
        {
            // The base control is disposed first. The view's area is disposed only on an explicit
            // Dispose, not from a finalizer.
            base.Dispose(disposing);
            if (disposing)
            {
                this.View.Area.Dispose();
            }
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Each view margin is scaled by the matching factor and rounded with Math.Round, which
            // rounds halves to even. Example: a left margin of 5 at factor 1.5 gives 7.5, which
            // rounds to 8, and 5 at 1.25 gives 6.25, which rounds to 6.
            this.View.Margin = new Padding(
                (int)Math.Round(this.View.Margin.Left * factor.Width),
                (int)Math.Round(this.View.Margin.Top * factor.Height),
                (int)Math.Round(this.View.Margin.Right * factor.Width),
                (int)Math.Round(this.View.Margin.Bottom * factor.Height));
            // The control's own bounds are scaled by the base after the margins.
            base.ScaleControl(factor, specified);
        }

        #endregion Methods
    }
}
