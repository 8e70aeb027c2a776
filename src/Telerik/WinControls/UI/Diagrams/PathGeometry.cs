/*
 * Describes a path as a list of figures plus a fill rule. Figures is created in the constructor
 * and returned as the same live list, so it is never null; FillRule keeps its enum default until
 * set.
 */
using System.Collections.Generic;
using Telerik.Windows.Diagrams.Core;
using Telerik.WinControls.UI.Diagrams.MissingTypes;

namespace Telerik.WinControls.UI.Diagrams
{
    public sealed class PathGeometry : Geometry
    {
        public PathGeometry()
        {
            this.figures = new List<PathFigure>();
        }

        public List<PathFigure> Figures
        {
            get
            {
                return this.figures;
            }
        }

        public FillRule FillRule
        {
            get;
            set;
        }

        private List<PathFigure> figures;
    }
}
