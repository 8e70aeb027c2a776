/*
 * Stands in as the element collection for an owner that has no data point elements. Its list
 * reports zero items, finds nothing, enumerates nothing and ignores every change. Callers can use
 * it like any other collection and never get a null list back.
 */
using System.Collections.Generic;
using Telerik.Charting;
using System.Collections;

namespace Telerik.WinControls.UI
{
    public class EmptyChartDataPointElementCollection : ChartElementCollection
    {
        public EmptyChartDataPointElementCollection(UIChartElement owner)
            : base(owner, new EmptyDataPointElementList())
        {
        }

        /// <summary>
        /// The indexer getter returns null for any index, even a negative or out-of-range one, so
        /// callers get no range error from it.
        /// </summary>
        class EmptyDataPointElementList : IList<UIChartElement>
        {
            public int IndexOf(UIChartElement item)
            {
                return -1;
            }

            public void Insert(int index, UIChartElement item)
            {

            }

            public void RemoveAt(int index)
            {

            }

            public UIChartElement this[int index]
            {
                get
                {
                    return null;
                }
                // Stores nothing, so a later read of the same index still returns null.
                set
                {

                }
            }

            public void Add(UIChartElement item)
            {
            }

            public void Clear()
            {
            }

            public bool Contains(UIChartElement item)
            {
                return false;
            }

            /// <summary>
            /// Writes nothing and leaves the target array as it was.
            /// </summary>
            public void CopyTo(UIChartElement[] array, int arrayIndex)
            {

            }

            public int Count
            {
                get { return 0; }
            }

            /// <summary>
            /// Reports read-only, yet the mutators neither throw nor change anything.
            /// </summary>
            public bool IsReadOnly
            {
                get { return true; }
            }

            public bool Remove(UIChartElement item)
            {
                return false;
            }

            public IEnumerator<UIChartElement> GetEnumerator()
            {
                yield break;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }
        }
    }
}
