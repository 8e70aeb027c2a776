/*
 * Turns left-button presses, drags and caret moves into text selection on a PDF viewer, and acts
 * only while the presenter is in text-selection mode. A button-down captures the mouse and is
 * sorted into a single click or a multi-click series by timing. A single click starts tracking.
 * Moving past a small threshold turns tracking into a select-drag. Repeated clicks select a word
 * or a line. The caret's PositionChanging and PositionChanged events share lastCaretPosition and
 * the state flags with the mouse methods, so caret moves made here do not cancel the selection. A
 * timer scrolls the view while a drag sits near the presenter's edges.
 */
namespace Telerik.WinControls.PdfViewer.MouseHandlers
{
	using System;
	using System.Windows.Forms;
	using Telerik.Fixed.Legacy;
	using Telerik.WinControls.PdfViewer.MouseHandlers.Args;
	using Telerik.WinControls.UI;
	using Telerik.Windows.Documents.Fixed.Model;
	using Telerik.Windows.Documents.Fixed.Text;

	internal class SelectionHandler : MouseHandlerBase
	{
		/// <summary>
		/// A drag starts only when the pointer moves more than this many units from the button-down
		/// point on either axis.
		/// </summary>
		private static readonly int MOUSE_MOVE_THRESHOLD = 3;
		/// <summary>
		/// Milliseconds within which a new button-down counts as the next click of a multi-click
		/// series.
		/// </summary>
		private static readonly double CLICK_TIMESPAN = 400;
		/// <summary>
		/// Width in view units of the edge band where dragging auto-scrolls; it also caps the
		/// scroll step per tick on each axis.
		/// </summary>
		private static readonly double DRAG_MARGIN = 32;

		/// <summary>
		/// Holds the caret as it was just before the latest caret move and anchors shift-extended
		/// selection; IsPositionOverText also overwrites it.
		/// </summary>
		private TextPosition lastCaretPosition;

		/// <summary>
		/// True from a single button-down until a drag starts or the button is released; while set,
		/// a caret move without Shift keeps the selection.
		/// </summary>
		private bool isTracking;
		private bool isClickSelecting;
		private bool isSelectDragging;
		/// <summary>
		/// Set when the press lands inside the current selection, so moving the caret and clearing
		/// the selection wait for release.
		/// </summary>
		private bool moveCaretOnMouseUp;

		/// <summary>
		/// In document coordinates (scroll offset applied): the press point until a drag starts,
		/// then the latest pointer point.
		/// </summary>
		private Point lastTrackingPosition;
		private TextPosition dragStartPosition;
		private bool shiftPressed;

		private int subsequentClicks;
		private DateTime lastRegisteredButtonDown;

		private Point lastMousePositionInView;
		/// <summary>
		/// Windows Forms timer, so Tick runs on the UI thread every 50 ms while a drag stays in the
		/// edge band.
		/// </summary>
		private readonly Timer dragTimer;
		private Point dragScrollDirection;

		public SelectionHandler(MouseHandlersController controller, IFixedDocumentPresenter presenter)
			: base(controller, presenter)
		{
			this.dragTimer = new Timer();
			this.dragTimer.Interval = 50;
			this.dragTimer.Tick += this.DragTimer_Tick;
		}

		internal bool IsSelectionEnabled
		{
			get
			{
				return this.Presenter.Mode == FixedDocumentViewerMode.TextSelection;
			}
		}

		internal bool IsDragging
		{
			get
			{
				return this.isSelectDragging;
			}
		}

		public override string Name
		{
			get
			{
				return DefaultMouseHandlers.SelectionHandler;
			}
		}

		/// <summary>
		/// Maps a view point to a page and a point on that page, then moves the position onto that
		/// page's text; false when no page lies under the point, otherwise the result of
		/// MoveToLocation.
		/// </summary>
		internal bool MoveTextPositionToPositionInView(TextPosition textPosition, Point positionInView)
		{
			RadFixedPage fixedPage;
			System.Drawing.Point pointInPage;
			if (this.Presenter.GetLocationFromViewPoint((System.Drawing.Point)positionInView, out fixedPage, out pointInPage))
			{
				TextPage textPage = fixedPage.Document.InternalDocument.TextDocument.GetTextPage(fixedPage.InternalRadFixedPage);

				return textPosition.MoveToLocation(textPage, new System.Windows.Point(pointInPage.X, pointInPage.Y));
			}

			return false;
		}

