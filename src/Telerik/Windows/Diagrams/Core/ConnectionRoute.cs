/*
 * Holds a connection route, made of an ordered list of points plus optional start and end
 * connectors. Each constructor passes down to the three-argument one. That constructor copies the
 * given points into a new list, so later changes to the source sequence do not reach the route.
 */
namespace Telerik.Windows.Diagrams.Core
{
    using System.Collections.Generic;
    using System.Linq;

    // ReSharper disable once CheckNamespace
    public class ConnectionRoute
    {
        private readonly IList<Point> points;

        private IConnector startConnector;
        private IConnector endConnector;

        public ConnectionRoute()
            : this(new List<Point>())
        {
        }

        public ConnectionRoute(IEnumerable<Point> points)
            : this(points, null, null)
        {
        }

        public ConnectionRoute(IEnumerable<Point> points, IConnector startConnector, IConnector endConnector)
        {
            // ToList throws ArgumentNullException for null points. The connectors may be null.
            this.points = points.ToList();

            this.StartConnector = startConnector;
            this.EndConnector = endConnector;
        }

        /// <summary>
        /// Returns the route's own list, so callers add, remove or replace route points directly
        /// through it.
        /// </summary>
        public IList<Point> Points
        {
            get
            {
                return this.points;
            }
        }

        public IConnector EndConnector
        {
            get
            {
                return this.endConnector;
            }

            set
            {
                this.endConnector = value;
            }
        }

        public IConnector StartConnector
        {
            get
            {
                return this.startConnector;
            }
            set
            {
                this.startConnector = value;
            }
        }
    }
}
