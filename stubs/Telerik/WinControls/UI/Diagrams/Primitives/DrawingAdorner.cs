// Part of the stand-in for the UI library's diagram: the layer that shows the path being drawn by the path and pencil tools.
using System.Drawing;
using System.Linq;
using Telerik.WinControls.Paint;
using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams.Primitives
{
    public class DrawingAdorner : DiagramAdornerBase
    {
        public IDrawingService DrawingService
        {
            get
            {
                var locator = this.Diagram == null ? null : this.Diagram.ServiceLocator as IGraphServiceLocator;
                return locator == null ? null : locator.DrawingService;
            }
        }
    }
}
