/*
 * Adapts the WinControls element model to a layout- and brush-based element API with Width,
 * Height, alignments, brushes, cursor and render-transform origin. Most of these are plain fields
 * that raise a property-change notification only when the value actually changes. The first
 * measure runs OnApplyTemplate once. When a BorderBrush is set, the client rectangle shrinks by
 * BorderThickness and four border strips are painted after the children. Bounds changes are passed
 * on to the SizeChanged delegate, and the drop interface accepts nothing.
 */
namespace Telerik.WinControls.UI.Diagrams
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Telerik.WinControls;
	using Telerik.WinControls.Paint;
	using PointF = System.Drawing.PointF;
	using SizeF = System.Drawing.SizeF;
	using Point = System.Drawing.Point;
	using Size = System.Drawing.Size;
	using Color = System.Drawing.Color;
	using Font = System.Drawing.Font;
	using Image = System.Drawing.Image;
	using Brushes = System.Drawing.Brushes;

	public class FrameworkElement : UIElement, ISupportDrop
	{
		/// <summary>
		/// Registered with a null default, so an element has no render transform unless one is
		/// assigned.
		/// </summary>
		public static readonly RadProperty RenderTransformProperty = RadProperty.Register(
			"RenderTransform", typeof(Transform), typeof(FrameworkElement),
			new RadPropertyMetadata(null));

		/// <summary>
		/// Set by OnApplyTemplate; MeasureOverride checks it so the template hook runs once, before
		/// the first measure.
		/// </summary>
		private bool isTemplateApplied;

		public FrameworkElement()
		{
			this.ShouldPaint = true;
		}

		public static readonly RadProperty RenderTransformOriginProperty = RadProperty.Register(
			"RenderTransformOrigin", typeof(PointF), typeof(FrameworkElement),
			new RadPropertyMetadata(null));
		/// <summary>
		/// Backing field for RenderTransformOrigin, defaulting to the element's center (0.5, 0.5).
		/// </summary>
		private Telerik.Windows.Diagrams.Core.Point renderTransformOrigin = new Telerik.Windows.Diagrams.Core.Point(0.5, 0.5);

		public static readonly RadProperty CursorProperty = RadProperty.Register(
			"Cursor", typeof(Cursor), typeof(FrameworkElement),
			new RadPropertyMetadata(Cursors.Default));

		public static readonly RadProperty ForegroundProperty = RadProperty.Register(
			"Foreground", typeof(Color), typeof(FrameworkElement),
			new RadPropertyMetadata(System.Drawing.SystemColors.ControlText));

		public static readonly RadProperty HeightProperty = RadProperty.Register(
			"Height", typeof(double), typeof(FrameworkElement),
			new RadPropertyMetadata(0));

		public static readonly RadProperty WidthProperty = RadProperty.Register(
			"Width", typeof(double), typeof(FrameworkElement),
			new RadPropertyMetadata(0));

		private Cursor cursor;
		private Telerik.Windows.Diagrams.Core.Thickness mouseOverBorderThickness;
		private Brush borderBrush;
		private Brush background;
		private HorizontalAlignment horizontalAlignment;
		private VerticalAlignment verticalAlignment;
		private HorizontalAlignment horizontalContentAlignment;
		private VerticalAlignment verticalContentAlignment;

		protected override void InitializeFields()
		{
			base.InitializeFields();

			// Angle transforms rotate around the element's center, and the default transparent
			// back color lets the parent show through unless a Background brush is set.
			this.UseCenteredAngleTransform = true;
			this.BackColor = Colors.Transparent;
		}

		public virtual FlowDirection FlowDirection
		{
			get
			{
				// Derived from RightToLeft on every read; there is no setter.
				return this.RightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
			}
		}

		public virtual double Width
		{
			get
			{
				return this.Size.Width;
			}
			set
			{
				// NaN leaves the size untouched. Any other value is rounded (10.6 becomes 11) and
				// the current integer height is kept. AutoSize is turned off even when the width
				// is unchanged, so an explicit size wins over automatic sizing.
				if (!double.IsNaN(value) && this.Width != value)
				{
					this.Size = new Size((int)System.Math.Round(value), (int)this.Height);
				}
				if (!double.IsNaN(value))
				{
					this.AutoSize = false;
				}
			}
		}

		public virtual double Height
		{
			get
			{
				return this.Size.Height;
			}
			set
			{
				if (!double.IsNaN(value) && this.Height != value)
				{
					// Mirror of the Width setter: the height is rounded and the current width is
					// kept.
					this.Size = new Size((int)this.Width, (int)System.Math.Round(value));
				}

				if (!double.IsNaN(value))
				{
					this.AutoSize = false;
				}
			}
		}

		public double ActualHeight
		{
			get
			{
				// Reflects the rectangle the element actually occupies after layout, which can
				// differ from the requested Height.
				return this.ControlBoundingRectangle.Height;
			}
		}

		public double ActualWidth
		{
			get
			{
				return this.ControlBoundingRectangle.Width;
			}
		}

		public Cursor Cursor
		{
			get
			{
				return this.cursor;
			}
			set
			{
				// Setters in this class store the value and call OnNotifyPropertyChanged with the
				// property's name only when the new value differs, so assigning the same value
				// raises nothing.
				if (this.cursor != value)
				{
					this.cursor = value;
					this.OnNotifyPropertyChanged("Cursor");
				}
			}
		}

		[Browsable(false)]
		public Telerik.Windows.Diagrams.Core.Point RenderTransformOrigin
		{
			get
			{
				return this.renderTransformOrigin;
			}
			set
			{
				if (this.renderTransformOrigin != value)
				{
					this.renderTransformOrigin = value;
					this.OnNotifyPropertyChanged("RenderTransformOrigin");
				}
			}
		}

		public Telerik.Windows.Diagrams.Core.Thickness MouseOverBorderThickness
		{
			get
			{
				return this.mouseOverBorderThickness;
			}
			set
			{
				if (this.mouseOverBorderThickness != value)
				{
					this.mouseOverBorderThickness = value;
					this.OnNotifyPropertyChanged("MouseOverBorderThickness");
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public virtual Brush BorderBrush
		{
			get
			{
				return this.borderBrush;
			}
			set
			{
				if (this.borderBrush != value)
				{
					// A non-null BorderBrush also switches on the border inset in
					// GetClientRectangle and the border painting in PostPaintChildren.
					this.borderBrush = value;
					this.OnNotifyPropertyChanged("BorderBrush");
				}
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Brush Background
		{
			get
			{
				return this.background;
			}
			set
			{
				if (this.background != value)
				{
					this.background = value;
					this.OnNotifyPropertyChanged("Background");
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public virtual HorizontalAlignment HorizontalAlignment
		{
			get
			{
				return this.horizontalAlignment;
			}
			set
			{
				if (this.horizontalAlignment != value)
				{
					this.horizontalAlignment = value;
					this.OnNotifyPropertyChanged("HorizontalAlignment");
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public virtual VerticalAlignment VerticalAlignment
		{
			get
			{
				return this.verticalAlignment;
			}
			set
			{
				if (this.verticalAlignment != value)
				{
					this.verticalAlignment = value;
					this.OnNotifyPropertyChanged("VerticalAlignment");
				}
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual HorizontalAlignment HorizontalContentAlignment
		{
			get
			{
				return this.horizontalContentAlignment;
			}
			set
			{
				if (this.horizontalContentAlignment != value)
				{
					this.horizontalContentAlignment = value;
					this.OnNotifyPropertyChanged("HorizontalContentAlignment");
				}
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public virtual VerticalAlignment VerticalContentAlignment
		{
			get
			{
				return this.verticalContentAlignment;
			}
			set
			{
				if (this.verticalContentAlignment != value)
				{
					this.verticalContentAlignment = value;
					this.OnNotifyPropertyChanged("VerticalContentAlignment");
				}
			}
		}

		public virtual void OnApplyTemplate()
		{
			// Subclasses that override this should call the base so the flag is set; otherwise
			// every measure calls it again.
			this.isTemplateApplied = true;
		}

		protected override bool IsInVisibleClipBounds(System.Drawing.Rectangle clipRectangle)
		{
			return true;
		}

		protected override SizeF MeasureOverride(SizeF availableSize)
		{
			if (!this.isTemplateApplied)
			{
				// Runs before the base measure so that anything the template sets up is already
				// present when the size is computed.
				this.OnApplyTemplate();
			}
			return base.MeasureOverride(availableSize);
		}

		protected override RectangleF GetClientRectangle(SizeF finalSize)
		{
			RectangleF clientRectangle = base.GetClientRectangle(finalSize);

			if (this.BorderBrush != null)
			{
				// Insets by BorderThickness only when a brush will draw the border: 100x50 bounds
				// with a thickness of 2 on every side give a client area at (2, 2) sized 96x46.
				clientRectangle.X += this.BorderThickness.Left;
				clientRectangle.Y += this.BorderThickness.Top;
				clientRectangle.Width -= this.BorderThickness.Left + this.BorderThickness.Right;
				clientRectangle.Height -= this.BorderThickness.Top + this.BorderThickness.Bottom;
			}

			// Clamped so that a border thicker than the element yields an empty area rather than a
			// negative size.
			clientRectangle.Width = System.Math.Max(0, clientRectangle.Width);
			clientRectangle.Height = System.Math.Max(0, clientRectangle.Height);

			return clientRectangle;
		}

		protected override void PaintElement(IGraphics graphics, float angle, SizeF scale)
		{
			var g = graphics.UnderlayGraphics;

			if (this.Background != null)
			{
				// Fills the whole element in local coordinates, from the origin to Bounds.Size,
				// before any content is painted.
				g.FillRectangle(this.Background, new System.Drawing.Rectangle(Point.Empty, this.Bounds.Size));
			}

			// Requires the IGraphics to be a RadGdiGraphics; any other implementation causes an
			// InvalidCastException. Paint then draws through a GDI painting context wrapping its
			// Graphics.
			this.Paint(new GDIPaintingContext(((Telerik.WinControls.Paint.RadGdiGraphics)graphics).Graphics));
		}

		protected override void PostPaintChildren(IGraphics graphics, System.Drawing.Rectangle clipRectange, float angle, SizeF scale)
		{
			// Children are painted first, so the border strips that follow lie on top of child
			// content near the edges.
			base.PostPaintChildren(graphics, clipRectange, angle, scale);

			if (this.BorderBrush != null)
			{
				var g = graphics.UnderlayGraphics;
				// The four rectangles are, in order, the left strip, the right strip, the top
				// strip and the bottom strip; the top and bottom strips span the full width, so
				// the corners are covered twice.
				var topLeft = new RectangleF(PointF.Empty, new SizeF(this.BorderThickness.Left, this.Bounds.Height));
				var bottomRight = new RectangleF(new PointF(this.Bounds.Width - this.BorderThickness.Right, 0), new SizeF(this.BorderThickness.Right, this.Bounds.Height));
				var topRight = new RectangleF(PointF.Empty, new SizeF(this.Bounds.Width, this.BorderThickness.Top));
				var bottomLeft = new RectangleF(new PointF(0, this.Bounds.Height - this.BorderThickness.Bottom), new SizeF(this.Bounds.Width, this.BorderThickness.Bottom));

				g.FillRectangle(this.BorderBrush, topRight);
				g.FillRectangle(this.BorderBrush, topLeft);
				g.FillRectangle(this.BorderBrush, bottomRight);
				g.FillRectangle(this.BorderBrush, bottomLeft);
			}
		}

		/// <summary>
		/// A public delegate field rather than an event, so any holder can replace or invoke it.
		/// </summary>
		public SizeChangedEventHandler SizeChanged;

		protected override void OnBoundsChanged(RadPropertyChangedEventArgs e)
		{
			base.OnBoundsChanged(e);

			if (this.SizeChanged != null)
			{
				// Raised on every bounds change, including a move without a resize; the arguments
				// pass the new rectangle first and the old one second.
				this.SizeChanged(this, new SizeChangedEventArgs((System.Drawing.Rectangle)e.NewValue, (System.Drawing.Rectangle)e.OldValue));
			}
		}

		#region ISupportDrop

		/// <summary>
		/// Stored only; DragOver below always returns false, so a drop is never accepted whatever
		/// this flag holds.
		/// </summary>
		public bool AllowDrop { get; set; }

		public void DragDrop(Point dropLocation, ISupportDrag dragObject)
		{
		}

		public bool DragOver(Point currentMouseLocation, ISupportDrag dragObject)
		{
			// Returning false rejects every drag over this element; the enter, leave and drop
			// handlers do nothing.
			return false;
		}

		public void DragEnter(Point currentMouseLocation, ISupportDrag dragObject)
		{
		}

		public void DragLeave(Point oldMouseLocation, ISupportDrag dragObject)
		{
		}

		#endregion
	}
}
