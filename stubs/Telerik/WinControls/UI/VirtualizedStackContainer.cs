// Part of the stand-in for the UI library's PDF viewer: stacks the elements of the shown items of a virtualized list.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public class VirtualizedStackContainer<T> : LightVisualElement
    {
        private SizeF scrollOffset;

        public IEnumerable<T> DataProvider { get; set; }

        public IVirtualizedElementProvider<T> ElementProvider { get; set; }

        public int ItemSpacing { get; set; }

        public bool RightToLeft { get; set; }

        // Where the first shown element starts, relative to the container.
        public SizeF ScrollOffset
        {
            get { return this.scrollOffset; }
            set
            {
                this.scrollOffset = value;
                this.InvalidateArrange();
            }
        }

        public void UpdateItems()
        {
            this.InvalidateMeasure(true);
        }

        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            this.availableHeight = availableSize.Height;
            this.MeasureElements();
            return availableSize;
        }

        private float availableHeight;

        // Realizes elements for items until the height is filled.
        protected virtual void MeasureElements()
        {
            int count = 0;
            float y = this.ScrollOffset.Height;
            if (this.DataProvider != null)
            {
                foreach (T item in this.DataProvider)
                {
                    if (y > this.availableHeight)
                    {
                        break;
                    }

                    if (item == null || !this.IsItemVisible(item))
                    {
                        continue;
                    }

                    IVirtualizedElement<T> element = this.UpdateElement(count, item);
                    if (element == null)
                    {
                        break;
                    }

                    count++;
                    this.MeasureElement(element);
                    y += ((RadElement)element).DesiredSize.Height + this.ItemSpacing;
                }
            }

            while (count < this.Children.Count)
            {
                this.RemoveElement(count);
            }
        }

        protected virtual bool IsItemVisible(T item)
        {
            return true;
        }

        protected IVirtualizedElement<T> UpdateElement(int index, T item)
        {
            if (index < this.Children.Count)
            {
                var existing = this.Children[index] as IVirtualizedElement<T>;
                if (existing != null && Equals(existing.Data, item))
                {
                    return existing;
                }

                if (existing != null && existing.IsCompatible(item, null))
                {
                    existing.Detach();
                    existing.Attach(item, null);
                    return existing;
                }
            }

            if (this.ElementProvider == null)
            {
                return null;
            }

            IVirtualizedElement<T> created = this.ElementProvider.CreateElement(item, null);
            if (!Equals(created.Data, item))
            {
                created.Attach(item, null);
            }

            this.Children.Insert(Math.Min(index, this.Children.Count), (RadElement)created);
            return created;
        }

        protected void MeasureElement(IVirtualizedElement<T> element)
        {
            SizeF size = this.ElementProvider == null ? new SizeF(float.PositiveInfinity, float.PositiveInfinity) : this.ElementProvider.GetElementSize(element.Data);
            ((RadElement)element).Measure(size);
        }

        protected void RemoveElement(int index)
        {
            var element = this.Children[index] as IVirtualizedElement<T>;
            if (element != null)
            {
                element.Detach();
            }

            this.Children.RemoveAt(index);
        }

        protected override SizeF ArrangeOverride(SizeF finalSize)
        {
            float y = this.ScrollOffset.Height;
            foreach (RadElement child in this.Children)
            {
                var rect = new RectangleF(this.ScrollOffset.Width, y, child.DesiredSize.Width, child.DesiredSize.Height);
                RectangleF arranged = this.ArrangeElementCore(child, finalSize, rect);
                y = arranged.Bottom + this.ItemSpacing;
            }

            return finalSize;
        }

        protected virtual RectangleF ArrangeElementCore(RadElement element, SizeF finalSize, RectangleF arrangeRect)
        {
            element.Arrange(arrangeRect);
            return arrangeRect;
        }
    }
}
