/*
 * Exposes a chart series' data points as a list of UI elements, so the generic
 * ChartElementCollection base can work on a series. The nested list stores no elements of its own.
 * Every read and write goes straight to the owner series' DataPoints, and visual elements are
 * created lazily when points are indexed or enumerated. Add and Insert wrap the element in a new
 * data point from the series and set the series as its Parent. RemoveAt, Remove and Clear set
 * Parent back to null before the points go.
 */
using System;
using System.Collections.Generic;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Represents the commonly used DataPointElement members access to the DataPoints collection.
    /// </summary>
    public class ChartDataPointElementCollection : ChartElementCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartDataPointElementCollection"/> class.
        /// </summary>
        /// <param name="owner">The owner of the collection.</param>
        public ChartDataPointElementCollection(UIChartElement owner)
            : base(owner, new DataPointElementLazyList(owner as ChartSeries))
        {
        }

        /// <summary>
        /// Adapts the owner's DataPoints to an IList of UIChartElement. The owner reaches this list
        /// through an "as ChartSeries" cast, so it must really be a ChartSeries. Otherwise the
        /// field is null and every member, all of which dereference owner, throws
        /// NullReferenceException.
        /// </summary>
        class DataPointElementLazyList : IList<UIChartElement>
        {
            ChartSeries owner;

            public DataPointElementLazyList(ChartSeries owner)
            {
                this.owner = owner;
            }

            #region IList<DataPointElement> Members

            /// <summary>
            /// Compares each point's Element by reference and never creates a missing element. An
            /// element is therefore found only after it has been created or assigned; otherwise the
            /// result is -1.
            /// </summary>
            public int IndexOf(UIChartElement item)
            {
                for (int i = 0; i < this.owner.DataPoints.Count; i++)
                {
                    if (this.owner.DataPoints[i].Element == item)
                    {
                        return i;
                    }
                }
                return -1;
            }

            public void Insert(int index, UIChartElement item)
            {
                // A null item also fails this type test and throws, so a point is never inserted
                // without an element.
                if (!(item is DataPointElement))
                {
                    throw new ArgumentException("item is not valid DataPointElement");
                }

                Telerik.Charting.DataPoint p = this.owner.CreateDataPoint();
                p.Element = item as DataPointElement;
                p.Element.Parent = this.owner;
                this.owner.DataPoints.Insert(index, p);
            }

            public void RemoveAt(int index)
            {
                // Points whose element was never created are removed without touching any element.
                if (this.owner.DataPoints[index].Element != null)
                {
                    this.owner.DataPoints[index].Element.Parent = null;
                }
                this.owner.DataPoints.RemoveAt(index);
            }

            public UIChartElement this[int index]
            {
                get
                {
                    Telerik.Charting.DataPoint dataPoint = this.owner.DataPoints[index];
                    if (dataPoint.Element == null)
                    {
                        // The getter then returns dataPoint.Element, so it relies on
                        // CreateDataPointElement assigning the new element to the point. This
                        // getter itself does not set Parent or call Attach, as GetEnumerator does.
                        this.owner.CreateDataPointElement(dataPoint);                        
                    }

                    return dataPoint.Element;
                }
                set
                {
                    // Assigning the element already on the point does nothing, and so does
                    // assigning null to a point whose element is still null. Assigning null over
                    // an existing element throws.
                    if (this.owner.DataPoints[index].Element != value)
                    {
                        if (!(value is DataPointElement))
                        {
                            throw new ArgumentException("item is not valid DataPointElement");
                        }
                        this.owner.DataPoints[index].Element = value as DataPointElement;
                        this.owner.DataPoints[index].Element.Parent = this.owner;
                    }
                }
            }

            #endregion

            #region ICollection members

            public void Add(UIChartElement item)
            {
                if (!(item is DataPointElement))
                {
                    throw new ArgumentException("item is not valid DataPointElement");
                }

                Telerik.Charting.DataPoint p = this.owner.CreateDataPoint();
                p.Element = item as DataPointElement;
                p.Element.Parent = this.owner;
                this.owner.DataPoints.Add(p);
            }

            public void Clear()
            {
                // Only elements that were already created get their Parent cleared; all points are
                // then removed in one call.
                for (int i = 0; i < this.owner.DataPoints.Count; i++)
                {
                    DataPointElement el = this.owner.DataPoints[i].Element;
                    if (el != null)
                    {
                        el.Parent = null;
                    }
                }
                this.owner.DataPoints.Clear();
            }

            public bool Contains(UIChartElement item)
            {
                return this.IndexOf(item) >= 0;
            }

            public void CopyTo(UIChartElement[] array, int arrayIndex)
            {
                IEnumerator<UIChartElement> enumerator = this.GetEnumerator();

                // Enumeration creates elements lazily, so copying materialises every point's
                // element. When the array is too small, copying stops silently at its end instead
                // of throwing. Example: with 5 points, an array of length 4 and arrayIndex 2, only
                // points 0 and 1 are copied.
                while (enumerator.MoveNext() && arrayIndex < array.Length)
                {
                    array[arrayIndex++] = enumerator.Current;
                }
            }

            public int Count
            {
                get
                {
                    // Counts data points, whether or not their elements exist yet.
                    return this.owner.DataPoints.Count;
                }
            }

            public bool IsReadOnly
            {
                get
                {
                    return false;
                }
            }

            public bool Remove(UIChartElement item)
            {
                if (!(item is DataPointElement))
                {
                    throw new ArgumentException("item is not valid DataPointElement");
                }

                DataPointElement dataPointelement = item as DataPointElement;
                // Removal goes through the element's DataPoint, so Parent is cleared only when
                // that point was really in the series. Otherwise false is returned and the element
                // is left as it was.
                if (this.owner.DataPoints.Remove(dataPointelement.DataPoint))
                {
                    dataPointelement.Parent = null;
                    return true;
                }
                return false;
            }

            #endregion

            #region IEnumerable<DataPointElement> Members

            public IEnumerator<UIChartElement> GetEnumerator()
            {
                for (int i = 0; i < this.owner.DataPoints.Count; i++)
                {
                    Telerik.Charting.DataPoint dataPoint = this.owner.DataPoints[i];
                    // A point's element is created on its first enumeration and parented to the
                    // series.
                    if (dataPoint.Element == null)
                    {
                        DataPointElement el = this.owner.CreateDataPointElement(dataPoint);
                        el.Parent = this.owner;
                    }

                    // Existing elements that are not attached are attached here as well, so this
                    // also covers elements set through Add, Insert or the indexer.
                    if (!dataPoint.Element.IsAttached)
                    {
                        dataPoint.Element.Attach(this.owner);
                    }
                    
                    yield return dataPoint.Element;
                }
            }

            #endregion

            #region IEnumerable members

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            #endregion
        }
    }
}
