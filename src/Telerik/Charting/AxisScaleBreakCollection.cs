using System;
using System.Collections.ObjectModel;

namespace Telerik.Charting
{
    /// <summary>
    /// A collection of <see cref="AxisScaleBreak"/>. Each collection is bound to a specific axis.
    /// </summary>
    public class AxisScaleBreakCollection : Collection<AxisScaleBreak>
    {
        AxisModel axis;

        /// <summary>
        /// Initializes a new instance of the <see cref="AxisScaleBreakCollection"/> class.
        /// </summary>
        /// <param name="axis">The axis.</param>
        public AxisScaleBreakCollection(AxisModel axis)
        {
            this.axis = axis;
        }

        /// <summary>
        /// Inserts an element into the <see cref="T:System.Collections.ObjectModel.Collection`1"/> at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which <paramref name="item"/> should be inserted.</param><param name="item">The object to insert.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// <paramref name="index"/> is less than zero.-or-<paramref name="index"/> is greater than <see cref="P:System.Collections.ObjectModel.Collection`1.Count"/>.</exception>
        protected override void InsertItem(int index, AxisScaleBreak item)
        {
            // Names must be unique across the collection, so the scan runs before the insert. An
            // item whose name matches an existing one is rejected with ArgumentException and the
            // collection is left unchanged. Null names compare equal, so only one unnamed break
            // can be added.
            foreach (AxisScaleBreak scaleBreak in this)
            {
                if (scaleBreak.Name == item.Name)
                {
                    throw new ArgumentException("A scale break with the same name already exist in the collection.");
                }
            }

            // The base insert must succeed before the chart area is redrawn, so a bad index throws
            // without triggering a redraw.
            base.InsertItem(index, item);
            axis.chartArea.Invalidate(ChartAreaInvalidateFlags.All);
        }


        /// <summary>
        /// Removes the element at the specified index of the <see cref="T:System.Collections.ObjectModel.Collection`1"/>.
        /// </summary>
        /// <param name="index">The zero-based index of the element to remove.</param>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// <paramref name="index"/> is less than zero.-or-<paramref name="index"/> is equal to or greater than <see cref="P:System.Collections.ObjectModel.Collection`1.Count"/>.
        ///                 </exception>
        protected override void RemoveItem(int index)
        {
            // The element is removed first so that the redraw sees the shortened list.
            base.RemoveItem(index);

            axis.chartArea.Invalidate(ChartAreaInvalidateFlags.All);
        }

        /// <summary>
        /// Gets a breaking scale from the collection if a scale break with the provided name exists. Otherwise null is returned.
        /// </summary>
        /// <param name="name">The name of the scale break.</param>
        public AxisScaleBreak this[string name]
        {
            get
            {
                foreach (AxisScaleBreak scaleBreak in this)
                {
                    // Lookup is linear and uses ordinal string equality, so names are
                    // case-sensitive. Because inserts reject duplicates, at most one match exists.
                    if (scaleBreak.Name == name)
                    {
                        return scaleBreak;
                    }
                }
                // A missing name yields null rather than an exception, so callers must check the
                // result.
                return null;
            }
        }

        /// <summary>
        /// Removes all elements from the <see cref="T:System.Collections.ObjectModel.Collection`1"/>.
        /// </summary>
        /// <exception cref="T:System.NotSupportedException">
        /// The <see cref="T:System.Collections.ObjectModel.Collection`1"/> is read-only.
        ///                 </exception>
        protected override void ClearItems()
        {
            // Clearing an already empty collection still redraws the chart area once.
            base.ClearItems();
            this.axis.chartArea.Invalidate(ChartAreaInvalidateFlags.All);
        }
    }
}
