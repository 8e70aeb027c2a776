// Part of the stand-in for the UI library's diagram: puts the shapes and connections of a layout at their first or their final places.
using System.Collections.Generic;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    internal static class LayoutTransformationExtensions
    {
        public static void SetFinalState(this LayoutTransformation transformation)
        {
            Apply(transformation.EndState);
        }

        public static void ResetInitialState(this LayoutTransformation transformation)
        {
            Apply(transformation.InitialState);
        }

        private static void Apply(DiagramLayoutState state)
        {
            if (state == null)
            {
                return;
            }

            foreach (KeyValuePair<IShape, ShapeLayoutState> shape in state.ShapeStates)
            {
                shape.Key.Position = shape.Value.Position;
            }

            foreach (KeyValuePair<IConnection, ConnectionLayoutState> connection in state.ConnectionStates)
            {
                if (connection.Value.Points != null)
                {
                    connection.Key.SetConnectionPoints(new List<Point>(connection.Value.Points));
                }

                connection.Key.Update(false);
            }
        }
    }
}
