/*
 * Shows an axis's labels to the chart as a read-only list of elements. The list keeps no elements
 * of its own and reads the label models from the axis each time. An element is created the first
 * time its label is reached and is then stored on that label model. Enumeration yields the labels
 * in model order and then the axis title. Add, Insert and the remove methods do nothing, so the
 * indexer setter is the only way to swap an element.
 */
namespace Telerik.WinControls.UI
{
    using Telerik.Charting;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class AxisLabelElementCollection : ChartElementCollection
    {
        public AxisLabelElementCollection(UIChartElement owner) :
            base(owner, new AxisLabelElementLazyList(owner as Axis))
        {
        }

        /// <summary>
        /// Each call reads owner.Model.Labels again, so added or removed labels show up without any
        /// resync step.
        /// </summary>
        class AxisLabelElementLazyList : IList<UIChartElement>
        {
            Axis owner;

            public AxisLabelElementLazyList(Axis owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Creates any missing label elements and then yields the title last; for 3 label
            /// models this yields 4 items.
            /// </summary>
            public IEnumerator<UIChartElement> GetEnumerator()
            {
                for (int i = 0; i < this.owner.Model.Labels.Count; i++)
                {
                    yield return this.GetLabelElement(i);
                }

                yield return this.owner.TitleElement;
            }

            /// <summary>
            /// Gives back the element stored on the label model. If there is none, it asks the axis
            /// to create one, links the element and the model both ways and parents the element to
            /// the axis, so later calls reuse that same instance.
            /// </summary>
            private AxisLabelElement GetLabelElement(int i)
            {
                AxisLabelModel labelModel = owner.Model.Labels[i];
                if (labelModel.Element == null)
                {
                    AxisLabelElement elem = owner.CreateLabelElement(labelModel);
                    elem.LabelModel = labelModel;
                    labelModel.Element = elem;
                    elem.Parent = owner;
                }

                return labelModel.Element;
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            public UIChartElement this[int index]
            {
                get
                {
                    return this.GetLabelElement(index);
                }
                set
                {
                    // Assigning the element already in the slot changes nothing.
                    if (this.owner.Model.Labels[index].Element != value)
                    {
                        // A null value throws here, unless the slot is still empty; an empty slot
                        // equals null, so that check above skips the assignment.
                        if (!(value is AxisLabelElement))
                        {
                            throw new ArgumentException("item is not valid AxisLabelElement");
                        }

                        // Takes the label model of this slot and gives it to
                        // the new element, so the slot stays linked to the same model.
                        AxisLabelModel labelModel = this.owner.Model.Labels[index];
                        this.owner.Model.Labels[index].Element = (AxisLabelElement)value;
                        this.owner.Model.labels[index].Element.LabelModel = labelModel;
                        this.owner.Model.Labels[index].Element.Parent = this.owner;
                    }
                }
            }

            /// <summary>
            /// Compares references with the stored elements and creates none. The title is never
            /// matched, and null matches the first label that has no element yet.
            /// </summary>
            public int IndexOf(UIChartElement item)
            {
                for (int i = 0; i < this.owner.Model.Labels.Count; i++)
                {
                    if (this.owner.Model.Labels[i].Element == item)
                    {
                        return i;
                    }
                }

                return -1;
            }

            /// <summary>
            /// Add, Insert, RemoveAt, Remove and Clear ignore their arguments because the label set
            /// comes from the axis model.
            /// </summary>
            public void Add(UIChartElement item)
            {
            }

            public void Insert(int index, UIChartElement item)
            {
            }

            public void RemoveAt(int index)
            {
            }

            public bool Remove(UIChartElement item)
            {
                return false;
            }

            public void Clear()
            {
            }

            public bool Contains(UIChartElement item)
            {
                return this.IndexOf(item) >= 0;
            }

            /// <summary>
            /// Uses the same enumeration, so the title is copied too; copying stops quietly once
            /// the array is full instead of throwing.
            /// </summary>
            public void CopyTo(UIChartElement[] array, int arrayIndex)
            {
                IEnumerator<UIChartElement> e = this.GetEnumerator();
                while (e.MoveNext() && arrayIndex < array.Length)
                {
                    array[arrayIndex++] = e.Current;
                }
            }

            /// <summary>
            /// Counts only the label models and leaves out the title that enumeration appends.
            /// </summary>
            public int Count
            {
                get { return this.owner.Model.Labels.Count; }
            }

            public bool IsReadOnly
            {
                get { return true; }
            }
        }
    }
}
