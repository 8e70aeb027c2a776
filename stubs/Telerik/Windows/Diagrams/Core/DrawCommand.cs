// Part of the stand-in for the UI library's diagram: the undoable command of a drawing step of the path and pencil tools.
using System;

namespace Telerik.Windows.Diagrams.Core
{
    public class DrawCommand : UndoableDelegateCommand
    {
        public DrawCommand(string name, IGeometryShape shape, bool isComplete, DrawingState oldState, DrawingState newState, Action<object> redoOperation, Action<object> undoOperation)
            : base(name, redoOperation, undoOperation)
        {
            this.Shape = shape;
            this.IsComplete = isComplete;
            this.OldState = oldState;
            this.NewState = newState;
        }

        public IGeometryShape Shape { get; private set; }

        public bool IsComplete { get; private set; }

        public DrawingState OldState { get; private set; }

        public DrawingState NewState { get; private set; }
    }
}
