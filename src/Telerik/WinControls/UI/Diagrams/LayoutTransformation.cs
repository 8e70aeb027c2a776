/*
 * Holds a layout transition: the diagram state before and after, the layout type and its settings
 * object. All of these are fixed at construction. RunningTweensCount is the only property other
 * code can change, and it starts at zero.
 */
using System;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    internal class LayoutTransformation
    {
        internal LayoutTransformation(DiagramLayoutState initialState, DiagramLayoutState finalState, LayoutType type, object settings)
        {
            this.InitialState = initialState;
            this.EndState = finalState;
            this.Type = type;
            this.Settings = settings;
            this.RunningTweensCount = 0;
        }

        /// <summary>
        /// Callers adjust this through the setter; nothing in this class reads it.
        /// </summary>
        internal int RunningTweensCount
        {
            get;
            set;
        }

        internal LayoutType Type
        {
            get;
            private set;
        }

        internal DiagramLayoutState InitialState
        {
            get;
            private set;
        }

        internal DiagramLayoutState EndState
        {
            get;
            private set;
        }

        internal object Settings
        {
            get;
            private set;
        }
    }
}