		/// <summary>
		/// Always resets the flags; returns whether there was a selection to clear.
		/// </summary>
		private bool CancelSelection()
		{
			this.ClearStateFlags();

			if (this.Document.Selection.IsEmpty)
			{
				return false;
			}

			this.Document.Selection.Clear();

			return true;
		}

		private void RegisterDocumentSingleMouseDown(bool ctrlPressed, bool shiftPressed, Point position)
		{
			if (!this.IsSelectionEnabled)
			{
				return;
			}

			this.isClickSelecting = false;

			// A second press while still tracking changes nothing.
			if (this.isTracking)
			{
				return;
			}

			if (this.isSelectDragging)
			{
				this.MouseLeftButtonUp();
				// Happens when the mouse is down and the user alt+tabs to another app.
				return;
			}

			this.isTracking = true;
			this.shiftPressed = shiftPressed;

			TextPosition clickPosition = new TextPosition(this.Document);
			this.MoveTextPositionToPositionInView(clickPosition, position);

			// Pressing inside the selection keeps it, so a drag from there starts no new
			// selection; a plain release instead places the caret and clears it.
			if (this.Document.Selection.ContainsPosition(clickPosition))
			{
				this.moveCaretOnMouseUp = true;
				return;
			}

			// With Ctrl or Shift the selection survives; with Shift the caret move that follows
			// extends it from the old caret.
			if (!ctrlPressed && !shiftPressed)
			{
				this.Document.Selection.Clear();
			}
		}

		private void RegisterMultipleMouseDown(bool ctrlPressed, bool shiftPressed, Point position)
		{
			if (!this.IsSelectionEnabled)
			{
				return;
			}

			if (!ctrlPressed)
			{
				this.Document.Selection.Clear();
			}

			this.isClickSelecting = true;
			this.isTracking = true;
			this.isSelectDragging = false;

			// Odd counts select a word, even counts a line: a quick second click gives 1 (word), a
			// third gives 2 (line).
			if (this.subsequentClicks % 2 == 1)
			{
				this.SelectWord(position);
			}
			else
			{
				this.SelectLine(position);
			}
		}

		/// <summary>
		/// lastRegisteredButtonDown starts at DateTime.MinValue, so the first press always counts
		/// as single and resets the count to 0.
		/// </summary>
		private bool CheckMultipleClick()
		{
			DateTime prev = this.lastRegisteredButtonDown;
			this.lastRegisteredButtonDown = DateTime.Now;

			if (this.lastRegisteredButtonDown - prev < TimeSpan.FromMilliseconds(CLICK_TIMESPAN))
			{
				this.subsequentClicks++;
				return true;
			}
			else
			{
				this.subsequentClicks = 0;
				return false;
			}
		}

		/// <summary>
		/// Empty selection: span from the caret before the move to the new caret; otherwise only
		/// the end moves, keeping the anchor.
		/// </summary>
		private void UpdateSelection()
		{
			if (this.Document.Selection.IsEmpty)
			{
				this.Document.Selection.SetSelection(this.lastCaretPosition, this.Document.CaretPosition);
			}
			else
			{
				this.Document.Selection.SetSelectionEnd(this.Document.CaretPosition);
			}
		}

		private void UpdateSelectionAndCaretPosition()
		{
			// Acts only during a select-drag, so callers must run it before ClearStateFlags.
			if (this.isSelectDragging)
			{
				TextPosition newPosition = new TextPosition(this.Document);
				if (this.MoveTextPositionToPositionInView(newPosition, this.lastTrackingPosition))
				{
					// The caret moves before the selection end is set, and
					// HandleCaretPositionChanged ignores changes while dragging, so these moves
					// leave the selection as set here.
					if (newPosition != this.Document.CaretPosition)
					{
						this.Document.CaretPosition.MoveToPosition(newPosition);
						this.Document.Selection.SetSelectionEnd(newPosition);
						this.Document.CaretPosition.MoveToPosition(newPosition);
					}
				}
			}
		}

