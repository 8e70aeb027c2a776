/*
 * Read-only view of a shape list that wraps the list rather than copying it, so later changes to
 * that list show through.
 */
#region Namespaces

using System.Collections.ObjectModel;

#endregion

namespace Telerik.Windows.Diagrams.Core
{
    public sealed class ShapeCollection : ReadOnlyCollection<IShape>
    {
        #region Constructors

        public ShapeCollection(System.Collections.Generic.IList<IShape> list)
            : base(list)
        {
        }

        #endregion
    }
}
