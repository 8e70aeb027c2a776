/*
 * Dictionary that holds its values only through weak references, so a stored value can be
 * garbage-collected while its key stays. Reads check IsAlive. For a collected value the indexer
 * returns default(TValue) and TryGetValue returns false. Values, enumeration and CopyTo skip dead
 * entries. Nothing removes dead entries automatically, so Keys, Count and ContainsKey still
 * include them.
 */
namespace Telerik.Windows.Diagrams.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class WeakReferenceDictionary<TKey, TValue> : IDictionary<TKey, TValue>
    {
        /// <summary>
        /// Keeps one WeakReference per key. The wrapper itself stays strongly referenced after its
        /// target is collected.
        /// </summary>
        private readonly Dictionary<TKey, WeakReference> innerDictionary;

        public WeakReferenceDictionary()
        {
            this.innerDictionary = new Dictionary<TKey, WeakReference>();
        }

        #region IDictionary<TKey,TValue> 成员

        public int Count
        {
            get { return this.innerDictionary.Count; }
        }

        public ICollection<TKey> Keys
        {
            get { return this.innerDictionary.Keys; }
        }

        public ICollection<TValue> Values
        {
            get
            {
                // Builds a new list of the live targets. OfType also drops null targets, because
                // null never passes a type test.
                return this.innerDictionary.Values.Where(r => r.IsAlive).Select(r => r.Target)
                    .OfType<TValue>().ToList();
            }
        }

        public bool IsReadOnly
        {
            get { return ((IDictionary<TKey, WeakReference>)this.innerDictionary).IsReadOnly; }
        }

        public TValue this[TKey key]
        {
            get
            {
                // A missing key throws KeyNotFoundException from the inner dictionary. A key that
                // is present but whose value was collected yields default(TValue).
                WeakReference reference = this.innerDictionary[key];
                if (!reference.IsAlive)
                {
                    return default(TValue);
                }

                return (TValue)reference.Target;
            }

            set
            {
                // Each set stores a fresh WeakReference, so the dictionary never keeps the value
                // alive.
                this.innerDictionary[key] = new WeakReference(value);
            }
        }

        public void Add(TKey key, TValue value)
        {
            // Throws ArgumentException on a duplicate key, even when the existing value was
            // already collected.
            this.innerDictionary.Add(key, new WeakReference(value));
        }

        public bool ContainsKey(TKey key)
        {
            return this.innerDictionary.ContainsKey(key);
        }

        public bool Remove(TKey key)
        {
            return this.innerDictionary.Remove(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            if (this.innerDictionary.ContainsKey(key))
            {
                WeakReference wr = this.innerDictionary[key];
                if (wr.IsAlive)
                {
                    value = (TValue)(wr.Target);
                    return true;
                }
            }

            value = default(TValue);
            return false;
        }

        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
        {
            this.Add(item.Key, item.Value);
        }

        public void Clear()
        {
            this.innerDictionary.Clear();
        }

        public bool Contains(KeyValuePair<TKey, TValue> item)
        {
            // Matches only a live entry whose target equals item.Value under object.Equals.
            if (this.innerDictionary.ContainsKey(item.Key)
                && this.innerDictionary[item.Key].IsAlive
                && object.Equals(this.innerDictionary[item.Key].Target, item.Value))
            {
                return true;
            }

            return false;
        }

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array", "Array should not be null");
            }

            if (arrayIndex < 0 || arrayIndex > array.Length)
            {
                throw new ArgumentOutOfRangeException("array");
            }

            // Count includes dead entries, so this check can demand more room than the live pairs
            // written below actually use.
            if (array.Length - arrayIndex < this.Count)
            {
                throw new ArgumentException("The array is too small");
            }

            foreach (var pair in this.innerDictionary.Where(pair => pair.Value.IsAlive))
            {
                array[arrayIndex++] = new KeyValuePair<TKey, TValue>(pair.Key, (TValue)pair.Value.Target);
            }
        }

        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            if (this.innerDictionary.ContainsKey(item.Key) && this.innerDictionary[item.Key].IsAlive)
            {
                TValue value = (TValue)(this.innerDictionary[item.Key].Target);
                // Equals is called on the stored value. When the values do not match, the entry
                // stays in place and the method returns false.
                if (value.Equals(item.Value))
                {
                    this.innerDictionary.Remove(item.Key);
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region IEnumerable<KeyValuePair<TKey,TValue>> 成员

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            // Filtering is deferred, so each pair's liveness and value are read as enumeration
            // reaches that pair. Changing the dictionary during enumeration makes the inner
            // enumerator throw InvalidOperationException.
            return this.innerDictionary.Where(pair => pair.Value.IsAlive)
                    .Select(pair => new KeyValuePair<TKey, TValue>(pair.Key, (TValue)pair.Value.Target))
                    .GetEnumerator();
        }

        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration reuses the generic enumerator, so it also skips dead
            // entries.
            return this.GetEnumerator();
        }

        #endregion
    }
}
