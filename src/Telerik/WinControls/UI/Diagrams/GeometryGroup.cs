/*
 * Groups several geometries into one. Children returns the live list created with the instance, so
 * it is never null and callers add or remove geometries on it directly.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Telerik.Windows.Diagrams;
using Telerik.Windows.Diagrams.Core;
using Telerik.WinControls.UI.Diagrams.MissingTypes;

namespace Telerik.WinControls.UI.Diagrams
{
    public sealed class GeometryGroup : Geometry
    {
        public List<Geometry> Children
        {
            get
            {
                return geometries;
            }
        }

        private List<Geometry> geometries = new List<Geometry>();
    }
}
