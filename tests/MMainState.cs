using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cynotia.ReplaceMagic;

namespace Tests
{
    /// <summary>Keeps MMain's fields as a test found them, so that the test can put them back.</summary>
    public abstract class MMainState
    {
        private readonly Dictionary<FieldInfo, object> saved = typeof(MMain).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
            .Where(f => !f.IsInitOnly && !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));

        /// <summary>Puts MMain's fields back, except those named in <paramref name="keep"/>.</summary>
        protected void RestoreMMain(params string[] keep)
        {
            foreach (var kv in saved.Where(kv => !keep.Contains(kv.Key.Name)))
                kv.Key.SetValue(null, kv.Value);
        }
    }
}
