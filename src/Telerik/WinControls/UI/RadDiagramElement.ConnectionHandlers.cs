/*
 * Part of the diagram element that holds connection callbacks and key-binding types.
 * FinalizingConnectionHandler and FinalizedConnectionHandler both refresh the given connection
 * with Update(false). CanApplyShapeStral allows its step only for polyline connections. KeyGesture
 * pairs a key with modifier keys, and KeyBinding pairs a RoutedUICommand with such a gesture and
 * an optional string parameter.
 */
using System.Windows.Forms;
using Telerik.Windows.Diagrams.Core;
using Telerik.WinControls.Design;
using Telerik.WinControls.Diagram.Input;
using Telerik.WinControls.UI.Diagrams;
using Microsoft.VisualBasic;
using Telerik.WinControls.UI.Diagrams.Classes;
using Point = Telerik.Windows.Diagrams.Core.Point;

namespace Telerik.WinControls.UI
{
    public partial class RadDiagramElement : LightVisualElement, ISupportContainerGenerator<Diagrams.RadDiagramItem>, IGraphInternal
    {
        public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

        private static void FinalizingConnectionHandler(IConnection connection)
        {
            connection.Update(false);
        }

        /// <summary>
        /// True only for polyline connections; every other connection type gives false.
        /// </summary>
        private static bool CanApplyShapeStral(IConnection connection)
        {
            return connection.ConnectionType == ConnectionType.Polyline;
        }

        private static void FinalizedConnectionHandler(IConnection connection)
        {
            connection.Update(false);
        }

        #region Settings

        #region Key Gestures

        private class KeyGesture
        {
            /// <summary>
            /// Omitting the modifiers stores Keys.None.
            /// </summary>
            public KeyGesture(Keys keys, Keys modifiersKeys = Keys.None)
            {
                Keys = keys;
                ModifiersKeys = modifiersKeys;
            }

            public Keys Keys { get; private set; }

            public Keys ModifiersKeys { get; private set; }
        }

        private class KeyBinding : InputBinding
        {
            private readonly RoutedUICommand command;

            /// <summary>
            /// The gesture is stored as given, and CommandParameter stays null until set.
            /// </summary>
            public KeyBinding(RoutedUICommand command, KeyGesture gesture)
            {
                Command = command;
                Gesture = gesture;
            }

            public RoutedUICommand Command { get; private set; }

            public KeyGesture Gesture { get; private set; }

            public string CommandParameter { get; set; }
        }

        #endregion

        #endregion
    }
}
