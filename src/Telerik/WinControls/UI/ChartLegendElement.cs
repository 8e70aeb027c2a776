/*
 * Shows a chart's legend as a title element plus a scrollable vertical stack of item elements, one
 * per entry in the current provider's LegendInfos collection. The chart's view-index event picks
 * the provider from the active view's area type. Setting Provider rebuilds the stack and
 * subscribes to collection changes, which then add, remove or clear item elements incrementally.
 * Measure decides which scrollbars to show and reserves room for them, and arrange splits the
 * final size between the title and the scroll view according to TitlePosition.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using System.Drawing;

namespace Telerik.WinControls.UI
{
	public class ChartLegendElement : StackLayoutElement
	{
		#region Fields

		private ILegendInfoProvider provider;
		private TitlePosition titlePosition;
		private LegendTitleElement titleElement;
		
		private StackLayoutElement stackElement;
		private ScrollViewElement scrollViewElement;

        private RadChartElement chartElement;

        #endregion

        #region Initialization

        protected override void InitializeFields()
		{
			base.InitializeFields();
			this.Orientation = Orientation.Vertical;
		}

		protected override void CreateChildElements()
		{
			base.CreateChildElements();

			this.titleElement = this.CreateLegendTitleElement();
			this.Children.Add(this.titleElement);

			this.stackElement = this.CreateStackElement();
			// Turning off fitting lets the stack keep the size its items want instead of being
			// squeezed, so overflow shows up in the scroll view's desired size and
			// UpdateScrollbarsVisibility can react to it.
			this.stackElement.FitInAvailableSize = false;

			this.scrollViewElement = this.CreateScrollViewElement();
			this.scrollViewElement.AutoSize = true;
			this.scrollViewElement.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
			this.scrollViewElement.ShouldHandleMouseInput = true;
			this.scrollViewElement.NotifyParentOnMouseInput = false;
			// Both bars start collapsed; UpdateScrollbarsVisibility sets their real visibility
			// during every measure pass.
			this.scrollViewElement.VScrollBar.Visibility = ElementVisibility.Collapsed;
			this.scrollViewElement.HScrollBar.Visibility = ElementVisibility.Collapsed;

			this.scrollViewElement.ViewElement.Children.Add(this.stackElement);
			this.Children.Add(this.scrollViewElement);

			this.stackElement.Orientation = Orientation.Vertical;
		}

		protected virtual LegendTitleElement CreateLegendTitleElement()
		{
			return new LegendTitleElement();
		}

		protected virtual StackLayoutElement CreateStackElement()
		{
			return new StackLayoutElement();
		}

		protected virtual ScrollViewElement CreateScrollViewElement()
		{
			return new ScrollViewElement();
		}

        #endregion

        #region Constructors

		/// <summary>
		/// Only subscribes to the chart; Provider stays null until this event fires or Provider is
		/// set directly.
		/// </summary>
		public ChartLegendElement(RadChartElement chartElement)
        {
            this.chartElement = chartElement;
            this.chartElement.CurrentViewIndexChanged += new EventHandler(this.chartElement_CurrentViewIndexChanged);
        }

        protected override void DisposeManagedResources()
        {
            // Detaches the handler added in the constructor so the chart no longer calls into this
            // disposed legend.
            this.chartElement.CurrentViewIndexChanged -= new EventHandler(this.chartElement_CurrentViewIndexChanged);
            base.DisposeManagedResources();
        }

		#endregion

		#region Properties

		public ScrollViewElement ScrollViewElement
		{
			get
			{
				return this.scrollViewElement;
			}
		}
		
		public StackLayoutElement StackElement
		{
			get
			{
				return this.stackElement;
			}
		}

		public LegendTitleElement TitleElement
		{
			get
			{
				return this.titleElement;
			}
		}

        public string LegendTitle
        {
            get
            {
                return this.titleElement.Text;
            }
            set
            {
                this.titleElement.Text = value;
            }
        }

        public TitlePosition TitlePosition
		{
			get
			{
				return titlePosition;
			}
			set
			{
				titlePosition = value;
				this.InvalidateArrange(true);
			}
		}

		public ILegendInfoProvider Provider
		{
			get
			{
				return this.provider;
			}
			// The old provider is unsubscribed before the swap, the stack is then rebuilt from the
			// new provider's items, and only afterwards is the new collection subscribed. The
			// stack's old children are cleared, not disposed, and a null value leaves the stack
			// empty.
			set
			{
				if (provider != null)
				{
                    this.provider.LegendInfos.CollectionChanged -= LegendInfos_CollectionChanged;
				}

				this.provider = value;

				StackElement.Children.Clear();
				if (this.provider != null)
				{
					foreach (LegendItem item in this.provider.LegendInfos)
					{
						var itemElement = OnVisualItemCreating(item);
						this.stackElement.Children.Add(itemElement);
					}
				}

				if (this.provider != null)
				{
                    this.provider.LegendInfos.CollectionChanged += LegendInfos_CollectionChanged;
				}
			}

		}

		public LegendItemCollection Items
		{
			get
			{
				return this.Provider.LegendInfos;
			}
		}

        #endregion

        #region Methods

        #region Events Implementation

        /// <summary>
        /// Pie and funnel views take their first series as the provider, and cartesian and polar
        /// views take their area. Any other type, or a pie or funnel view with no series, falls
        /// through to null, which empties the legend.
        /// </summary>
        private void chartElement_CurrentViewIndexChanged(object sender, EventArgs e)
        {
            if (this.chartElement.View.AreaType == ChartAreaType.Pie ||
                this.chartElement.View.AreaType == ChartAreaType.Funnel)
            {
                if (this.chartElement.View.Series.Count > 0)
                {
                    this.Provider = this.chartElement.View.Series[0];
                    return;
                }
            }
            else if (this.chartElement.View.AreaType == ChartAreaType.Cartesian ||
                       this.chartElement.View.AreaType == ChartAreaType.Polar)
            {
                this.Provider = this.chartElement.View.Area;
                return;
            }

            this.Provider = null;
        }

		void LegendInfos_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			OnLegendInfosCollectionChanged(e, true);
		}

		#region OnLegendInfosCollectionChanged

		/// <summary>
		/// Returns at once when disposed so late collection events do not touch the stack.
		/// </summary>
		protected virtual void OnLegendInfosCollectionChanged(NotifyCollectionChangedEventArgs e, bool providerChange)
		{
			if (this.IsDisposed)
			{
				return;
			}

			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (LegendItem item in e.NewItems)
					{
						LegendItemElement itemElement = OnVisualItemCreating(item);
						this.stackElement.Children.Add(itemElement);
					}
					break;

				case NotifyCollectionChangedAction.Remove:
					// Each listed item removes the first child element whose LegendItem equals it,
					// and that element is disposed; the inner break stops after one match, so two
					// equal entries need two listed items.
					foreach (LegendItem item in e.NewItems)
					{
						for (int i = 0; i < this.stackElement.Children.Count; i++)
						{
							LegendItemElement itemElement = this.stackElement.Children[i] as LegendItemElement;

							if (itemElement != null && itemElement.LegendItem.Equals(item))
							{
								this.stackElement.Children.Remove(itemElement);
								itemElement.Dispose();
								break;
							}
						}
					}
					break;
				// Replace and Move leave the child elements unchanged.
				case NotifyCollectionChangedAction.Replace:
					break;
				case NotifyCollectionChangedAction.Move:
					break;
				case NotifyCollectionChangedAction.Reset:
					this.stackElement.Children.Clear();
					break;
			}

		}

		#endregion

		/// <summary>
		/// Handlers of VisualItemCreating may put their own element into args.ItemElement; when
		/// none is set, a default LegendItemElement wraps the item.
		/// </summary>
		protected virtual LegendItemElement OnVisualItemCreating(LegendItem item)
		{
			var args = new LegendItemElementCreatingEventArgs(item);
			if (this.VisualItemCreating != null)
			{
				this.VisualItemCreating(this, args);
			}

			if (args.ItemElement != null)
			{
				return args.ItemElement;
			}
			return new LegendItemElement(item);
		}

		public event LegendItemElementCreatingEventHandler VisualItemCreating;
		#endregion

		protected override SizeF MeasureOverride(SizeF availableSize)
		{
			SizeF measured = base.MeasureOverride(availableSize);

            // Scrollbar visibility must be settled before the checks below, which widen or
            // heighten the result only for the bar that runs across the stack's orientation.
            this.UpdateScrollbarsVisibility(this.GetClientRectangle(measured).Size);

			if (this.scrollViewElement.VScrollBar.Visibility == ElementVisibility.Visible && this.StackElement.Orientation == Orientation.Vertical)
			{
				measured.Width += RadScrollBarElement.VerticalScrollBarWidth;
			}

			if (this.scrollViewElement.HScrollBar.Visibility == ElementVisibility.Visible && this.StackElement.Orientation == Orientation.Horizontal)
			{
				measured.Height += RadScrollBarElement.HorizontalScrollBarHeight;
			}

			return measured;
		}

		/// <summary>
		/// The title keeps its desired size along one axis and spans the full arranged size along
		/// the other, and the scroll view gets what is left. For example, with Top, a 200x300 size
		/// and a title 20 high, the title gets (0,0,200,20) and the scroll view (0,20,200,280). A
		/// TitlePosition outside these four cases leaves the scroll view with an empty rectangle.
		/// </summary>
		protected override SizeF ArrangeOverride(SizeF finalSize)
		{
			SizeF arranged = base.ArrangeOverride(finalSize);

            RectangleF titleArrangeRect = new RectangleF(Point.Empty, this.titleElement.DesiredSize);
			RectangleF stackArrangeRect = new RectangleF();

			switch (this.TitlePosition)
			{
				case TitlePosition.Top:
					titleArrangeRect = new RectangleF(0, 0, arranged.Width, titleArrangeRect.Height);
					stackArrangeRect = new RectangleF(0, titleArrangeRect.Height, arranged.Width, arranged.Height - titleArrangeRect.Height);
					break;

				case TitlePosition.Right:
					titleArrangeRect = new RectangleF(arranged.Width - titleArrangeRect.Width, 0, titleArrangeRect.Width, arranged.Height);
					stackArrangeRect = new RectangleF(0, 0, arranged.Width - titleArrangeRect.Width, arranged.Height);
					break;

				case TitlePosition.Bottom:
					titleArrangeRect = new RectangleF(0, arranged.Height - titleArrangeRect.Height, arranged.Width, titleArrangeRect.Height);
					stackArrangeRect = new RectangleF(0, 0, arranged.Width, arranged.Height - titleArrangeRect.Height);
					break;

				case TitlePosition.Left:
					titleArrangeRect = new RectangleF(0, 0, titleArrangeRect.Width, arranged.Height);
					stackArrangeRect = new RectangleF(titleArrangeRect.Width, 0, arranged.Width - titleArrangeRect.Width, arranged.Height);
					break;
			}

			this.titleElement.Arrange(titleArrangeRect);
			this.scrollViewElement.Arrange(stackArrangeRect);

			return arranged;
		}

		/// <summary>
		/// The horizontal bar is tested against the full size, then the vertical one against the
		/// height left after a horizontal bar, and the horizontal bar is tested again against the
		/// width left after a vertical bar, because each bar shrinks the room for the other. For
		/// example, with a 100x50 size and a 90x80 desired view, the first test hides the
		/// horizontal bar, 80 &gt; 50 shows the vertical bar, and the second test shows the
		/// horizontal bar only if the vertical bar is wider than 10.
		/// </summary>
		private void UpdateScrollbarsVisibility(SizeF size)
		{
			ElementVisibility horizontalScrollbarVisibility = this.scrollViewElement.HScrollBar.Visibility;
			ElementVisibility verticalScrollbarVisibility = this.scrollViewElement.VScrollBar.Visibility;

			SizeF virtualSize = size;
			horizontalScrollbarVisibility = this.scrollViewElement.ViewElement.DesiredSize.Width > size.Width ? ElementVisibility.Visible : ElementVisibility.Collapsed;
			if (horizontalScrollbarVisibility == ElementVisibility.Visible)
			{
				virtualSize.Height = size.Height - RadScrollBarElement.HorizontalScrollBarHeight;
			}

			verticalScrollbarVisibility = this.scrollViewElement.ViewElement.DesiredSize.Height > virtualSize.Height ? ElementVisibility.Visible : ElementVisibility.Collapsed;
			if (verticalScrollbarVisibility == ElementVisibility.Visible)
			{
				virtualSize.Width = size.Width - RadScrollBarElement.VerticalScrollBarWidth;
			}

			horizontalScrollbarVisibility = this.scrollViewElement.ViewElement.DesiredSize.Width > virtualSize.Width ? ElementVisibility.Visible : ElementVisibility.Collapsed;

			this.scrollViewElement.VScrollBar.Visibility = verticalScrollbarVisibility;
			this.scrollViewElement.HScrollBar.Visibility = horizontalScrollbarVisibility;
		}
		#endregion
	}
}