		private void ClearStateFlags()
		{
			this.isTracking = false;
			this.isSelectDragging = false;
			this.isClickSelecting = false;
			this.moveCaretOnMouseUp = false;
		}

		private void SelectWord(Point position)
		{
			TextPosition newPosition = new TextPosition(this.Document);
			if (newPosition != null)
			{
				if (!this.MoveTextPositionToPositionInView(newPosition, position))
				{
					return;
				}

				// Copies of the hit position are moved to the word bounds, leaving newPosition
				// untouched.
				TextPosition start = new TextPosition(newPosition);
				start.MoveToCurrentWordStart();

				TextPosition end = new TextPosition(newPosition);
				end.MoveToCurrentWordEnd();

				// The caret moves before SetSelection, so the caret-change handling finishes
				// before the final range is set.
				this.Document.CaretPosition.MoveToPosition(end);
				this.Document.Selection.SetSelection(start, end);
			}
		}

		private void SelectLine(Point position)
		{
			TextPosition newPosition = new TextPosition(this.Document);
			if (newPosition != null)
			{
				if (!this.MoveTextPositionToPositionInView(newPosition, position))
				{
					return;
				}

				TextPosition start = new TextPosition(newPosition);
				start.MoveToLineStart();

				TextPosition end = new TextPosition(newPosition);
				end.MoveToLineEnd();

				this.Document.CaretPosition.MoveToPosition(end);
				this.Document.Selection.SetSelection(start, end);
			}
		}

		/// <summary>
		/// Takes raw view coordinates, not scroll-offset ones, because the edge band is measured on
		/// the presenter element.
		/// </summary>
		private void UpdateSelection(Point position)
		{
			RadElement element = this.Presenter as RadElement;
			if (element == null)
			{
				return;
			}

			this.lastMousePositionInView = position;

			if (this.IsDragging)
			{
				// No auto-scroll when the element is 64 units or less on either side, since the
				// inner area would be empty.
				if (element.Size.Width > 2 * DRAG_MARGIN && element.Size.Height > 2 * DRAG_MARGIN)
				{
					Rect acceptableArea = new Rect(
						DRAG_MARGIN,
						DRAG_MARGIN,
						element.Size.Width - 2 * DRAG_MARGIN,
						element.Size.Height - 2 * DRAG_MARGIN);

					if (!acceptableArea.Contains(this.lastMousePositionInView))
					{
						if (this.lastMousePositionInView.Y < acceptableArea.Top)
						{
							// Step is the distance past the band edge, capped at the margin:
							// height 400 gives a band bottom of 368, so Y=380 scrolls +12 per
							// tick, Y=10 gives -22 and Y=-50 is capped to -32.
							this.dragScrollDirection.Y = Math.Max(this.lastMousePositionInView.Y - acceptableArea.Top, -DRAG_MARGIN);
						}
						else if (this.lastMousePositionInView.Y > acceptableArea.Bottom)
						{
							this.dragScrollDirection.Y = Math.Min(this.lastMousePositionInView.Y - acceptableArea.Bottom, DRAG_MARGIN);
						}
						else
						{
							this.dragScrollDirection.Y = 0;
						}

						if (this.lastMousePositionInView.X < acceptableArea.Left)
						{
							this.dragScrollDirection.X = Math.Max(this.lastMousePositionInView.X - acceptableArea.Left, -DRAG_MARGIN);
						}
						else if (this.lastMousePositionInView.X > acceptableArea.Right)
						{
							this.dragScrollDirection.X = Math.Min(this.lastMousePositionInView.X - acceptableArea.Right, DRAG_MARGIN);
						}
						else
						{
							this.dragScrollDirection.X = 0;
						}

						if (!this.dragTimer.Enabled)
						{
							this.dragTimer.Start();
						}
					}
					else
					{
						// Back inside the band the scrolling stops; the timer also stops itself
						// once dragging ends.
						this.dragTimer.Stop();
					}
				}
			}
		}

