// Part of the stand-in for the UI library: what scrolls a view's items, with its scroll bar (the PDF viewer's pages scroll through it).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    // Smooth: the bar's value is the offset in pixels from the top of the first item.
    // Discrete and deferred: the value is the index of the first item shown.
    public class ItemScroller<T>
    {
        private RadScrollBarElement scrollbar;

        public ItemScroller()
        {
            this.Traverser = new ItemsTraverser<T>();
            this.ScrollState = ScrollState.AutoHide;
            this.Scrollbar = new RadScrollBarElement();
        }

        public event EventHandler ScrollerUpdated;

        public RadScrollBarElement Scrollbar
        {
            get { return this.scrollbar; }
            set
            {
                if (this.scrollbar != null)
                {
                    this.scrollbar.ValueChanged -= this.Scrollbar_ValueChanged;
                }

                this.scrollbar = value;
                if (this.scrollbar != null)
                {
                    this.scrollbar.ValueChanged += this.Scrollbar_ValueChanged;
                }
            }
        }

        public ItemsTraverser<T> Traverser { get; private set; }

        public IVirtualizedElementProvider<T> ElementProvider { get; set; }

        public ItemScrollerScrollModes ScrollMode { get; set; }

        public ScrollState ScrollState { get; set; }

        public bool AllowHiddenScrolling { get; set; }

        public SizeF ClientSize { get; set; }

        public int ItemSpacing { get; set; }

        // The height of the first shown item, the step of a small scroll.
        public int ItemHeight
        {
            get { return this.Traverser.Current == null ? 0 : (int)this.GetSize(this.Traverser.Current).Height; }
        }

        public int MaxItemWidth
        {
            get
            {
                float width = 0;
                foreach (T item in this.Traverser.Items)
                {
                    width = Math.Max(width, this.GetSize(item).Width);
                }

                return (int)Math.Ceiling(width);
            }
        }

        // The offset in the smooth scroll range where the first shown item starts.
        public int FirstItemTop
        {
            get { return this.GetItemTop(this.Traverser.Position); }
        }

        public void UpdateScrollRange()
        {
            if (this.Scrollbar == null)
            {
                return;
            }

            IList<T> items = this.Traverser.Items;
            if (this.ScrollMode == ItemScrollerScrollModes.Smooth)
            {
                this.Scrollbar.Maximum = Math.Max(0, this.GetItemTop(items.Count) - this.ItemSpacing);
            }
            else
            {
                this.Scrollbar.Maximum = Math.Max(0, items.Count - 1);
            }

            this.UpdateScrollStep();
        }

        public virtual void UpdateScrollStep()
        {
            if (this.Scrollbar == null)
            {
                return;
            }

            bool smooth = this.ScrollMode == ItemScrollerScrollModes.Smooth;
            this.Scrollbar.SmallChange = smooth ? Math.Max(1, this.ItemHeight + this.ItemSpacing) : 1;
            this.Scrollbar.LargeChange = smooth ? Math.Max(1, (int)this.ClientSize.Height) : 1;
            this.SetScrollBarVisibility();
            this.UpdateScrollValue();
        }

        public void SetScrollBarVisibility()
        {
            if (this.Scrollbar == null)
            {
                return;
            }

            bool needed = this.Scrollbar.Maximum >= this.Scrollbar.LargeChange && this.Scrollbar.Maximum > 0;
            bool visible = this.ScrollState == ScrollState.AlwaysShow || (this.ScrollState == ScrollState.AutoHide && needed);
            this.Scrollbar.Visibility = visible ? ElementVisibility.Visible : ElementVisibility.Collapsed;
        }

        // Puts the traverser at the first item the bar's value shows.
        public void UpdateScrollValue()
        {
            if (this.Scrollbar == null)
            {
                return;
            }

            IList<T> items = this.Traverser.Items;
            int value = this.Scrollbar.Value;
            int position = 0;
            // Deferred mode takes the discrete branch, so the traverser moves on every value
            // change, even during a drag. In the library's deferred mode, the view updates only
            // when the thumb is released.
            if (this.ScrollMode == ItemScrollerScrollModes.Smooth)
            {
                while (position < items.Count - 1 && this.GetItemTop(position + 1) <= value)
                {
                    position++;
                }
            }
            else
            {
                position = Math.Min(Math.Max(0, value), Math.Max(0, items.Count - 1));
            }

            this.Traverser.Position = position;
            if (this.ScrollerUpdated != null)
            {
                this.ScrollerUpdated(this, EventArgs.Empty);
            }
        }

        public bool ScrollToItem(T item)
        {
            int index = this.Traverser.Items.IndexOf(item);
            if (index < 0 || this.Scrollbar == null)
            {
                return false;
            }

            int value = this.ScrollMode == ItemScrollerScrollModes.Smooth ? this.GetItemTop(index) : index;
            this.Scrollbar.Value = Math.Min(value, Math.Max(this.Scrollbar.Minimum, this.Scrollbar.Maximum - this.Scrollbar.LargeChange + 1));
            this.UpdateScrollValue();
            return true;
        }

        public int GetItemTop(int index)
        {
            int top = 0;
            for (int i = 0; i < index && i < this.Traverser.Items.Count; i++)
            {
                top += (int)Math.Ceiling(this.GetSize(this.Traverser.Items[i]).Height) + this.ItemSpacing;
            }

            return top;
        }

        private SizeF GetSize(T item)
        {
            return this.ElementProvider == null ? SizeF.Empty : this.ElementProvider.GetElementSize(item);
        }

        private void Scrollbar_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateScrollValue();
        }
    }
}
