/*
 * Read-only view of a group list that wraps the list rather than copying it, so later changes to
 * that list show through.
 */
#region Namespaces

using System.Collections.Generic;
using System.Collections.ObjectModel;

#endregion

namespace Telerik.Windows.Diagrams.Core
{
    public sealed class GroupCollection : ReadOnlyCollection<IGroup>
    {
        #region Constructors

        public GroupCollection(IList<IGroup> list)
            : base(list)
        {
        }

        #endregion
    }
}
