/*
 * Maps custom connector names to offsets. The static constructor registers a single entry,
 * TreeLeftBottom at (0.15, 1.0).
 */
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public static class CustomConnectorPosition
    {
        public const string TreeLeftBottom = "TreeLeftBottom";

        static CustomConnectorPosition()
        {
            knownConnectors = new Dictionary<string, Point>
                                  {
                                      {TreeLeftBottom, new Point(0.15, 1.0)}
                                  };
        }

        static Dictionary<string, Point> knownConnectors;

        public static Point GetKnownOffset(string name)
        {
            // First throws InvalidOperationException for a name that is not registered, so callers
            // test the name with IsKnown, which uses the same key match, before asking for its
            // offset.
            return knownConnectors.First(c => c.Key == name).Value;
        }

        public static bool IsKnown(string name)
        {
            return knownConnectors.Count(c => c.Key == name) > 0;
        }
    }
}
