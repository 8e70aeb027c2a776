// Part of the stand-in for the UI library: the value entries of one object, one per property it has touched.
using System.Collections;
using System.Collections.Generic;

namespace Telerik.WinControls
{
    public class RadPropertyValueCollection : IEnumerable<RadPropertyValue>
    {
        private readonly Dictionary<RadProperty, RadPropertyValue> entries = new Dictionary<RadProperty, RadPropertyValue>();
        private readonly RadObject owner;

        public RadPropertyValueCollection(RadObject owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return this.entries.Count; }
        }

        /// <summary>The entry of the property; a new empty one when create is true and there is none, else null.</summary>
        public RadPropertyValue GetEntry(RadProperty property, bool create)
        {
            RadPropertyValue entry;
            if (!this.entries.TryGetValue(property, out entry) && create)
            {
                entry = new RadPropertyValue(this.owner, property);
                this.entries.Add(property, entry);
            }

            return entry;
        }

        public IEnumerator<RadPropertyValue> GetEnumerator()
        {
            return this.entries.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
