namespace Telerik.WinControls.UI.Diagrams
{
    using System.Collections.Generic;

    using Telerik.Windows.Diagrams.Core;

    /// <summary>
    /// The collection that hold the segments constituting the path of <see cref="ConnectedLink"/>.
    /// </summary>
    public class PathSegmentCollection : List<PathSegment>
    {
    }
}