		private void MouseLeftButtonUp()
		{
			this.ReleaseMouseCapture();

			if (this.moveCaretOnMouseUp)
			{
				// Flags are cleared first so the caret move is handled as untracked; the selection
				// is then cleared.
				this.ClearStateFlags();
				this.MoveTextPositionToPositionInView(this.Document.CaretPosition, this.lastTrackingPosition);
				this.CancelSelection();
			}
			else
			{
				// Final update while isSelectDragging is still set, then the flags are reset.
				this.UpdateSelectionAndCaretPosition();
				this.ClearStateFlags();
			}
		}

		private void AttachDocumentEvents(RadFixedDocument document)
		{
			if (document == null)
			{
				return;
			}

			document.CaretPosition.PositionChanging += this.CaretPosition_PositionChanging;
			document.CaretPosition.PositionChanged += this.CaretPosition_PositionChanged;
		}

		private void DetachDocumentEvents(RadFixedDocument document)
		{
			if (document == null)
			{
				return;
			}

			document.CaretPosition.PositionChanging -= this.CaretPosition_PositionChanging;
			document.CaretPosition.PositionChanged -= this.CaretPosition_PositionChanged;
		}

		private bool IsPositionOverText(Point position)
		{
			// Reuses lastCaretPosition as scratch; HandleCaretPositionChanging reloads it from the
			// caret before each caret move.
			return this.MoveTextPositionToPositionInView(this.lastCaretPosition, position);
		}

		internal void HandleCaretPositionChanging(bool isShiftPressed)
		{
			if (!this.IsSelectionEnabled)
			{
				return;
			}

			// Captures the caret before it changes, for UpdateSelection to use as an anchor.
			this.lastCaretPosition.MoveToPosition(this.Document.CaretPosition);
		}

		internal void HandleCaretPositionChanged(bool isCtrlPressed, bool isShiftPressed)
		{
			// During a drag the mouse code sets caret and selection itself.
			if (!this.IsSelectionEnabled || this.isSelectDragging)
			{
				return;
			}

			if (isShiftPressed)
			{
				this.UpdateSelection();
			}
			else if (!this.isTracking)
			{
				this.CancelSelection();
			}
		}

		public override void Initialize(RadFixedDocument document)
		{
			// Detach from the document held before the call, then attach to the new one, so
			// handlers never stay on a replaced document.
			this.DetachDocumentEvents(this.Document);

			base.Initialize(document);
			this.lastCaretPosition = new TextPosition(document);

			this.AttachDocumentEvents(document);
		}

		public override void Release()
		{
			this.DetachDocumentEvents(this.Document);

			this.lastCaretPosition = null;
			this.dragStartPosition = null;

			base.Release();
		}

		public override Cursor GetCursor(Point position)
		{
			if (this.IsSelectionEnabled && this.IsPositionOverText(this.GetPositionWithScrollOffset(position)))
			{
				return Cursors.IBeam;
			}

			return base.GetCursor(position);
		}

		public override bool ShouldHandleMouse(Point position)
		{
			return this.IsSelectionEnabled;
		}

		public override void RegisterMouseLeftButtonDown(MouseLeftButtonDownArgs args)
		{
			if (!this.IsSelectionEnabled)
			{
				if (this.Document != null)
				{
					this.Document.Selection.Clear();
				}
				return;
			}

			this.CaptureMouse();

			Point positionInDocument = this.GetPositionWithScrollOffset(args.Position);

			this.lastTrackingPosition = positionInDocument;

			// A press within 400 ms of the previous one continues the click series.
			if (!this.CheckMultipleClick())
			{
				this.RegisterDocumentSingleMouseDown(args.CtrlPressed, args.ShiftPressed, positionInDocument);
			}
			else
			{
				this.RegisterMultipleMouseDown(args.CtrlPressed, args.ShiftPressed, positionInDocument);
			}

			// Caret follows a plain click; click-selection has already placed it, and a press
			// inside the selection waits for release.
			if (!this.isClickSelecting && !this.moveCaretOnMouseUp)
			{
				this.MoveTextPositionToPositionInView(this.Document.CaretPosition, positionInDocument);
			}

			args.IsHandled = true;
		}

