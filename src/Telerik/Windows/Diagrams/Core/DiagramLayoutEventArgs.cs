namespace Telerik.Windows.Diagrams.Core
{
    using System;

    /// <summary>
    /// Represents an event data for DiagramLayoutChanged event.
    /// </summary>
    public class DiagramLayoutEventArgs : EventArgs
    {
        /// <summary>
        /// The parameter order is type, settings, old state, then new state.
        /// </summary>
        public DiagramLayoutEventArgs(LayoutType type, object settings, DiagramLayoutState oldState, DiagramLayoutState newState)
        {
            this.OldState = oldState;
            this.NewState = newState;
            this.LayoutSettings = settings;
            this.LayoutType = type;
        }

        public LayoutType LayoutType { get; private set; }

        /// <summary>
        /// LayoutSettings is untyped, so handlers must cast it.
        /// </summary>
        public object LayoutSettings { get; private set; }

        /// <summary>
        /// Gets the old state of the layout.
        /// </summary>
        public DiagramLayoutState OldState { get; private set; }

        /// <summary>
        /// Gets the new state of the layout.
        /// </summary>
        public DiagramLayoutState NewState { get; private set; }
    }
}
