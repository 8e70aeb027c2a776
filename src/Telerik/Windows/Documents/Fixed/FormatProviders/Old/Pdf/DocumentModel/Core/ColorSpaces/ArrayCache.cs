/*
 * Memoizes one result of type T per object array. The dictionary is keyed by a HashArray built
 * around the array, so a lookup with a different array instance finds the entry whenever HashArray
 * treats the two as equal.
 */
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.ColorSpaces
{
    internal class ArrayCache<T>
    {
        private readonly Dictionary<HashArray, T> cache;

        public ArrayCache()
        {
            this.cache = new Dictionary<HashArray, T>();
        }

        public void AddToCache(object[] data, T result)
        {
            var key = new HashArray(data);
            // Indexer assignment overwrites any result already stored for an equal key instead of
            // throwing.
            this.cache[key] = result;
        }

        public bool TryGetValue(object[] data, out T result)
        {
            result = default(T);
            var key = new HashArray(data);
            return this.cache.TryGetValue(key, out result);
        }

        public T GetValue(object[] data)
        {
            var key = new HashArray(data);
            return this.cache[key];
        }

        public void Clear()
        {
            this.cache.Clear();
        }
    }
}