		public override void RegisterMouseLeftButtonDownMultipleTimes(MouseLeftButtonDownMultipleTimesArgs args)
		{
			if (!this.IsSelectionEnabled)
			{
				if (this.Document != null)
				{
					this.Document.Selection.Clear();
				}
				return;
			}

			// The count comes from the caller here, not from CheckMultipleClick timing.
			this.subsequentClicks = args.Count;

			Point positionInDocument = this.GetPositionWithScrollOffset(args.Position);

			this.RegisterMultipleMouseDown(args.CtrlPressed, args.ShiftPressed, positionInDocument);

			args.IsHandled = true;
		}

		public override void RegisterMouseLeftButtonUp(MouseHandlerArgs args)
		{
			if (!this.IsSelectionEnabled)
			{
				return;
			}

			this.MouseLeftButtonUp();

			args.IsHandled = true;
		}

		public override void RegisterMouseMove(MouseMoveArgs args)
		{
			if (!this.IsSelectionEnabled)
			{
				return;
			}

			Point positionInDocument = this.GetPositionWithScrollOffset(args.Position);

			// Auto-scroll is checked before the no-move early return, so a still pointer in the
			// edge band keeps scrolling.
			this.UpdateSelection(args.Position);

			if (this.lastTrackingPosition == positionInDocument)
			{
				return;
			}

			// Any real movement ends a multi-click series.
			this.lastRegisteredButtonDown = DateTime.MinValue;
			this.subsequentClicks = 0;

			this.isClickSelecting = false;

			if (this.isTracking && !this.isSelectDragging)
			{
				double dx = Math.Abs(this.lastTrackingPosition.X - positionInDocument.X);
				double dy = Math.Abs(this.lastTrackingPosition.Y - positionInDocument.Y);

				// Largest single-axis distance: from (10,10) to (14,11), dx=4 > 3 starts a drag.
				if (Math.Max(dx, dy) > MOUSE_MOVE_THRESHOLD)
				{
					this.isTracking = false;
					this.moveCaretOnMouseUp = false;

					this.dragStartPosition = new TextPosition(this.Document);
					// A press off text starts no drag; tracking is already off, so later moves
					// only update lastTrackingPosition.
					if (!this.MoveTextPositionToPositionInView(this.dragStartPosition, this.lastTrackingPosition))
					{
						return;
					}

					if (!this.Document.Selection.ContainsPosition(this.dragStartPosition))
					{
						this.isSelectDragging = true;

						if (!this.shiftPressed)
						{
							if (!this.isClickSelecting)
							{
								// Without Shift the drag anchors at the press point; with Shift
								// the existing selection is extended at once to the pointer.
								this.Document.Selection.SetSelectionStart(this.dragStartPosition);
							}

							this.lastTrackingPosition = positionInDocument;
						}
						else
						{
							this.lastTrackingPosition = positionInDocument;
							this.UpdateSelectionAndCaretPosition();
						}
					}
				}
			}
			else
			{
				this.lastTrackingPosition = positionInDocument;
				this.UpdateSelectionAndCaretPosition();
			}

			args.IsHandled = true;
		}

		private void CaretPosition_PositionChanging(object sender, EventArgs e)
		{
			// Modifier state is read at event time because caret events carry no key information.
			bool shiftPressed = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;

			this.HandleCaretPositionChanging(shiftPressed);
		}

		private void CaretPosition_PositionChanged(object sender, EventArgs e)
		{
			bool ctrlPressed = (Control.ModifierKeys & Keys.Control) == Keys.Control;
			bool shiftPressed = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;

			this.HandleCaretPositionChanged(ctrlPressed, shiftPressed);
		}

		private void DragTimer_Tick(object sender, EventArgs e)
		{
			// The timer stops itself once dragging has ended, for example after release.
			if (!this.IsDragging)
			{
				this.dragTimer.Stop();
				return;
			}

			if (this.Presenter != null)
			{
				this.Presenter.Scroll(this.dragScrollDirection.X, this.dragScrollDirection.Y);
			}
		}
	}
}
