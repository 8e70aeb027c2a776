// Part of the stand-in for the UI library's diagram: a dictionary keyed by any object.
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public class HashtableDictionary : Dictionary<object, object>
    {
    }
}
