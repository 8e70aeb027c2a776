/*
 * Mutable value type that holds a delta and a growing list of matching points.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Represents the information about the best matching with specified delta.
    /// </summary>
    [DebuggerDisplay("Delta={Delta}")]
    public struct MatchingInfo
    {
        /// <summary>
        /// A reference-type field inside a struct: copies of one MatchingInfo share and add to the
        /// same list. A default-constructed instance has a null list, so AddMatchingPoint would
        /// throw until the delta constructor is used.
        /// </summary>
        private readonly List<double> matchingPoint;

        public MatchingInfo(double delta)
            : this()
        {
            this.Delta = delta;
            this.matchingPoint = new List<double>();
        }

        public double Delta { get; set; }

        public IEnumerable<double> MatchingPoints
        {
            get { return this.matchingPoint; }
        }
        
        public void AddMatchingPoint(double matchingPoint)
        {
            this.matchingPoint.Add(matchingPoint);
        }
    }
}
