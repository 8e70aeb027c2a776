// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;

namespace Telerik.Charting
{
    /// <summary>Keeps property values under integer keys with defaults given at read time.</summary>
    public abstract class PropertyBagObject
    {
        private readonly Dictionary<int, object> values = new Dictionary<int, object>();

        internal bool TrackPropertyChanged { get; set; }

        public T GetTypedValue<T>(int key, T defaultValue)
        {
            object value;
            if (this.values.TryGetValue(key, out value) && value is T)
            {
                return (T)value;
            }
            return defaultValue;
        }

        public object GetValue(int key)
        {
            object value;
            this.values.TryGetValue(key, out value);
            return value;
        }

        public bool IsLocalValue(int key)
        {
            return this.values.ContainsKey(key);
        }

        public bool SetValue(int key, object value)
        {
            object oldValue = this.GetValue(key);
            if (this.values.ContainsKey(key) && object.Equals(oldValue, value))
            {
                return false;
            }
            RadPropertyEventArgs args = new RadPropertyEventArgs(key, oldValue, value);
            this.OnPropertyChanging(args);
            if (args.Cancel)
            {
                return false;
            }
            this.values[key] = args.NewValue;
            this.OnPropertyChanged(args);
            return true;
        }

        public bool ClearValue(int key)
        {
            object oldValue;
            if (!this.values.TryGetValue(key, out oldValue))
            {
                return false;
            }
            this.values.Remove(key);
            this.OnPropertyChanged(new RadPropertyEventArgs(key, oldValue, null));
            return true;
        }

        internal virtual void OnPropertyChanging(RadPropertyEventArgs e)
        {
        }

        internal virtual void OnPropertyChanged(RadPropertyEventArgs e)
        {
        }
    }
}
