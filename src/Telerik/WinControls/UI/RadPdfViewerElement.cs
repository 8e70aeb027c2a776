/*
 * Displays a PDF document as a virtualized vertical stack of page elements and handles everything
 * the viewer does around it. It loads documents on a background worker, handles mouse, keyboard
 * and touch input through a MouseHandlersController, and scales, fits and rotates pages. It also
 * searches and selects text, exports pages to bitmaps, prints through IPrintable, and keeps a
 * least-recently-used cache of rendered page images. LoadDocument starts the worker, and the
 * completion handler sets the document, fills Items and wires document events before raising
 * DocumentLoaded; UnloadDocument undoes these steps in reverse. The scroller's scroll mode is
 * shared state: Discrete means FitFullPage is on, and scroll-bar units then step by page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Analytics;
using Telerik.WinControls.Paint;
using Telerik.WinControls.PdfViewer;
using Telerik.WinControls.PdfViewer.MouseHandlers;
using Telerik.WinControls.PdfViewer.MouseHandlers.Args;
using Telerik.Windows.Documents.Fixed.Exceptions;
using Telerik.Windows.Documents.Fixed.FormatProviders;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Annotations.EventArgs;
using Telerik.Windows.Documents.Fixed.Model.DigitalSignatures;
using Telerik.Windows.Documents.Fixed.Model.InteractiveForms;
using Telerik.Windows.Documents.Fixed.Model.Navigation;
using Telerik.Windows.Documents.Fixed.Search;
using Telerik.Windows.Documents.Fixed.Text;
namespace Telerik.WinControls.UI
{
	/// <summary>
	/// Serves as the scroll panel that hosts the pages, the presenter the document and mouse
	/// handlers talk to, and the object a RadPrintDocument prints from.
	/// </summary>
	public class RadPdfViewerElement : VirtualizedScrollPanel<RadFixedPage, RadFixedPageElement>, IFixedDocumentPresenter, IPrintable
	{
		/// <summary>
		/// Extra pixels added below a page's top edge when GoToDestination computes its vertical
		/// scroll target.
		/// </summary>
		private const int DefaulOffset = 12;

		private RadFixedDocument document;

		private RadWaitingBarElement waitingBar;

		/// <summary>
		/// The renderer's cache is cleared on load completion, on unload and on dispose.
		/// </summary>
		internal PdfElementsRenderer elementsRenderer;

		/// <summary>
		/// Read only when a load starts: the worker casts it to the format provider's ReadingMode
		/// of the same name, so changing it affects the next load only.
		/// </summary>
		private ReadingMode readingMode = ReadingMode.OnDemand;

		/// <summary>
		/// Kept within 0.01 to 62 by the ScaleFactor setter.
		/// </summary>
		private float scaleFactor = 1f;

		private MouseHandlersController mouseController;

		/// <summary>
		/// Recreated for every load; LoadDocument waits for a busy worker to finish before
		/// disposing it and starting a new one.
		/// </summary>
		private BackgroundWorker documentLoader;

		/// <summary>
		/// Anchor of a middle-button pan; each pan timer tick scrolls by the cursor's distance from
		/// this point.
		/// </summary>
		private Point middleDownPoint;

		private System.Windows.Forms.Timer panTimer;

		private Color annotationsColor = Color.FromArgb(128, Color.DarkGray);

		private Color selectionColor = Color.FromArgb(128, Color.FromArgb(0, 115, 255));

		private FixedDocumentViewerMode viewerMode = FixedDocumentViewerMode.Pan;

		private RadContextMenu contextMenu;

		/// <summary>
		/// Stream the current document was read from; UnloadDocument closes and disposes it, so
		/// callers hand over ownership when they pass one to LoadDocument.
		/// </summary>
		internal Stream stream;

		/// <summary>
		/// Drives IsVertivcal, the fit calculations and the coordinate mapping in
		/// GetLocationFromViewPoint.
		/// </summary>
		internal RotationAngle rotateAngle;

		private bool printScalePageToPaperSize;

		private PrintOrientation printOrientation;

		/// <summary>
		/// When set, the width fit is applied again on every bounds change and rotation.
		/// </summary>
		private bool fitToWidth;

		private ScrollState horizontalScrollState;

		/// <summary>
		/// Set only by the path overload of LoadDocument; it stays empty for documents loaded from
		/// a stream.
		/// </summary>
		internal string fileName = string.Empty;

		private SignatureValidationProperties signatureValidationProperties;

		private bool allowSignatureDialog = true;

		private bool allowSignSignatureDialog = true;

		/// <summary>
		/// Values below 1 are treated as 1 by GetCacheCapacity.
		/// </summary>
		private int cacheCapacity = 16;

		private EditingFields editingFields;

		/// <summary>
		/// Search cursor for Find(text, pageNumber); InitFind resets it only when the text or the
		/// page changes, so repeated calls walk through successive hits.
		/// </summary>
		private TextPosition startPosition;

		private string searchText;

		/// <summary>
		/// Zero-based page index of the current page search; -1 means no search has run yet.
		/// </summary>
		private int pageNumber = -1;

		/// <summary>
		/// Set in BeginPrint and read in PrintPage, which lays the page out on the full page bounds
		/// in preview and on the printable area otherwise.
		/// </summary>
		private bool isPrintingToPreview;

		/// <summary>
		/// Rendered page images; holds the same keys as pageUsage, and both are pruned together
		/// when the cache grows past capacity.
		/// </summary>
		private Dictionary<RadFixedPage, Image> cachedPages = new Dictionary<RadFixedPage, Image>();

		/// <summary>
		/// Last-use stamp per cached page, taken from cacheCounter; the smallest stamps are evicted
		/// first.
		/// </summary>
		private Dictionary<RadFixedPage, long> pageUsage = new Dictionary<RadFixedPage, long>();

		/// <summary>
		/// Monotonic counter that supplies the usage stamps; it resets to 0 only in ClearCache.
		/// </summary>
		private long cacheCounter;

		private FixedPagePreRenderer fixedPagePreRenderer;

		/// <summary>
		/// Annotation element attached to a page element; InvalidatePages takes these out of the
		/// page elements' children before resynchronizing them.
		/// </summary>
		public Dictionary<RadFixedPage, RadElement> Annotations { get; set; }

		public event EventHandler ViewerModeChanged;

		public event EventHandler PageRenderStarted;

		public event EventHandler PageRenderCompleted;

		public event EventHandler FitToWidthChanged;

		public event EventHandler FitFullPageChanged;

		public event EventHandler DocumentLoaded;

		public event EventHandler DocumentUnloaded;

		public event EventHandler<AnnotationEventArgs> AnnotationClicked;

		public event EventHandler ScaleFactorChanged;

		public event EventHandler CaretPositionChanged;

		public event EventHandler SelectionChanged;

		/// <summary>
		/// Handlers may replace args.PageElement, and CreatePageElement returns whatever element
		/// the args hold after the event.
		/// </summary>
		public event RadFixedPageElementEventHandler PageElementCreating;

		protected virtual void OnDocumentLoaded()
		{
			if (this.DocumentLoaded != null)
			{
				this.DocumentLoaded(this, EventArgs.Empty);
			}
		}

		protected virtual void OnDocumentUnloaded()
		{
			if (this.DocumentUnloaded != null)
			{
				this.DocumentUnloaded(this, EventArgs.Empty);
			}
		}

		protected virtual void OnAnnotationClicked(AnnotationEventArgs e)
		{
			if (this.AnnotationClicked != null)
			{
				this.AnnotationClicked(this, e);
			}
		}

		protected virtual void OnFitFullPageChanged(EventArgs e)
		{
			if (this.FitFullPageChanged != null)
			{
				this.FitFullPageChanged(this, e);
			}
		}

		protected virtual void OnFitToWidthChanged(EventArgs e)
		{
			if (this.FitToWidthChanged != null)
			{
				this.FitToWidthChanged(this, e);
			}
		}

		protected virtual void OnScaleFactorChanged()
		{
			if (this.ScaleFactorChanged != null)
			{
				this.ScaleFactorChanged(this, EventArgs.Empty);
			}
		}

		protected virtual void OnCaretPositionChanged()
		{
			if (this.CaretPositionChanged != null)
			{
				this.CaretPositionChanged(this, EventArgs.Empty);
			}
		}

		protected virtual void OnSelectionChanged()
		{
			if (this.SelectionChanged != null)
			{
				this.SelectionChanged(this, EventArgs.Empty);
			}
		}

		protected virtual void OnPageElementCreating(RadFixedPageElementEventArgs args)
		{
			if (this.PageElementCreating != null)
			{
				this.PageElementCreating(this, args);
			}
		}

		/// <summary>
		/// Passes the given sender on, not this element, so handlers see the object that did the
		/// rendering.
		/// </summary>
		internal virtual void OnPageRenderStarted(object sender)
		{
			if (this.PageRenderStarted != null)
			{
				this.PageRenderStarted(sender, EventArgs.Empty);
			}
		}

		internal virtual void OnPageRenderCompleted(object sender)
		{
			if (this.PageRenderCompleted != null)
			{
				this.PageRenderCompleted(sender, EventArgs.Empty);
			}
		}

		protected virtual void OnViewerModeChanged()
		{
			if (this.ViewerModeChanged != null)
			{
				this.ViewerModeChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The constructor sets up the scroll behavior, the renderer, input handling, the pan timer
		/// and the pre-renderer before any document is loaded.
		/// </summary>
		public RadPdfViewerElement()
		{
			Annotations = new Dictionary<RadFixedPage, RadElement>();
			editingFields = new EditingFields(this);
			// Starts with an empty item list so the virtualized panel has nothing to realize until
			// a load completes.
			Items = new List<RadFixedPage>();
			// Smooth mode means FitFullPage reads false at start.
			base.Scroller.ScrollMode = ItemScrollerScrollModes.Smooth;
			base.Scroller.AllowHiddenScrolling = true;
			// Each vertical scroll re-fits the page while full-page mode is on; FitToFullPage does
			// nothing in smooth mode.
			base.VScrollBar.ValueChanged += VScrollBar_ValueChanged;
			ItemSpacing = 20;
			FitItemsToSize = false;
			elementsRenderer = new PdfElementsRenderer();
			mouseController = new MouseHandlersController(this);
			contextMenu = new PdfViewerContextMenu(this);
			panTimer = new System.Windows.Forms.Timer();
			// Ticks every 30 ms while the middle button is held.
			panTimer.Interval = 30;
			panTimer.Tick += panTimer_Tick;
			fixedPagePreRenderer = new FixedPagePreRenderer(this);
			signatureValidationProperties = new SignatureValidationProperties();
			CanFocus = true;
		}

		private void VScrollBar_ValueChanged(object sender, EventArgs e)
		{
			FitToFullPage();
		}

		protected override ItemScroller<RadFixedPage> CreateItemScroller()
		{
			return new PdfItemScroller();
		}

		protected override VirtualizedStackContainer<RadFixedPage> CreateViewElement()
		{
			return new PdfViewerStackContainer(this);
		}

		protected override IVirtualizedElementProvider<RadFixedPage> CreateElementProvider()
		{
			return new FixedPageElementProvider(this);
		}

		/// <summary>
		/// Adds the loading indicator at a fixed 200 by 20 size, centered and collapsed until
		/// StartWaiting shows it, then applies the default fill and border look.
		/// </summary>
		protected override void CreateChildElements()
		{
			base.CreateChildElements();
			waitingBar = new RadWaitingBarElement();
			waitingBar.StretchVertically = (waitingBar.StretchHorizontally = false);
			waitingBar.MaxSize = new Size(200, 20);
			waitingBar.MinSize = new Size(200, 20);
			waitingBar.Alignment = ContentAlignment.MiddleCenter;
			waitingBar.Visibility = ElementVisibility.Collapsed;
			Children.Add(waitingBar);
			DrawFill = true;
			GradientStyle = GradientStyles.Solid;
			BackColor = Color.FromArgb(255, 212, 212, 212);
			BorderColor = Color.FromArgb(255, 101, 147, 207);
			BorderGradientStyle = GradientStyles.Solid;
			DrawBorder = true;
			base.Padding = new Padding(1);
		}

		internal EditingFields EditingFields => editingFields;

		/// <summary>
		/// The value is only stored here; UpdateOnMeasure applies AlwaysHide and AlwaysShow, and
		/// AutoHide leaves visibility to the base panel.
		/// </summary>
		[Description("Gets or sets the display state of the horizontal scrollbar."), DefaultValue(ScrollState.AutoHide)]
		public ScrollState HorizontalScrollState
		{
			get
			{
				return horizontalScrollState;
			}
			set
			{
				if (horizontalScrollState != value)
				{
					horizontalScrollState = value;
					OnNotifyPropertyChanged("HorizontalScrollState");
				}
			}
		}

		/// <summary>
		/// No field of its own: the value lives on the scroller.
		/// </summary>
		[DefaultValue(ScrollState.AutoHide), Description("Gets or sets the display state of the vertical scrollbar.")]
		public ScrollState VerticalScrollState
		{
			get
			{
				return base.Scroller.ScrollState;
			}
			set
			{
				if (base.Scroller.ScrollState != value)
				{
					base.Scroller.ScrollState = value;
					OnNotifyPropertyChanged("VerticalScrollState");
				}
			}
		}

		/// <summary>
		/// Turning this on switches FitFullPage off and rescales to the page width at once; turning
		/// it off keeps the current scale.
		/// </summary>
		[DefaultValue(false)]
		public bool FitToWidth
		{
			get
			{
				return fitToWidth;
			}
			set
			{
				if (FitToWidth != value)
				{
					fitToWidth = value;
					FitFullPage = false;
					if (value)
					{
						FitPageToWidthCore();
					}
					OnNotifyPropertyChanged("FitToWidth");
					OnFitToWidthChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// No field of its own: the value is read from the scroller, where Discrete mode means
		/// full-page fitting is on.
		/// </summary>
		[DefaultValue(false)]
		public bool FitFullPage
		{
			get
			{
				return base.Scroller.ScrollMode == ItemScrollerScrollModes.Discrete;
			}
			set
			{
				if (value == FitFullPage)
				{
					return;
				}
				// Remembers the page number of the first realized page element so the view can
				// return to it after the mode switch; with no realized elements it uses 0, which
				// GoToPage clamps to the first page.
				int pageIndex = 0;
				if (base.ViewElement.Children.Count > 0)
				{
					RadFixedPageElement radFixedPageElement = (RadFixedPageElement)base.ViewElement.Children[0];
					pageIndex = radFixedPageElement.Page.PageNo;
				}

				// The container's isUpdating flag is held true for the whole switch and cleared
				// before FitFullPageChanged is raised.
				RadPdfViewerContainer radPdfViewerContainer = this.FindAncestor<RadPdfViewerContainer>();
				if (radPdfViewerContainer != null)
				{
					radPdfViewerContainer.isUpdating = true;
				}
				// When enabling, the view goes to the top, drops all realized page elements and
				// resets the scroll offset before the mode changes.
				if (value)
				{
					GoToPage(0);
					base.ViewElement.Children.Clear();
					base.ViewElement.ScrollOffset = SizeF.Empty;
				}
				ItemScroller<RadFixedPage> scroller = base.Scroller;
				ItemScrollerScrollModes scrollMode;
				if (!value)
				{
					scrollMode = ItemScrollerScrollModes.Smooth;
				}
				else
				{
					scrollMode = ItemScrollerScrollModes.Discrete;
				}
				scroller.ScrollMode = scrollMode;
				if (value)
				{
					FitFullPageCore();
					GoToPage(pageIndex);
				}
				GoToPage(pageIndex);
				InvalidateMeasure(true);
				UpdateLayout();
				OnNotifyPropertyChanged("FitFullPage");
				if (radPdfViewerContainer != null)
				{
					radPdfViewerContainer.isUpdating = false;
				}
				OnFitFullPageChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// May be set to null, in which case ShowMenu does nothing.
		/// </summary>
		public RadContextMenu ContextMenu
		{
			[DebuggerNonUserCode]
			get
			{
				return contextMenu;
			}
			[DebuggerNonUserCode]
			set
			{
				contextMenu = value;
			}
		}

		public Color AnnotationsColor
		{
			get
			{
				return annotationsColor;
			}
			set
			{
				if (annotationsColor != value)
				{
					annotationsColor = value;
					OnNotifyPropertyChanged("AnnotationsColor");
				}
			}
		}

		public Color SelectionColor
		{
			get
			{
				return selectionColor;
			}
			set
			{
				if (selectionColor != value)
				{
					selectionColor = value;
					OnNotifyPropertyChanged("SelectionColor");
				}
			}
		}

		public MouseHandlersController MouseController => mouseController;

		/// <summary>
		/// Setting the scale keeps the reading position: the spacing above the current page is
		/// taken out, the rest of the scroll value is scaled by new/old, and the spacing is added
		/// back. In Discrete mode the scroll value is kept as it is, because it counts pages.
		/// </summary>
		public float ScaleFactor
		{
			get
			{
				return scaleFactor;
			}
			set
			{
				// Example: 100 becomes 62 and 0 becomes 0.01; a value equal to the current one
				// after clamping changes nothing.
				value = Math.Min(62f, Math.Max(0.01f, value));
				if (!(scaleFactor != value))
				{
					return;
				}
				// Example: with the scroll bar at 1000, the current page numbered 2 and
				// ItemSpacing 20, spacingAbove is 40; going from scale 1 to 2 gives (1000 - 40) *
				// 2 + 40 = 1960.
				int spacingAbove = ((base.Scroller.Traverser.Current != null) ? (base.Scroller.Traverser.Current.InternalRadFixedPage.PublicPage.PageNo * ItemSpacing) : 0);
				int scrollValue = (int)((base.VScrollBar.Value - spacingAbove) * ((double)value / (double)scaleFactor)) + spacingAbove;
				if (base.Scroller.ScrollMode == ItemScrollerScrollModes.Discrete)
				{
					scrollValue = base.VScrollBar.Value;
				}
				scaleFactor = value;
				base.Scroller.UpdateScrollRange();
				InvalidateMeasure(true);
				InvalidatePages();
				OnNotifyPropertyChanged("ScaleFactor");
				OnScaleFactorChanged();
				// Clamped after UpdateScrollRange, since the range has changed; the top limit
				// Maximum - LargeChange + 1 is the last value that still shows a full view.
				scrollValue = Math.Max(0, Math.Min(base.VScrollBar.Maximum - base.VScrollBar.LargeChange + 1, scrollValue));
				base.VScrollBar.Value = scrollValue;
			}
		}

		/// <summary>
		/// Only this assembly can replace the document; callers load one through LoadDocument.
		/// </summary>
		public RadFixedDocument Document
		{
			[DebuggerNonUserCode]
			get
			{
				return document;
			}
			[DebuggerNonUserCode]
			internal set
			{
				document = value;
			}
		}

		public ReadingMode ReadingMode
		{
			get
			{
				return readingMode;
			}
			set
			{
				if (readingMode != value)
				{
					readingMode = value;
					OnNotifyPropertyChanged("ReadingMode");
				}
			}
		}

		internal PdfElementsRenderer ElementsRenderer => elementsRenderer;

		[DefaultValue(false), Description("Scale page when printing to fit the paper size without keeping the aspect ratio."), Browsable(false)]
		public bool PrintScalePageToPaperSize
		{
			[DebuggerNonUserCode]
			get
			{
				return printScalePageToPaperSize;
			}
			[DebuggerNonUserCode]
			set
			{
				printScalePageToPaperSize = value;
			}
		}

		[Description("Set or get the page orientation when printing."), DefaultValue(PrintOrientation.Auto), Browsable(false)]
		public PrintOrientation PrintOrientation
		{
			[DebuggerNonUserCode]
			get
			{
				return printOrientation;
			}
			[DebuggerNonUserCode]
			set
			{
				printOrientation = value;
			}
		}

		[Description("Allows you to disable the SignatureDialog"), DefaultValue(true), Browsable(false)]
		public bool AllowSignatureDialog
		{
			[DebuggerNonUserCode]
			get
			{
				return allowSignatureDialog;
			}
			[DebuggerNonUserCode]
			set
			{
				allowSignatureDialog = value;
			}
		}

		[Description("Allows you to disable the SignSignatureDialog"), DefaultValue(true), Browsable(false)]
		public bool AllowSignSignatureDialog
		{
			[DebuggerNonUserCode]
			get
			{
				return allowSignSignatureDialog;
			}
			[DebuggerNonUserCode]
			set
			{
				allowSignSignatureDialog = value;
			}
		}

		/// <summary>
		/// Returns the element of the page that holds the caret, so a document must be loaded;
		/// ShowCaret and HideCaret test the result for null.
		/// </summary>
		public RadFixedPageElement GetFocusedPage()
		{
			RadFixedPage publicPage = Document.CaretPosition.TextPage.Page.PublicPage;
			return GetElement(publicPage);
		}

		public RadFixedPageElement GetPageElement(RadFixedPage page)
		{
			return GetElement(page);
		}

		/// <summary>
		/// Unloads first, then waits for a running loader. The whole file is read into memory, so
		/// the file on disk is not held open. fileName is set while the asynchronous load is still
		/// running.
		/// </summary>
		public void LoadDocument(string path)
		{
			UnloadDocument();
			if (documentLoader != null)
			{
				// Sleeps and pumps messages until the worker is idle; pumping lets the worker's
				// completion, which is posted back to the UI thread, run so IsBusy can clear.
				while (documentLoader.IsBusy)
				{
					Thread.Sleep(50);
					Application.DoEvents();
				}
			}
			stream = new MemoryStream(File.ReadAllBytes(path));
			LoadDocument(stream);
			fileName = Path.GetFileName(path);
		}

		/// <summary>
		/// Starts an asynchronous load. The current document stays in place until the worker's
		/// completion handler replaces it. The stream is stored so UnloadDocument can close it
		/// later.
		/// </summary>
		public void LoadDocument(Stream stream)
		{
			if (documentLoader != null)
			{
				while (documentLoader.IsBusy)
				{
					Thread.Sleep(50);
					Application.DoEvents();
				}
			}
			this.stream = stream;
			// The waiting bar shows now, and the completion handler hides it on success or
			// failure.
			StartWaiting();
			UpdateLayout();
			if (documentLoader != null)
			{
				documentLoader.Dispose();
				documentLoader = null;
			}
			ControlTraceMonitor.TrackAtomicFeature(this, "Opened");
			// The stream goes to DoWork as its argument, and the parse result comes back in
			// RunWorkerCompleted.
			documentLoader = new BackgroundWorker();
			documentLoader.WorkerSupportsCancellation = true;
			documentLoader.DoWork += documentLoader_DoWork;
			documentLoader.RunWorkerCompleted += documentLoader_RunWorkerCompleted;
			documentLoader.RunWorkerAsync(stream);
			ControlTraceMonitor.TrackAtomicFeature(this, "Opened");
		}

		/// <summary>
		/// Reads the non-public instance field named "stream" of the document's format provider
		/// through reflection; returns null when no document or provider is present.
		/// </summary>
		public Stream GetDocumentAsStream()
		{
			if (document != null && document.InternalDocument != null && document.InternalDocument.FormatProvider != null)
			{
				Type type = document.InternalDocument.FormatProvider.GetType();
				FieldInfo field = type.GetField("stream", BindingFlags.Instance | BindingFlags.NonPublic);
				return field.GetValue(document.InternalDocument.FormatProvider) as Stream;
			}
			return null;
		}

		/// <summary>
		/// Needs a loaded document. File.Create truncates any existing file before writing. Pending
		/// edits go through the changes manager; with no edits, the provider's stream is copied
		/// from its start. A NotSupportedEncryptionException makes the method return false and
		/// skips the reload.
		/// </summary>
		public bool SaveDocument(string fileName)
		{
			RadFixedDocument radFixedDocument = Document;
			bool result = true;
			using (Stream destination = File.Create(fileName))
			{
				PdfFormatProvider formatProvider = radFixedDocument.InternalDocument.FormatProvider;
				if (formatProvider.ChangesManager.HasChanges)
				{
					try
					{
						formatProvider.ChangesManager.SaveChanges(destination);
					}
					catch (NotSupportedEncryptionException)
					{
						result = false;
					}
				}
				else
				{
					Stream stream = formatProvider.GetStream();
					stream.Seek(0L, SeekOrigin.Begin);
					stream.CopyTo(destination);
				}
			}
			// After a successful save, the saved file is loaded again, so the viewer then shows
			// the written bytes.
			if (result && File.Exists(fileName))
			{
				LoadDocument(new MemoryStream(File.ReadAllBytes(fileName)));
			}
			return result;
		}

		/// <summary>
		/// Rewinds the source when it can seek, then copies in 4096-byte blocks until Read returns
		/// 0.
		/// </summary>
		private static void CopyStreamTo(Stream source, Stream destination)
		{
			if (source.CanSeek)
			{
				source.Seek(0L, SeekOrigin.Begin);
			}
			byte[] buffer = new byte[4096];
			while (true)
			{
				int bytesRead = source.Read(buffer, 0, buffer.Length);
				if (bytesRead == 0)
				{
					break;
				}
				destination.Write(buffer, 0, bytesRead);
			}
		}

		/// <summary>
		/// pageNumber is 1-based, and 0 means the current page. The bitmap is the page's actual
		/// size times aspectRatio, truncated; for example, 612 by 792 at 1.5 gives 918 by 1188. The
		/// graphics are scaled by the same factor, so the page is drawn in its own units on a white
		/// fill. It returns false without writing when the file exists and
		/// overrideFileIfAlreadyExist is false; that check runs after drawing.
		/// </summary>
		public bool ExportPage(int pageNumber, string fileName, double aspectRatio, bool overrideFileIfAlreadyExist, ImageFormat imageFormat)
		{
			FixedPageRenderer fixedPageRenderer = new FixedPageRenderer(this);
			if (document == null)
			{
				return false;
			}
			if (pageNumber < 0 || pageNumber > document.Pages.Count)
			{
				// Throws for negative numbers or numbers past the page count.
				throw new ArgumentOutOfRangeException("PageNumber must be between 1 and " + document.Pages.Count);
			}
			RadFixedPage radFixedPage = ((pageNumber != 0) ? document.Pages[pageNumber - 1] : CurrentPage);
			// The drawing runs inside the cache manager's BeginUsingPageContent scope for this
			// page, and the scope is disposed once the image is saved.
			using (radFixedPage.InternalRadFixedPage.Document.PublicDocument.CacheManager.BeginUsingPageContent(radFixedPage))
			{
				Size size = new Size((int)(radFixedPage.ActualWidth * aspectRatio), (int)(radFixedPage.ActualHeight * aspectRatio));
				using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.ScaleTransform((float)aspectRatio, (float)aspectRatio);
					graphics.FillRectangle(Brushes.White, new Rectangle(Point.Empty, size));
					fixedPageRenderer.DrawPage(radFixedPage.InternalRadFixedPage.Content, graphics, radFixedPage.InternalRadFixedPage.TransformMatrix, radFixedPage.InternalRadFixedPage.Annotations);
					if (File.Exists(fileName) && !overrideFileIfAlreadyExist)
					{
						return false;
					}
					bitmap.Save(fileName, imageFormat);
				}
			}
			return true;
		}

		/// <summary>
		/// Renders like the file overload but returns the bitmap without saving it; the caller owns
		/// and must dispose it. Returns null when no document is loaded.
		/// </summary>
		public Bitmap ExportPage(int pageNumber, double aspectRatio, bool overrideFileIfAlreadyExist, ImageFormat imageFormat)
		{
			FixedPageRenderer fixedPageRenderer = new FixedPageRenderer(this);
			if (document == null)
			{
				return null;
			}
			if (pageNumber < 0 || pageNumber > document.Pages.Count)
			{
				throw new ArgumentOutOfRangeException("PageNumber must be between 1 and " + document.Pages.Count);
			}
			RadFixedPage radFixedPage = ((pageNumber != 0) ? document.Pages[pageNumber - 1] : CurrentPage);
			Size size = new Size((int)(radFixedPage.ActualWidth * aspectRatio), (int)(radFixedPage.ActualHeight * aspectRatio));
			Bitmap result = new Bitmap(size.Width, size.Height);
			using (radFixedPage.InternalRadFixedPage.Document.PublicDocument.CacheManager.BeginUsingPageContent(radFixedPage))
			{
				using (Graphics graphics = Graphics.FromImage(result))
				{
					graphics.ScaleTransform((float)aspectRatio, (float)aspectRatio);
					graphics.FillRectangle(Brushes.White, new Rectangle(Point.Empty, size));
					fixedPageRenderer.DrawPage(radFixedPage.InternalRadFixedPage.Content, graphics, radFixedPage.InternalRadFixedPage.TransformMatrix, radFixedPage.InternalRadFixedPage.Annotations);
				}
			}
			return result;
		}

		/// <summary>
		/// Writes one file per page, named from the given path plus a 1-based index; for example,
		/// "out\page.png" gives "out\page1.png" and "out\page2.png". With no extension ".bmp" is
		/// appended, but the bytes still follow imageFormat. Returns true whatever the per-page
		/// results were, and needs a loaded document.
		/// </summary>
		public bool ExportPages(string fileName, double aspectRatio, bool overrideFileIfAlreadyExist, ImageFormat imageFormat)
		{
			string extension = Path.GetExtension(fileName);
			if (string.IsNullOrEmpty(extension))
			{
				extension = ".bmp";
			}
			string basePath = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));
			int count = document.Pages.Count;
			for (int i = 1; i <= count; i++)
			{
				string pageFileName = $"{basePath}{i}{extension}";
				ExportPage(i, pageFileName, aspectRatio, overrideFileIfAlreadyExist, imageFormat);
			}
			return true;
		}

		/// <summary>
		/// Renders every page into a new bitmap in page order; the caller owns and disposes them
		/// all.
		/// </summary>
		public IEnumerable<Bitmap> ExportPages(double aspectRatio, bool overrideFileIfAlreadyExist, ImageFormat imageFormat)
		{
			int count = document.Pages.Count;
			List<Bitmap> bitmaps = new List<Bitmap>(count);
			for (int i = 1; i <= count; i++)
			{
				bitmaps.Add(ExportPage(i, aspectRatio, overrideFileIfAlreadyExist, imageFormat));
			}
			return bitmaps;
		}

		/// <summary>
		/// Sums the realized size height plus ItemSpacing of every page before the given one.
		/// Example: two 800-pixel pages with spacing 20 put the third page at 1640. A page not in
		/// the document gives 0, the same as the first page.
		/// </summary>
		public int GetPageVerticalOffset(RadFixedPage page)
		{
			float offset = 0f;
			foreach (RadFixedPage item in document.Pages)
			{
				if (item == page)
				{
					return (int)offset;
				}
				offset += base.ViewElement.ElementProvider.GetElementSize(item).Height + ItemSpacing;
			}
			return 0;
		}

		/// <summary>
		/// The menu takes the element tree's theme and opens at the given point in control
		/// coordinates.
		/// </summary>
		public void ShowMenu(Point location)
		{
			if (contextMenu != null)
			{
				contextMenu.ThemeName = base.ElementTree.ThemeName;
				contextMenu.Show(base.ElementTree.Control, location.X, location.Y);
			}
		}

		/// <summary>
		/// Pages without a realized element are skipped; they pick up changes when they are
		/// realized.
		/// </summary>
		public void InvalidatePage(RadFixedPage page)
		{
			RadFixedPageElement element = GetElement(page);
			if (element != null)
			{
				element.Synchronize();
			}
		}

		/// <summary>
		/// Empties the bitmap cache and cancels pending pre-rendering before resynchronizing each
		/// realized page element; ScaleFactor calls this after every scale change.
		/// </summary>
		public void InvalidatePages()
		{
			ClearCache();
			FixedPagePreRenderer.CancelAll();
			foreach (RadFixedPageElement child in base.ViewElement.Children)
			{
				if (Annotations.ContainsKey(child.Page))
				{
					RadElement item = Annotations[child.Page];
					if (child.Children.Contains(item))
					{
						child.Children.Remove(item);
					}
				}
				child.Synchronize();
			}
		}

		/// <summary>
		/// Does nothing when the position's view point is already inside the visible rectangle.
		/// Otherwise X is moved back by one view width when it lies past the right edge, and Y
		/// snaps to the current top when only X was out of view. In Discrete mode the vertical
		/// target is the page index, since the scroll bar counts pages there.
		/// </summary>
		public void BringIntoView(TextPosition textPosition)
		{
			Point viewPointFromTextPosition = GetViewPointFromTextPosition(textPosition);
			Rectangle rectangle = new Rectangle(GetScrollOffset(), base.ViewElement.Size);
			if (rectangle.Contains(viewPointFromTextPosition))
			{
				return;
			}
			if (viewPointFromTextPosition.X > rectangle.Right)
			{
				viewPointFromTextPosition.X -= rectangle.Width;
			}
			else if (viewPointFromTextPosition.X >= rectangle.Left)
			{
				viewPointFromTextPosition.X = rectangle.X;
			}
			if (viewPointFromTextPosition.Y >= rectangle.Top && viewPointFromTextPosition.Y <= rectangle.Bottom)
			{
				viewPointFromTextPosition.Y = rectangle.Top;
			}
			if (base.Scroller.ScrollMode != ItemScrollerScrollModes.Discrete)
			{
				ScrollTo(viewPointFromTextPosition.X, viewPointFromTextPosition.Y);
			}
			else
			{
				ScrollTo(viewPointFromTextPosition.X, textPosition.Page.PageNo - 1);
			}
		}

		/// <summary>
		/// Scales the position's page coordinates and adds the page's vertical offset; for example,
		/// (100, 50) at scale 1.5 on a page at offset 1640 gives (150, 1715). A null position or
		/// page gives Point.Empty.
		/// </summary>
		public Point GetViewPointFromTextPosition(TextPosition position)
		{
			if (position == null || position.Page == null || position.Page == null)
			{
				return Point.Empty;
			}
			System.Windows.Point location = position.Location;
			location.X = (int)(location.X * (double)ScaleFactor);
			location.Y = (int)(location.Y * (double)ScaleFactor);
			location.Y += GetPageVerticalOffset(position.Page);
			return new Point((int)location.X, (int)location.Y);
		}

		/// <summary>
		/// Puts the selected text on the clipboard; with no document or an empty selection the
		/// clipboard is left alone.
		/// </summary>
		public void Copy()
		{
			if (Document == null || Document.Selection.IsEmpty)
			{
				return;
			}
			if (Document != null && !Document.Selection.IsEmpty)
			{
				string selectedText = Document.Selection.GetSelectedText();
				Clipboard.SetText(selectedText);
			}
		}

		/// <summary>
		/// Scrolls to the start of the new selection; nothing happens when no document is loaded.
		/// </summary>
		public void Select(TextPosition startPosition, TextPosition endPosition)
		{
			if (Document != null)
			{
				Document.Selection.SetSelection(startPosition, endPosition);
				BringIntoView(startPosition);
			}
		}

		/// <summary>
		/// Requires a loaded document, unlike the TextPosition overload.
		/// </summary>
		public void Select(SearchResult result)
		{
			Document.Selection.SetSelection(result.Range.StartPosition, result.Range.EndPosition);
			BringIntoView(result.Range.StartPosition);
		}

		public void SelectAll()
		{
			Document.Selection.SelectAll();
		}

		public void DeselectAll()
		{
			Document.Selection.Clear();
		}

		public string GetSelectedText()
		{
			if (Document == null)
			{
				return string.Empty;
			}
			return Document.Selection.GetSelectedText();
		}

		/// <summary>
		/// The callback is not invoked at all when no document is loaded.
		/// </summary>
		public void GetSelectedTextAsync(Action<string> callback)
		{
			if (Document != null)
			{
				Document.Selection.GetSelectedTextAsync(callback);
			}
		}

		public SearchResult Find(string text)
		{
			return Find(text, TextSearchOptions.Default);
		}

		public SearchResult Find(string text, TextSearchOptions options)
		{
			if (Document == null)
			{
				return SearchResult.NotFound;
			}
			return Document.InternalDocument.TextSearch.Find(text, options);
		}

		/// <summary>
		/// pageNumber is 1-based. The search continues from the last hit when text and page match
		/// the previous call. A hit on another page gives NotFound, so the search stays within one
		/// page.
		/// </summary>
		public SearchResult Find(string text, int pageNumber)
		{
			InitFind(text, TextSearchOptions.Default, forward: true, pageNumber);
			SearchResult searchResult = KMPTextSearch.FindNext(document.InternalDocument.TextDocument, startPosition, text, false, false);
			if (searchResult == SearchResult.NotFound)
			{
				return searchResult;
			}
			if (searchResult.Range.StartPosition.Page.PageNo != pageNumber)
			{
				return SearchResult.NotFound;
			}
			// Moves the cursor one position past the start of the hit so the next call finds the
			// following occurrence rather than the same one.
			startPosition.MoveToPosition(searchResult.Range.StartPosition);
			startPosition.MoveToNextPosition();
			return searchResult;
		}

		/// <summary>
		/// Restarts the search at the start of the given page when the text or page differs from
		/// the last call; for example, Find("x", 3) stores index 2 and starts at Pages[2].
		/// </summary>
		private void InitFind(string text, TextSearchOptions options, bool forward, int pageNumber)
		{
			if (document == null)
			{
				return;
			}
			if (searchText != text || this.pageNumber != pageNumber - 1)
			{
				this.pageNumber = pageNumber - 1;
				startPosition = new TextPosition(document.Pages[this.pageNumber]);
				searchText = text;
				startPosition.MoveToPosition(new TextPosition(document.Pages[this.pageNumber]));
			}
		}

		public SearchResult FindPrevious(string text)
		{
			return FindPrevious(text, TextSearchOptions.Default);
		}

		public SearchResult FindPrevious(string text, TextSearchOptions options)
		{
			if (Document == null)
			{
				return SearchResult.NotFound;
			}
			return Document.InternalDocument.TextSearch.FindPrevious(text, options);
		}

		/// <summary>
		/// Makes the indicator visible and starts its animation; MeasureOverride and
		/// ArrangeOverride lay it out only while it is visible.
		/// </summary>
		public void StartWaiting()
		{
			waitingBar.Visibility = ElementVisibility.Visible;
			waitingBar.StartWaiting();
		}

		public void StopWaiting()
		{
			waitingBar.StopWaiting();
			waitingBar.Visibility = ElementVisibility.Collapsed;
		}

		public bool IsWaiting()
		{
			return waitingBar.IsWaiting;
		}

		/// <summary>
		/// Scrolls by the cursor's distance from the anchor on every tick, so the pan speeds up
		/// with distance; 40 pixels below the anchor scrolls 40 pixels down every 30 ms.
		/// </summary>
		private void panTimer_Tick(object sender, EventArgs e)
		{
			Point point = base.ElementTree.Control.PointToClient(Control.MousePosition);
			Scroll(point.X - middleDownPoint.X, point.Y - middleDownPoint.Y);
		}

		/// <summary>
		/// Maps touch panning onto the left-button handlers. A begin inside the page area acts as a
		/// press, an end as a release, and anything in between as a move. A begin outside the area
		/// is left unhandled.
		/// </summary>
		protected override void OnPanGesture(PanGestureEventArgs args)
		{
			base.OnPanGesture(args);
			if (args.IsBegin)
			{
				Rectangle controlBoundingRectangle = base.ViewElement.ControlBoundingRectangle;
				if (controlBoundingRectangle.Contains(args.Location))
				{
					MouseController.RegisterMouseLeftButtonDown(false, false, args.Location, SourceType.Touch);
					args.Handled = true;
					return;
				}
			}
			if (args.IsEnd)
			{
				MouseController.RegisterMouseLeftButtonUp(SourceType.Touch);
				args.Handled = true;
				return;
			}
			if (!args.IsBegin && !args.IsEnd)
			{
				MouseController.RegisterMouseMove(args.Location);
				args.Handled = true;
			}
		}

		/// <summary>
		/// Multiplies the current scale by the gesture's zoom factor; the ScaleFactor setter clamps
		/// the result.
		/// </summary>
		protected override void OnZoomGesture(ZoomGestureEventArgs args)
		{
			base.OnZoomGesture(args);
			float scaleFactor = ScaleFactor * (float)args.ZoomFactor;
			ScaleFactor = scaleFactor;
			args.Handled = true;
		}

		/// <summary>
		/// Right button opens the context menu. Middle button captures the mouse and starts timer
		/// panning. Left button inside the page area goes to the mouse controller as a single or
		/// repeated press; repeats pass Clicks - 1. The method always returns false.
		/// </summary>
		public virtual bool ProcessMouseDown(MouseEventArgs e, bool shift, bool control)
		{
			if (document == null)
			{
				return false;
			}
			if (e.Button == MouseButtons.Right)
			{
				ShowMenu(e.Location);
				return false;
			}
			if (e.Button == MouseButtons.Middle)
			{
				Capture = true;
				middleDownPoint = e.Location;
				base.ElementTree.Control.Cursor = Cursors.NoMove2D;
				panTimer.Start();
			}
			if (e.Button == MouseButtons.Left)
			{
				Rectangle controlBoundingRectangle = base.ViewElement.ControlBoundingRectangle;
				if (controlBoundingRectangle.Contains(e.Location))
				{
					// The hit page element does not change the location passed on; the controller
					// always gets e.Location.
					RadFixedPageElement elementAtPoint = base.ElementTree.GetElementAtPoint<RadFixedPageElement>(e.Location);
					Point location = e.Location;
					if (elementAtPoint != null)
					{
						location = e.Location;
					}
					if (e.Clicks <= 1)
					{
						MouseController.RegisterMouseLeftButtonDown(control, shift, location, SourceType.Mouse);
					}
					else
					{
						MouseController.RegisterMouseLeftButtonDownMultipleTimes(control, shift, e.Location, e.Clicks - 1, SourceType.Mouse);
					}
					controlBoundingRectangle = base.ViewElement.ControlBoundingRectangle;
					if (controlBoundingRectangle.Contains(e.Location))
					{
						base.ElementTree.Control.Cursor = MouseController.GetCursor(e.Location);
					}
					else
					{
						base.ElementTree.Control.Cursor = Cursors.Default;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Moves with the middle button held are ignored, because the pan timer drives scrolling
		/// then.
		/// </summary>
		public virtual bool ProcessMouseMove(MouseEventArgs e, bool shift, bool control)
		{
			if (e.Button == MouseButtons.Middle || document == null)
			{
				return false;
			}
			MouseController.RegisterMouseMove(e.Location);
			Rectangle controlBoundingRectangle = base.ViewElement.ControlBoundingRectangle;
			if (controlBoundingRectangle.Contains(e.Location) || Capture)
			{
				base.ElementTree.Control.Cursor = MouseController.GetCursor(e.Location);
			}
			else
			{
				base.ElementTree.Control.Cursor = Cursors.Default;
			}
			return false;
		}

		/// <summary>
		/// Releasing the middle button ends capture and stops the pan timer; the cursor is then
		/// updated from the controller when over the pages.
		/// </summary>
		public virtual bool ProcessMouseUp(MouseEventArgs e, bool shift, bool control)
		{
			if (document == null)
			{
				return false;
			}
			if (e.Button == MouseButtons.Middle)
			{
				Capture = false;
				panTimer.Stop();
			}
			if (e.Button == MouseButtons.Left)
			{
				MouseController.RegisterMouseLeftButtonUp(SourceType.Mouse);
			}
			Rectangle controlBoundingRectangle = base.ViewElement.ControlBoundingRectangle;
			if (controlBoundingRectangle.Contains(e.Location))
			{
				base.ElementTree.Control.Cursor = MouseController.GetCursor(e.Location);
			}
			else
			{
				base.ElementTree.Control.Cursor = Cursors.Default;
			}
			return false;
		}

		/// <summary>
		/// With Ctrl, each wheel notch scales by 1.1 up or 0.9 down, so 1.0 becomes 1.1 or 0.9.
		/// Without Ctrl, only the sign of Delta counts: 30 pixels per notch in smooth mode, one
		/// step (one page) in Discrete mode. The result is clamped to the scroll range.
		/// </summary>
		public virtual bool ProcessMouseWheel(MouseEventArgs e, bool shift, bool control)
		{
			if (document == null)
			{
				return false;
			}
			float scaleFactor = ScaleFactor;
			if (control)
			{
				scaleFactor = ((e.Delta <= 0) ? (scaleFactor * 0.9f) : (scaleFactor * 1.1f));
				ScaleFactor = scaleFactor;
			}
			else
			{
				int scrollValue = ((base.Scroller.ScrollMode != ItemScrollerScrollModes.Discrete) ? (base.VScrollBar.Value + Math.Sign(e.Delta) * -30) : (base.VScrollBar.Value - Math.Sign(e.Delta)));
				scrollValue = Math.Max(0, Math.Min(base.VScrollBar.Maximum - base.VScrollBar.LargeChange + 1, scrollValue));
				base.VScrollBar.Value = scrollValue;
			}
			return false;
		}

		/// <summary>
		/// Arrow keys and Enter move the caret in text-selection mode and scroll otherwise. Home,
		/// End, Page Up, Page Down, Ctrl+A and Ctrl+C act in any mode. The method always returns
		/// false.
		/// </summary>
		public virtual bool ProcessKeyDown(KeyEventArgs e)
		{
			if (Document == null)
			{
				return false;
			}
			if (e.KeyCode == Keys.Down || (e.KeyCode == Keys.Return && !e.Shift))
			{
				if (Mode == FixedDocumentViewerMode.TextSelection)
				{
					Document.CaretPosition.MoveLineDown();
				}
				else
				{
					Scroll(0.0, base.VScrollBar.SmallChange);
				}
				Invalidate();
			}
			if (e.KeyCode == Keys.Up || (e.KeyCode == Keys.Return && e.Shift))
			{
				if (Mode == FixedDocumentViewerMode.TextSelection)
				{
					Document.CaretPosition.MoveLineUp();
				}
				else
				{
					Scroll(0.0, -base.VScrollBar.SmallChange);
				}
				Invalidate();
			}
			if (e.KeyCode == Keys.Left)
			{
				if (Mode == FixedDocumentViewerMode.TextSelection)
				{
					if (e.Control)
					{
						Document.CaretPosition.MoveToPreviousWord();
					}
					else
					{
						Document.CaretPosition.MoveToPreviousPosition();
					}
				}
				else
				{
					Scroll(-base.HScrollBar.SmallChange, 0.0);
				}
				Invalidate();
			}
			if (e.KeyCode == Keys.Right)
			{
				if (Mode == FixedDocumentViewerMode.TextSelection)
				{
					if (e.Control)
					{
						Document.CaretPosition.MoveToNextWord();
					}
					else
					{
						Document.CaretPosition.MoveToNextPosition();
					}
				}
				else
				{
					Scroll(base.HScrollBar.SmallChange, 0.0);
				}
				Invalidate();
			}
			if (e.KeyCode == Keys.Home)
			{
				if (e.Control)
				{
					Document.CaretPosition.MoveToStartOfDocument();
				}
				else
				{
					Document.CaretPosition.MoveToLineStart();
				}
			}
			if (e.KeyCode == Keys.End)
			{
				if (e.Control)
				{
					Document.CaretPosition.MoveToEndOfDocument();
				}
				else
				{
					Document.CaretPosition.MoveToLineEnd();
				}
			}
			if (e.KeyCode == Keys.Next)
			{
				PageDown();
			}
			if (e.KeyCode == Keys.Prior)
			{
				PageUp();
			}
			if (e.KeyCode == Keys.A && e.Control)
			{
				SelectAll();
			}
			if (e.KeyCode == Keys.C && e.Control)
			{
				Copy();
			}
			return false;
		}

		public virtual bool ProcessCaptureLost()
		{
			MouseController.RegisterMouseLostCapture();
			return false;
		}

		/// <summary>
		/// Measures the waiting bar only while it is shown.
		/// </summary>
		protected override SizeF MeasureOverride(SizeF availableSize)
		{
			if (waitingBar.Visibility == ElementVisibility.Visible)
			{
				waitingBar.Measure(availableSize);
			}
			return base.MeasureOverride(availableSize);
		}

		/// <summary>
		/// Gives the visible waiting bar the whole client rectangle; its alignment and fixed size
		/// keep it centered.
		/// </summary>
		protected override SizeF ArrangeOverride(SizeF finalSize)
		{
			if (waitingBar.Visibility == ElementVisibility.Visible)
			{
				waitingBar.Arrange(GetClientRectangle(finalSize));
			}
			return base.ArrangeOverride(finalSize);
		}

		/// <summary>
		/// Unloads the document first so its stream and page elements are released before the base
		/// panel disposes.
		/// </summary>
		protected override void DisposeManagedResources()
		{
			UnloadDocument();
			base.DisposeManagedResources();
			elementsRenderer.ClearCache();
			fixedPagePreRenderer.Dispose();
		}

		/// <summary>
		/// Sets the horizontal maximum to the widest item and pulls the current value back into the
		/// new range before the base layout runs. Afterwards it forces visibility for AlwaysHide
		/// and AlwaysShow.
		/// </summary>
		protected override bool UpdateOnMeasure(SizeF availableSize)
		{
			base.HScrollBar.Maximum = base.Scroller.MaxItemWidth;
			base.HScrollBar.Value = Math.Min(base.HScrollBar.Value, base.HScrollBar.Maximum - base.HScrollBar.LargeChange + 1);
			bool result = base.UpdateOnMeasure(availableSize);
			if (HorizontalScrollState == ScrollState.AlwaysHide)
			{
				base.HScrollBar.Visibility = ElementVisibility.Collapsed;
			}
			else if (HorizontalScrollState == ScrollState.AlwaysShow)
			{
				base.HScrollBar.Visibility = ElementVisibility.Visible;
			}
			return result;
		}

		/// <summary>
		/// A size change re-applies the width fit when that is on and the full-page fit when
		/// Discrete mode is on.
		/// </summary>
		protected override void OnBoundsChanged(RadPropertyChangedEventArgs e)
		{
			base.OnBoundsChanged(e);
			if (fitToWidth)
			{
				FitPageToWidthCore();
			}
			FitToFullPage();
		}

		internal void FitToFullPage()
		{
			if (base.Scroller.ScrollMode == ItemScrollerScrollModes.Discrete)
			{
				FitFullPageCore();
			}
		}

		/// <summary>
		/// Must run while document still refers to the old document, which is why UnloadDocument
		/// and the load completion call it before replacing the field.
		/// </summary>
		protected virtual void UnwireDocumentEvents()
		{
			if (document != null)
			{
				document.Selection.SelectionChanged -= Selection_SelectionChanged;
				document.CaretPosition.PositionChanged -= CaretPosition_PositionChanged;
				document.InternalDocument.AnnotationClicked -= document_AnnotationClicked;
				document.OnException -= document_OnException;
			}
		}

		protected virtual void WireDocumentEvents()
		{
			if (document != null)
			{
				document.Selection.SelectionChanged += Selection_SelectionChanged;
				document.CaretPosition.PositionChanged += CaretPosition_PositionChanged;
				document.InternalDocument.AnnotationClicked += document_AnnotationClicked;
				document.OnException += document_OnException;
			}
		}

		/// <summary>
		/// Exceptions reported by the document, or by the provider during import, are raised as
		/// DataError; OnDataError moves the call to the UI thread when needed.
		/// </summary>
		private void document_OnException(object sender, OnDocumentExceptionEventArgs e)
		{
			OnDataError(this, new PdfExceptionEventArgs(e.DocumentException));
		}

		private void document_AnnotationClicked(object sender, AnnotationEventArgs e)
		{
			OnAnnotationClicked(e);
		}

		/// <summary>
		/// Keeps the caret on screen after every caret move.
		/// </summary>
		private void CaretPosition_PositionChanged(object sender, EventArgs e)
		{
			BringIntoView(document.CaretPosition);
			OnCaretPositionChanged();
		}

		private void Selection_SelectionChanged(object sender, EventArgs e)
		{
			Invalidate();
			OnSelectionChanged();
		}

		/// <summary>
		/// Runs on the worker thread and only parses: the provider reads the stream and the
		/// resulting document goes to e.Result. Exceptions end up in e.Error for the completion
		/// handler. The handler unsubscribes itself, so a worker runs it once.
		/// </summary>
		private void documentLoader_DoWork(object sender, DoWorkEventArgs e)
		{
			documentLoader.DoWork -= documentLoader_DoWork;
			Stream stream = e.Argument as Stream;
			if (stream != null)
			{
				Telerik.Windows.Documents.Fixed.FormatProviders.ReadingMode readingMode = (Telerik.Windows.Documents.Fixed.FormatProviders.ReadingMode)this.readingMode;
				PdfFormatProvider pdfFormatProvider = new PdfFormatProvider(stream, new FormatProviderSettings(readingMode));
				pdfFormatProvider.OnException += document_OnException;
				e.Result = pdfFormatProvider.Import();
				pdfFormatProvider.OnException -= document_OnException;
			}
		}

		/// <summary>
		/// Closes the stream, unwires events from the document still assigned, detaches and
		/// disposes every realized page element, then clears the document, renderer cache, mouse
		/// state, scroll position and items. DocumentUnloaded is raised even when no document was
		/// loaded.
		/// </summary>
		public void UnloadDocument()
		{
			if (stream != null)
			{
				stream.Close();
				stream.Dispose();
			}
			stream = null;
			UnwireDocumentEvents();
			InvalidatePages();
			// Always takes the first child and ends only when Detach or Dispose has taken each
			// element out of ViewElement.Children.
			while (base.ViewElement.Children.Count > 0)
			{
				RadFixedPageElement radFixedPageElement = (RadFixedPageElement)base.ViewElement.Children[0];
				radFixedPageElement.Detach();
				radFixedPageElement.Dispose();
			}
			document = null;
			elementsRenderer.ClearCache();
			mouseController.Release();
			base.Scroller.Traverser.Reset();
			base.Scroller.Scrollbar.Value = 0;
			Items = new List<RadFixedPage>();
			OnDocumentUnloaded();
			ControlTraceMonitor.TrackAtomicFeature(this, "Closed");
		}

		[Description("Fires when an external data-parsing throws an exception.")]
		[Category("Behavior")]
		[Browsable(true)]
		public event PdfExceptionEventHandler DataError;

		/// <summary>
		/// Raises DataError directly on the UI thread, and through a synchronous Invoke when called
		/// from another thread such as the loader.
		/// </summary>
		protected virtual void OnDataError(object sender, PdfExceptionEventArgs e)
		{
			if (this.DataError != null)
			{
				if (base.ElementTree.Control.InvokeRequired)
				{
					base.ElementTree.Control.Invoke((MethodInvoker)delegate
					{
						this.DataError(this, e);
					});
				}
				else
				{
					this.DataError(this, e);
				}
			}
		}

		/// <summary>
		/// Runs after the worker finishes and does nothing if the element is already disposed. On
		/// success it installs the parsed document, initializes the mouse handlers, fills Items
		/// with the pages so they can be realized, wires events and raises DocumentLoaded. On an
		/// error it raises DataError with the message. In either case it hides the waiting bar.
		/// </summary>
		private void documentLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (base.IsDisposed || base.IsDisposing)
			{
				return;
			}
			documentLoader.RunWorkerCompleted -= documentLoader_RunWorkerCompleted;
			elementsRenderer.ClearCache();
			mouseController.Release();
			UnwireDocumentEvents();
			if (e.Error == null)
			{
				document = (e.Result as RadFixedDocument);
			}
			base.Scroller.Traverser.Reset();
			base.Scroller.Scrollbar.Value = 0;
			if (e.Error != null)
			{
				OnDataError(this, new PdfExceptionEventArgs(new Exception("Error loading document: " + e.Error.Message)));
			}
			if (document == null || e.Error != null)
			{
				StopWaiting();
				return;
			}
			mouseController.InitializeHandlers(document);
			StopWaiting();
			Items = new List<RadFixedPage>(document.Pages);
			WireDocumentEvents();
			OnDocumentLoaded();
		}

		/// <summary>
		/// Available width is the element width minus the vertical scroll bar, both borders and 2
		/// pixels; the scale is that width over the page width, or over the page height when the
		/// pages are turned 90 or 270 degrees. Example: 800 - 17 - 2 - 2 = 779 for a 612-wide page
		/// gives about 1.273.
		/// </summary>
		public void FitPageToWidthCore()
		{
			if (CurrentPage == null)
			{
				return;
			}
			float width = Size.Width;
			SizeF desiredSize = base.VScrollBar.DesiredSize;
			float availableWidth = width - desiredSize.Width - base.BorderWidth * 2f - 2f;
			float scale = (float)((double)availableWidth / CurrentPage.ActualWidth);
			if (!IsVertivcal)
			{
				scale = (float)((double)availableWidth / CurrentPage.ActualHeight);
			}
			ScaleFactor = scale;
			base.Scroller.UpdateScrollRange();
			base.Scroller.UpdateScrollStep();
		}

		/// <summary>
		/// Takes the smaller of the width and height scales so the whole page fits, and swaps page
		/// width and height when rotated. Example: an 800 by 600 element with 17-pixel scroll bars
		/// and 1-pixel borders against a 612 by 792 page gives 779/612 ≈ 1.273 and 579/792 ≈ 0.731,
		/// so 0.731.
		/// </summary>
		public void FitFullPageCore()
		{
			if (CurrentPage == null)
			{
				return;
			}
			float width = Size.Width;
			SizeF vScrollBarSize = base.VScrollBar.DesiredSize;
			double widthScale = (width - vScrollBarSize.Width - base.BorderWidth * 2f - 2f) / CurrentPage.ActualWidth;
			float height = Size.Height;
			SizeF hScrollBarSize = base.HScrollBar.DesiredSize;
			double heightScale = (height - hScrollBarSize.Height - base.BorderWidth * 2f - 2f) / CurrentPage.ActualHeight;
			float scale = (float)Math.Min(widthScale, heightScale);
			if (!IsVertivcal)
			{
				width = Size.Width;
				vScrollBarSize = base.VScrollBar.DesiredSize;
				widthScale = (width - vScrollBarSize.Width - base.BorderWidth * 2f - 2f) / CurrentPage.ActualHeight;
				height = Size.Height;
				hScrollBarSize = base.HScrollBar.DesiredSize;
				heightScale = (height - hScrollBarSize.Height - base.BorderWidth * 2f - 2f) / CurrentPage.ActualWidth;
				scale = (float)Math.Min(widthScale, heightScale);
			}
			ScaleFactor = scale;
			if (base.ViewElement.Children.Count > 0)
			{
				// Offsets the view by the first realized page's top margin.
				base.ViewElement.ScrollOffset = new SizeF(0f, -base.ViewElement.Children[0].Margin.Top);
			}
		}

		internal IMouseHandler GetMouseHandlerByName(string name)
		{
			return MouseHandlersController.GetMouseHandlerByName(name);
		}

		public MouseHandlersController MouseHandlersController => mouseController;

		public FixedDocumentViewerMode Mode
		{
			get
			{
				return viewerMode;
			}
			set
			{
				if (viewerMode != value)
				{
					viewerMode = value;
					OnNotifyPropertyChanged("Mode");
					OnViewerModeChanged();
				}
			}
		}

		public bool CanScrollHorizontally => base.HScrollBar.Maximum > base.HScrollBar.LargeChange;

		/// <summary>
		/// Also false in Discrete mode, where the vertical scroll bar steps pages rather than
		/// pixels.
		/// </summary>
		public bool CanScrollVertically
		{
			get
			{
				if (base.VScrollBar.Maximum > base.VScrollBar.LargeChange)
				{
					return base.Scroller.ScrollMode != ItemScrollerScrollModes.Discrete;
				}
				return false;
			}
		}

		/// <summary>
		/// The first item the scroller's traverser yields, or null when there are no items.
		/// </summary>
		public RadFixedPage CurrentPage
		{
			get
			{
				IEnumerator enumerator = base.Scroller.Traverser.GetEnumerator();
				enumerator.MoveNext();
				return enumerator.Current as RadFixedPage;
			}
		}

		public void ShowCaret()
		{
			RadFixedPageElement focusedPage = GetFocusedPage();
			if (focusedPage != null)
			{
				focusedPage.ShowCaret();
			}
		}

		public void HideCaret()
		{
			RadFixedPageElement focusedPage = GetFocusedPage();
			if (focusedPage != null)
			{
				focusedPage.HideCaret();
			}
		}

		public Point GetScrollOffset()
		{
			return new Point(base.HScrollBar.Value, base.VScrollBar.Value);
		}

		/// <summary>
		/// Scrolls relative to the current position; a null offset counts as 0. The result goes to
		/// the base class's ScrollTo, not the clamping overload below.
		/// </summary>
		public void Scroll(double? offsetX, double? offsetY)
		{
			double currentX = base.HScrollBar.Value;
			double? dx = offsetX ?? 0.0;
			double? x;
			if (dx.HasValue)
			{
				x = currentX + dx.GetValueOrDefault();
			}
			else
			{
				x = null;
			}
			double currentY = base.VScrollBar.Value;
			double? dy = offsetY ?? 0.0;
			double? y;
			if (dy.HasValue)
			{
				y = currentY + dy.GetValueOrDefault();
			}
			else
			{
				y = null;
			}
			base.ScrollTo(x, y);
		}

		/// <summary>
		/// Each given axis is clamped to 0 through Maximum - LargeChange + 1 (for example 5000 and
		/// 600 give at most 4401); a null axis is left where it is.
		/// </summary>
		public void ScrollTo(double? x, double? y)
		{
			if (x.HasValue)
			{
				int horizontalValue = (int)x.Value;
				horizontalValue = Math.Max(0, Math.Min(base.HScrollBar.Maximum - base.HScrollBar.LargeChange + 1, horizontalValue));
				base.HScrollBar.Value = horizontalValue;
			}
			if (y.HasValue)
			{
				int verticalValue = (int)y.Value;
				verticalValue = Math.Max(0, Math.Min(base.VScrollBar.Maximum - base.VScrollBar.LargeChange + 1, verticalValue));
				base.VScrollBar.Value = verticalValue;
			}
		}

		/// <summary>
		/// Shifts the point by the scroll offsets, hit-tests for a page element and divides by
		/// ScaleFactor to get page coordinates. It then remaps them for the rotation using the
		/// element's on-screen width or height; at 90 degrees (x, y) becomes (y, width - x).
		/// Returns whether a page was hit; location is empty otherwise.
		/// </summary>
		public bool GetLocationFromViewPoint(Point viewPoint, out RadFixedPage page, out Point location)
		{
			viewPoint.Offset(-base.HScrollBar.Value, -base.VScrollBar.Value);
			RadFixedPageElement radFixedPageElement = base.ElementTree.GetElementAtPoint(viewPoint) as RadFixedPageElement;
			page = ((radFixedPageElement != null) ? radFixedPageElement.Data : null);
			if (radFixedPageElement != null)
			{
				int pageX = (int)((viewPoint.X - radFixedPageElement.ControlBoundingRectangle.X) / ScaleFactor);
				int pageY = (int)((viewPoint.Y - radFixedPageElement.ControlBoundingRectangle.Y) / ScaleFactor);
				location = new Point(pageX, pageY);
				switch (rotateAngle)
				{
				case RotationAngle.Degrees90:
					location = new Point(pageY, radFixedPageElement.ControlBoundingRectangle.Width - pageX);
					break;
				case RotationAngle.Degrees180:
					location = new Point(radFixedPageElement.ControlBoundingRectangle.Width - pageX, radFixedPageElement.ControlBoundingRectangle.Height - pageY);
					break;
				case RotationAngle.Degrees270:
					location = new Point(radFixedPageElement.ControlBoundingRectangle.Height - pageY, pageX);
					break;
				}
			}
			else
			{
				location = Point.Empty;
			}
			return page != null;
		}

		/// <summary>
		/// GoToPage clamps its argument, so PageUp on the first page and PageDown on the last stay
		/// in range.
		/// </summary>
		public void PageUp()
		{
			if (CurrentPage != null)
			{
				GoToPage(CurrentPage.PageNo - 1);
			}
		}

		public void PageDown()
		{
			if (CurrentPage != null)
			{
				GoToPage(CurrentPage.PageNo + 1);
			}
		}

		/// <summary>
		/// pageNo is 1-based and clamped to the page range; 0 goes to page 1, and 99 in a 10-page
		/// document goes to page 10. The layout is then updated at once.
		/// </summary>
		public void GoToPage(int pageNo)
		{
			if (document != null && document.Pages.Count > 0)
			{
				pageNo = Math.Min(document.Pages.Count, Math.Max(1, pageNo));
				base.Scroller.ScrollToItem(document.Pages[pageNo - 1]);
				InvalidateMeasure(true);
				UpdateLayout();
				Invalidate();
			}
		}

		/// <summary>
		/// Ignores destinations with no page or belonging to another document. Positive offsets are
		/// scaled from page units to pixels. Example: a page at offset 1640 with offsetY 100 at
		/// scale 1.5 scrolls to 1640 + 12 + 150 = 1802.
		/// </summary>
		public void GoToDestination(Destination dest)
		{
			if (dest == null || dest.Page == null || Document != dest.Page.Document)
			{
				return;
			}
			dest.TryGetHorizontalOffsetOnPage(new System.Windows.Size(Size.Width, Size.Height), out double offsetX);
			dest.TryGetVerticalOffsetOnPage(new System.Windows.Size(Size.Width, Size.Height), out double offsetY);
			double pageOffset = GetPageVerticalOffset(dest.Page) + DefaulOffset;
			if (offsetX > 0.0)
			{
				offsetX *= ScaleFactor;
			}
			if (offsetY > 0.0)
			{
				offsetY *= ScaleFactor;
			}
			ScrollTo(offsetX, pageOffset + offsetY);
		}

		public void UpdatePresenterLayout()
		{
			InvalidateMeasure(true);
			UpdateLayout();
		}

		/// <summary>
		/// Creates the default element, lets PageElementCreating replace it, and returns the
		/// element the args hold afterwards.
		/// </summary>
		public virtual IVirtualizedElement<RadFixedPage> CreatePageElement(RadFixedPage data, object context)
		{
			RadFixedPageElementEventArgs radFixedPageElementEventArgs = new RadFixedPageElementEventArgs(new RadFixedPageElement(data, this));
			OnPageElementCreating(radFixedPageElementEventArgs);
			return radFixedPageElementEventArgs.PageElement;
		}

		/// <summary>
		/// Returns the page count to print, or 0 without a document. When printing to paper with
		/// AutoPortraitLandscape on, it sets sender.Landscape from the pages' width and height
		/// before printing starts; preview skips this.
		/// </summary>
		int IPrintable.BeginPrint(RadPrintDocument sender, PrintEventArgs args)
		{
			if (document == null)
			{
				return 0;
			}
			isPrintingToPreview = args.PrintAction == PrintAction.PrintToPreview;
			if (!isPrintingToPreview && sender.AutoPortraitLandscape)
			{
				bool flag = false;
				for (int i = 0; i < document.Pages.Count; i++)
				{
					bool landscape = document.Pages[i].ActualWidth > document.Pages[i].ActualHeight;
					sender.Landscape = landscape;
					if (i > 0 && flag != landscape)
					{
						sender.Landscape = false;
						break;
					}
				}
			}
			return document.Pages.Count;
		}

		bool IPrintable.EndPrint(RadPrintDocument sender, PrintEventArgs args)
		{
			return true;
		}

		/// <summary>
		/// Lays one page out inside the margins, header and footer, with a header or footer counted
		/// only when one of its texts is set. The page is scaled uniformly unless
		/// PrintScalePageToPaperSize is on, then centered. Example: a 612 by 792 page in a 750 by
		/// 1000 area scales by 1.225 and is shifted down about 14.9.
		/// </summary>
		bool IPrintable.PrintPage(int pageNumber, RadPrintDocument sender, PrintPageEventArgs args)
		{
			if (document == null)
			{
				return false;
			}
			FixedPageRenderer fixedPageRenderer = new FixedPageRenderer(this);
			RadFixedPage radFixedPage = ((pageNumber != 0) ? document.Pages[pageNumber - 1] : CurrentPage);
			using (radFixedPage.InternalRadFixedPage.Document.PublicDocument.CacheManager.BeginUsingPageContent(radFixedPage))
			{
				Margins margins = sender.DefaultPageSettings.Margins;
				int headerHeight = ((string.IsNullOrEmpty(sender.RightHeader) && string.IsNullOrEmpty(sender.LeftHeader) && string.IsNullOrEmpty(sender.MiddleHeader)) ? 0 : sender.HeaderHeight);
				int footerHeight = ((string.IsNullOrEmpty(sender.RightFooter) && string.IsNullOrEmpty(sender.LeftFooter) && string.IsNullOrEmpty(sender.MiddleFooter)) ? 0 : sender.FooterHeight);
				int x = margins.Left;
				int y = headerHeight + margins.Top;
				bool isHorizontal = radFixedPage.ActualHeight < radFixedPage.ActualWidth;
				// Printing uses the printer's printable area, with width and height swapped for
				// landscape output; preview uses the full page bounds.
				RectangleF printableRect = ((!isPrintingToPreview) ? sender.DefaultPageSettings.PrintableArea : ((RectangleF)sender.DefaultPageSettings.Bounds));
				if (!isPrintingToPreview && ((sender.AutoPortraitLandscape && isHorizontal) || sender.Landscape))
				{
					printableRect.Width = sender.DefaultPageSettings.PrintableArea.Height;
					printableRect.Height = sender.DefaultPageSettings.PrintableArea.Width;
				}
				float height = printableRect.Height;
				height -= (float)(headerHeight + footerHeight + margins.Top + margins.Bottom);
				float width = printableRect.Width;
				width -= (float)(margins.Left + margins.Right);
				RectangleF bounds = new RectangleF(x, y, width, height);
				// A page wider than tall printed on portrait paper with AutoPortraitLandscape is
				// turned by the printer's landscape angle around the center of the visible clip.
				bool rotate = isHorizontal && !isPrintingToPreview && sender.AutoPortraitLandscape && !sender.Landscape;
				double scaleX = bounds.Width / radFixedPage.ActualWidth;
				double scaleY = bounds.Height / radFixedPage.ActualHeight;
				double uniformScale = Math.Min(scaleX, scaleY);
				if (!PrintScalePageToPaperSize)
				{
					scaleX = uniformScale;
					scaleY = uniformScale;
				}
				Graphics graphics = args.Graphics;
				float marginX = (float)Math.Abs(bounds.Width - radFixedPage.ActualWidth * scaleX) / 2f;
				float marginY = (float)Math.Abs(bounds.Height - radFixedPage.ActualHeight * scaleY) / 2f;
				// The graphics state is saved before and restored after drawing so the transforms
				// do not carry over to header or footer drawing.
				GraphicsState gstate = graphics.Save();
				graphics.TranslateTransform(bounds.X + marginX, bounds.Y + marginY);
				graphics.ScaleTransform((float)scaleX, (float)scaleY);
				if (rotate)
				{
					graphics.TranslateTransform(graphics.VisibleClipBounds.Width / 2f, graphics.VisibleClipBounds.Height / 2f);
					graphics.RotateTransform(sender.PrinterSettings.LandscapeAngle);
					graphics.TranslateTransform((0f - graphics.VisibleClipBounds.Width) / 2f, (0f - graphics.VisibleClipBounds.Height) / 2f);
				}
				fixedPageRenderer.DrawPage(radFixedPage.InternalRadFixedPage.Content, graphics, radFixedPage.InternalRadFixedPage.TransformMatrix, radFixedPage.InternalRadFixedPage.Annotations);
				graphics.Restore(gstate);
			}
			// Tells the print document to continue while the 1-based pageNumber is below the page
			// count.
			return pageNumber < document.Pages.Count;
		}

		Form IPrintable.GetSettingsDialog(RadPrintDocument document)
		{
			return new PdfPrintSettingsDialog(document);
		}

		public virtual void Print()
		{
			Print(showPrinterSettings: false);
		}

		public virtual void Print(bool showPrinterSettings)
		{
			RadPrintDocument document = new RadPrintDocument();
			Print(showPrinterSettings, document);
		}

		/// <summary>
		/// The parameter hides the document field, so the null check applies to the print document.
		/// With showPrinterSettings, printing happens only when the dialog returns OK.
		/// </summary>
		public virtual void Print(bool showPrinterSettings, RadPrintDocument document)
		{
			if (document == null)
			{
				return;
			}
			document.AssociatedObject = this;
			UpdatePrintLandscapeMode(document);
			if (showPrinterSettings)
			{
				PrintDialog printDialog = new PrintDialog();
				printDialog.Document = document;
				printDialog.AllowPrintToFile = true;
				printDialog.AllowCurrentPage = true;
				printDialog.AllowSelection = true;
				printDialog.AllowSomePages = true;
				printDialog.UseEXDialog = true;
				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					document.Print();
					ControlTraceMonitor.TrackAtomicFeature(this, "Print");
				}
				return;
			}
			document.Print();
			ControlTraceMonitor.TrackAtomicFeature(this, "Print");
		}

		/// <summary>
		/// Starts preview with zero margins and the orientation chosen by PrintOrientation.
		/// </summary>
		public virtual void PrintPreview()
		{
			RadPrintDocument radPrintDocument = new RadPrintDocument();
			radPrintDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
			UpdatePrintLandscapeMode(radPrintDocument);
			PrintPreview(radPrintDocument);
		}

		public virtual void PrintPreview(RadPrintDocument document)
		{
			if (document != null)
			{
				document.AssociatedObject = this;
				PdfPrintPreviewDialog pdfPrintPreviewDialog = new PdfPrintPreviewDialog(document);
				pdfPrintPreviewDialog.ThemeName = ((RadControl)base.ElementTree.Control).ThemeName;
				ControlTraceMonitor.TrackAtomicFeature(this, "PrintPreview");
				// The dialog is shown only when its DialogResult is not already Abort after
				// construction, and it is disposed either way.
				if (pdfPrintPreviewDialog.DialogResult != DialogResult.Abort)
				{
					pdfPrintPreviewDialog.ShowDialog();
				}
				pdfPrintPreviewDialog.Dispose();
			}
		}

		/// <summary>
		/// Auto chooses landscape when the first page is wider than tall and leaves the setting
		/// unchanged for an empty document.
		/// </summary>
		private void UpdatePrintLandscapeMode(RadPrintDocument printDocument)
		{
			switch (PrintOrientation)
			{
			case PrintOrientation.Auto:
				if (document != null && document.Pages != null && document.Pages.Count >= 1)
				{
					printDocument.Landscape = Document.Pages[0].ActualWidth > Document.Pages[0].ActualHeight;
				}
				break;
			case PrintOrientation.Portrait:
				printDocument.Landscape = false;
				break;
			case PrintOrientation.Landscape:
				printDocument.Landscape = true;
				break;
			}
		}

		internal FixedPagePreRenderer FixedPagePreRenderer => fixedPagePreRenderer;

		/// <summary>
		/// Sorts ascending by usage stamp, so the least recently used pages come first.
		/// </summary>
		private int CachedPagesComparer(KeyValuePair<RadFixedPage, long> A, KeyValuePair<RadFixedPage, long> B)
		{
			return A.Value.CompareTo(B.Value);
		}

		/// <summary>
		/// Re-encodes the rendered image as PNG and decodes a new Image from it, so the cached
		/// entry is a separate object from rendered. Example: with capacity 16, a 17th entry gives
		/// an excess of 1, and the page with the smallest stamp is removed from both dictionaries.
		/// </summary>
		internal void CachePage(RadFixedPage page, Image rendered)
		{
			MemoryStream memoryStream = new MemoryStream();
			rendered.Save(memoryStream, ImageFormat.Png);
			Image value = Image.FromStream(memoryStream);
			memoryStream.Dispose();
			cachedPages[page] = value;
			pageUsage[page] = ++cacheCounter;
			int cacheCapacity = GetCacheCapacity();
			if (cachedPages.Count <= cacheCapacity)
			{
				return;
			}
			List<KeyValuePair<RadFixedPage, long>> byAge = new List<KeyValuePair<RadFixedPage, long>>(pageUsage);
			byAge.Sort(CachedPagesComparer);
			int excess = cachedPages.Count - cacheCapacity;
			for (int i = 0; i < Math.Min(byAge.Count, excess); i++)
			{
				if (cachedPages.ContainsKey(byAge[i].Key))
				{
					cachedPages.Remove(byAge[i].Key);
					pageUsage.Remove(byAge[i].Key);
				}
			}
		}

		internal bool IsPageCached(RadFixedPage page)
		{
			return cachedPages.ContainsKey(page);
		}

		/// <summary>
		/// A hit refreshes the page's stamp, which turns eviction into least-recently-used order.
		/// </summary>
		internal Image GetCachedPage(RadFixedPage page)
		{
			if (cachedPages.ContainsKey(page))
			{
				pageUsage[page] = ++cacheCounter;
				return cachedPages[page];
			}
			return null;
		}

		internal int GetCacheCapacity()
		{
			return Math.Max(cacheCapacity, 1);
		}

		internal void ClearCache()
		{
			cachedPages.Clear();
			pageUsage.Clear();
			cacheCounter = 0L;
		}

		/// <summary>
		/// Stops background pre-rendering while painting and restarts it afterwards only for
		/// documents with more than one page.
		/// </summary>
		protected override void PaintChildren(IGraphics graphics, Rectangle clipRectange, float angle, SizeF scale, bool useRelativeTransformation)
		{
			fixedPagePreRenderer.Stop();
			base.PaintChildren(graphics, clipRectange, angle, scale, useRelativeTransformation);
			if (document != null && document.Pages.Count > 1)
			{
				fixedPagePreRenderer.Start();
			}
		}

		/// <summary>
		/// True for 0 and 180 degrees, where page width runs across the screen; false for 90 and
		/// 270.
		/// </summary>
		internal bool IsVertivcal
		{
			get
			{
				if (rotateAngle != RotationAngle.Degrees0)
				{
					return rotateAngle == RotationAngle.Degrees180;
				}
				return true;
			}
		}

		/// <summary>
		/// The setter rebuilds the view even when the same angle is assigned again.
		/// </summary>
		[DefaultValue(RotationAngle.Degrees0)]
		public RotationAngle RotateAngle
		{
			[DebuggerNonUserCode]
			get
			{
				return rotateAngle;
			}
			set
			{
				rotateAngle = value;
				RotateCore();
			}
		}

		public SignatureValidationProperties SignatureValidationProperties
		{
			[DebuggerNonUserCode]
			get
			{
				return signatureValidationProperties;
			}
			[DebuggerNonUserCode]
			set
			{
				signatureValidationProperties = value;
			}
		}

		[DefaultValue(16), Description("Set or get the maximum number of the cached pages."), Browsable(false)]
		public int CacheCapacity
		{
			[DebuggerNonUserCode]
			get
			{
				return cacheCapacity;
			}
			[DebuggerNonUserCode]
			set
			{
				cacheCapacity = value;
			}
		}

		public void Rotate(RotationAngle angle)
		{
			rotateAngle = angle;
			RotateCore();
		}

		/// <summary>
		/// Clears cached images and realized elements so every page is rebuilt at the new angle,
		/// recalculates items and scroll range, then re-applies any active fit.
		/// </summary>
		private void RotateCore()
		{
			ClearCache();
			base.ViewElement.Children.Clear();
			base.ViewElement.InvalidateMeasure(true);
			base.ViewElement.UpdateItems();
			base.Scroller.UpdateScrollRange();
			if (fitToWidth)
			{
				FitPageToWidthCore();
			}
			if (FitFullPage)
			{
				FitToFullPage();
			}
			Invalidate();
		}

		/// <summary>
		/// Requires a RadPdfViewerContainer ancestor; the panel is shown only when the document has
		/// signatures.
		/// </summary>
		public void ShowSignaturePanel()
		{
			RadPdfViewerContainer radPdfViewerContainer = this.FindAncestor<RadPdfViewerContainer>();
			if (radPdfViewerContainer.SignatureElement.HasSignatures(Document))
			{
				radPdfViewerContainer.SignatureElement.Visibility = ElementVisibility.Visible;
			}
		}

		public void HideSignaturePanel()
		{
			RadPdfViewerContainer radPdfViewerContainer = this.FindAncestor<RadPdfViewerContainer>();
			radPdfViewerContainer.SignatureElement.Visibility = ElementVisibility.Collapsed;
		}

		/// <summary>
		/// Forwards subscriptions to the container's signature element, so a RadPdfViewerContainer
		/// ancestor must exist when handlers are added or removed.
		/// </summary>
		public event EventHandler PdfSignaturePanelVisibilityChanged
		{
			add
			{
				RadPdfViewerContainer radPdfViewerContainer = this.FindAncestor<RadPdfViewerContainer>();
				radPdfViewerContainer.SignatureElement.PdfSignaturePanelVisibilityChanged += value;
			}
			remove
			{
				RadPdfViewerContainer radPdfViewerContainer = this.FindAncestor<RadPdfViewerContainer>();
				radPdfViewerContainer.SignatureElement.PdfSignaturePanelVisibilityChanged -= value;
			}
		}

		/// <summary>
		/// Returns true when the dialog is disabled or has been shown modally; returns false and
		/// disposes the dialog when validation yields no results.
		/// </summary>
		internal bool ShowSignatureDialog(SignatureField signatureField)
		{
			SignatureValidationDialog signatureValidationDialog = new SignatureValidationDialog(this, signatureField);
			if (!AllowSignatureDialog)
			{
				return true;
			}
			if (signatureValidationDialog.ValidateSignatures().Count > 0)
			{
				signatureValidationDialog.ThemeName = base.ElementTree.ThemeName;
				ThemeResolutionService.ApplyThemeToControlTree(signatureValidationDialog, signatureValidationDialog.ThemeName);
				signatureValidationDialog.ShowDialog();
				return true;
			}
			signatureValidationDialog.Dispose();
			return false;
		}

		/// <summary>
		/// The dialog is built first and shown modally only when AllowSignSignatureDialog is true.
		/// </summary>
		internal void ShowSignSignatureDialog(SignatureField signatureField)
		{
			SignSignatureDialog signSignatureDialog = new SignSignatureDialog(this, signatureField);
			if (AllowSignSignatureDialog)
			{
				signSignatureDialog.ThemeName = base.ElementTree.ThemeName;
				ThemeResolutionService.ApplyThemeToControlTree(signSignatureDialog, signSignatureDialog.ThemeName);
				signSignatureDialog.ShowDialog();
			}
		}
	}
}
