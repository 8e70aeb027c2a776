// Part of the stand-in for the UI library's diagram: a list of numbers (dash patterns).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class DoubleCollection : List<float>
    {
        public DoubleCollection()
        {
        }

        public DoubleCollection(IEnumerable<float> values)
            : base(values)
        {
        }

        public static DoubleCollection Parse(string source)
        {
            return new DoubleCollection(source.Split(new[] { ' ', ',' }, System.StringSplitOptions.RemoveEmptyEntries).Select(s => float.Parse(s, CultureInfo.InvariantCulture)));
        }

        public override string ToString()
        {
            return string.Join(" ", this.Select(d => d.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
