/*
 * Groups a list of figures with a fill rule as a Geometry; the list is created once and can be
 * edited in place but not replaced.
 */
using System.Collections.Generic;

using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams.MissingTypes
{
    public sealed class PathGeometry : Geometry
    {
        private List<PathFigure> figures;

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

        public Rect Bounds
        {
            get
            {
                // Always returns Rect.Empty, whatever the figures hold.
                return Rect.Empty;
            }
        }
    }
}
