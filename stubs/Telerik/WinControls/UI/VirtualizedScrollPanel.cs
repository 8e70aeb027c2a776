// Part of the stand-in for the UI library's PDF viewer: a virtualized list with scroll bars.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public abstract class VirtualizedScrollPanel<TItem, TElement> : LightVisualElement
        where TElement : RadElement, IVirtualizedElement<TItem>
    {
        private IList<TItem> items = new List<TItem>();
        private int itemSpacing;

        public ItemScroller<TItem> Scroller { get; private set; }

        public VirtualizedStackContainer<TItem> ViewElement { get; private set; }

        public IVirtualizedElementProvider<TItem> ElementProvider { get; private set; }

        public RadScrollBarElement VScrollBar { get; private set; }

        public RadScrollBarElement HScrollBar { get; private set; }

        public bool FitItemsToSize { get; set; }

        public float BorderWidth
        {
            get { return this.DrawBorder ? 1 : 0; }
        }

        public IList<TItem> Items
        {
            get { return this.items; }
            set
            {
                this.items = value ?? new List<TItem>();
                this.Scroller.Traverser.Items = this.items;
                this.VScrollBar.Value = 0;
                this.HScrollBar.Value = 0;
                this.ViewElement.ScrollOffset = SizeF.Empty;
                this.Scroller.UpdateScrollRange();
                this.InvalidateMeasure(true);
            }
        }

        public int ItemSpacing
        {
            get { return this.itemSpacing; }
            set
            {
                this.itemSpacing = value;
                this.Scroller.ItemSpacing = value;
                this.ViewElement.ItemSpacing = value;
                this.InvalidateMeasure(true);
            }
        }

        protected abstract ItemScroller<TItem> CreateItemScroller();

        protected abstract VirtualizedStackContainer<TItem> CreateViewElement();

        protected abstract IVirtualizedElementProvider<TItem> CreateElementProvider();

        public TElement GetElement(TItem item)
        {
            foreach (RadElement child in this.ViewElement.Children)
            {
                var element = child as TElement;
                if (element != null && Equals(element.Data, item))
                {
                    return element;
                }
            }

            return null;
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.VScrollBar = new RadScrollBarElement { ScrollType = ScrollType.Vertical, ClampValue = true };
            this.HScrollBar = new RadScrollBarElement { ScrollType = ScrollType.Horizontal, ClampValue = true };
            this.ElementProvider = this.CreateElementProvider();
            this.Scroller = this.CreateItemScroller();
            this.Scroller.ElementProvider = this.ElementProvider;
            this.Scroller.Scrollbar = this.VScrollBar;
            this.Scroller.ScrollerUpdated += this.Scroller_ScrollerUpdated;
            this.ViewElement = this.CreateViewElement();
            this.ViewElement.ElementProvider = this.ElementProvider;
            this.ViewElement.DataProvider = this.Scroller.Traverser;
            this.HScrollBar.ValueChanged += this.HScrollBar_ValueChanged;
            this.Children.Add(this.ViewElement);
            this.Children.Add(this.VScrollBar);
            this.Children.Add(this.HScrollBar);
        }

        // Either offset may be left as it is.
        public void ScrollTo(double? x, double? y)
        {
            if (x.HasValue)
            {
                this.HScrollBar.Value = (int)x.Value;
            }

            if (y.HasValue)
            {
                this.VScrollBar.Value = (int)y.Value;
            }
        }

        protected virtual bool UpdateOnMeasure(SizeF availableSize)
        {
            this.Scroller.UpdateScrollRange();
            this.HScrollBar.LargeChange = Math.Max(1, (int)this.Scroller.ClientSize.Width);
            this.HScrollBar.SmallChange = 20;
            this.HScrollBar.Visibility = this.HScrollBar.Maximum >= this.HScrollBar.LargeChange ? ElementVisibility.Visible : ElementVisibility.Collapsed;
            return true;
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            RectangleF client = this.GetClientRectangle(availableSize);
            float barWidth = this.VScrollBar.Visibility == ElementVisibility.Visible ? RadScrollBarElement.VerticalScrollBarWidth : 0;
            float barHeight = this.HScrollBar.Visibility == ElementVisibility.Visible ? RadScrollBarElement.HorizontalScrollBarHeight : 0;
            this.Scroller.ClientSize = new SizeF(Math.Max(0, client.Width - barWidth), Math.Max(0, client.Height - barHeight));
            this.UpdateOnMeasure(availableSize);
            this.VScrollBar.Measure(new SizeF(RadScrollBarElement.VerticalScrollBarWidth, client.Height));
            this.HScrollBar.Measure(new SizeF(client.Width, RadScrollBarElement.HorizontalScrollBarHeight));
            this.ViewElement.Measure(this.Scroller.ClientSize);
            return availableSize;
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            RectangleF client = this.GetClientRectangle(finalSize);
            float barWidth = this.VScrollBar.Visibility == ElementVisibility.Visible ? RadScrollBarElement.VerticalScrollBarWidth : 0;
            float barHeight = this.HScrollBar.Visibility == ElementVisibility.Visible ? RadScrollBarElement.HorizontalScrollBarHeight : 0;
            this.ViewElement.Arrange(new RectangleF(client.X, client.Y, client.Width - barWidth, client.Height - barHeight));
            this.VScrollBar.Arrange(new RectangleF(client.Right - barWidth, client.Y, barWidth, client.Height - barHeight));
            this.HScrollBar.Arrange(new RectangleF(client.X, client.Bottom - barHeight, client.Width - barWidth, barHeight));
            return finalSize;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int step = -Math.Sign(e.Delta) * this.VScrollBar.SmallChange;
            this.VScrollBar.Value = Math.Max(this.VScrollBar.Minimum, Math.Min(this.VScrollBar.Value + step, this.VScrollBar.Maximum - this.VScrollBar.LargeChange + 1));
        }

        // In smooth mode the shown elements start above the view by the part of the first item scrolled past.
        private void Scroller_ScrollerUpdated(object sender, EventArgs e)
        {
            if (this.Scroller.ScrollMode == ItemScrollerScrollModes.Smooth)
            {
                this.ViewElement.ScrollOffset = new SizeF(-this.HScrollBar.Value, -(this.VScrollBar.Value - this.Scroller.FirstItemTop));
            }

            this.ViewElement.InvalidateMeasure(true);
            this.Invalidate();
        }

        private void HScrollBar_ValueChanged(object sender, EventArgs e)
        {
            this.ViewElement.ScrollOffset = new SizeF(-this.HScrollBar.Value, this.ViewElement.ScrollOffset.Height);
            this.Invalidate();
        }
    }
}
