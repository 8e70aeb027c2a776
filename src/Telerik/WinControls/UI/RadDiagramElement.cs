/*
 * Maps keyboard shortcuts to diagram commands and runs them through one static list of command
 * bindings that every instance shares. A key press is matched against a fixed table of gestures.
 * Each command binding with the same command is first asked whether it can execute and is then
 * run. The begin, cancel and commit edit handlers work only on the first item in the selection
 * service. The rest of the class part declares the element's instance state and its static
 * RadProperty definitions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.Windows.Diagrams.Core;
using Telerik.WinControls.Diagram.Bridge;
using Telerik.WinControls.Diagram.Input;
using Telerik.WinControls.UI.Diagrams;
using Telerik.WinControls.UI.Diagrams.Primitives;

namespace Telerik.WinControls.UI
{
    [ToolboxItem(false)]
    public partial class RadDiagramElement : LightVisualElement, Telerik.Windows.Diagrams.Core.ISupportContainerGenerator<RadDiagramItem>, Telerik.Windows.Diagrams.Core.IGraphInternal, Telerik.Windows.Diagrams.Core.IGraph, Telerik.Windows.Diagrams.Core.ISerializable, Telerik.Windows.Diagrams.Core.ISupportManipulation
    {
        /// <summary>
        /// String keys for the element's named parts. Code looks a part up by the text of the
        /// string, so renaming a constant leaves the key the same, but editing the string changes
        /// it.
        /// </summary>
        private const string PartItemsHost = "ItemsHost";

        private const string PartSelectionRectangle = "SelectionRectangle";

        private const string PartManipulationAdorner = "ManipulationAdorner";

        private const string PartDrawingAdorner = "DrawingAdorner";

        private const string PartConnectionManipulationAdorner = "ConnectionManipulationAdorner";

        private const string PartGroupsAdorner = "GroupsAdorner";

        private const string PartBackgroundGrid = "BackgroundGrid";

        private const string PartBackgroundPageGrid = "BackgroundPageGrid";

        private const string PartMainPanel = "MainPanel";

        private const string PartItemInformationAdorner = "ItemInformationAdorner";

        private const string PartAlignmentAdorner = "AlignmentAdorner";

        private const string PartBackPanel = "BackPanel";

        private const int InflateValue = 7;

        /// <summary>
        /// Static, so one list serves every RadDiagramElement. Both TryExecuteCommand overloads
        /// enumerate it with foreach, so it must hold a list before either overload runs, because a
        /// foreach over null throws NullReferenceException.
        /// </summary>
        private static System.Collections.Generic.List<Telerik.WinControls.Diagram.Input.CommandBinding> registeredCommands;

        /// <summary>
        /// Replacing the list through this setter changes command handling for all diagram elements
        /// at once, not just one instance.
        /// </summary>
        public static List<CommandBinding> RegisteredCommands
        {
            get
            {
                return registeredCommands;
            }

            set
            {
                registeredCommands = value;
            }
        }

        /// <summary>
        /// Resolves a key press in two stages. First it finds each gesture whose key and modifiers
        /// both equal the arguments exactly. Then it finds each registered binding for that
        /// gesture's command and runs the can-execute check before execution. For example,
        /// Keys.Right with Control matches the Nudge entry whose parameter is "Right". The same key
        /// with Control and Shift is a different entry that carries "Right;Large".
        /// </summary>
        public void TryExecuteCommand(Keys key, Keys modifier = Keys.None)
        {
            // GetInputBindings builds a new list on every call, so the table can't be changed
            // between presses. Every key and modifier pair in it is distinct, so at most one
            // gesture matches.
            foreach (var keyBinding in GetInputBindings())
            {
                // Both values must match exactly. Pressing Ctrl+Shift+Right doesn't fall back to
                // the plain Ctrl+Right entry, and the default Keys.None matches only the
                // unmodified gestures such as Escape, Delete, F2 and Return.
                if (keyBinding.Gesture.Keys == key && keyBinding.Gesture.ModifiersKeys == modifier)
                {
                    // The loop doesn't stop at the first hit. If the same command is registered
                    // twice, each binding gets its own check and its own execution.
                    foreach (var commandBinding in registeredCommands)
                    {
                        if (keyBinding.Command == commandBinding.Command)
                        {
                            // The key binding's CommandParameter flows into both the check and the
                            // execution, so a handler sees direction strings like "Up;Large" from
                            // here.
                            var args = new CanExecuteRoutedEventArgs(keyBinding.Command, keyBinding.CommandParameter);
                            commandBinding.OnCanExecute(this, args);
                            // Execution depends only on the flag the can-execute handler leaves.
                            // The handlers in this file return without touching it when the sender
                            // isn't a RadDiagramElement or the first selected item isn't a
                            // RadDiagramItem. The result then is whatever value the new args
                            // object started with.
                            if (args.CanExecute)
                            {
                                var executeArgs = new ExecutedRoutedEventArgs(commandBinding.Command, keyBinding.CommandParameter);
                                commandBinding.OnExecuted(this, executeArgs);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs a command directly, with no gesture lookup, for callers that already know which
        /// command they want. The parameter defaults to an empty string rather than null, so
        /// handlers that parse it get a non-null value.
        /// </summary>
        public void TryExecuteCommand(RoutedUICommand routedUiCommand, string commandParameter = "")
        {
            // Same all-matches behaviour as the key overload: a command registered several times
            // is checked and run once per registration.
            foreach (var commandBinding in registeredCommands)
            {
                if (routedUiCommand == commandBinding.Command)
                {
                    var args = new CanExecuteRoutedEventArgs(routedUiCommand, commandParameter);
                    commandBinding.OnCanExecute(this, args);
                    if (args.CanExecute)
                    {
                        var executeArgs = new ExecutedRoutedEventArgs(routedUiCommand, commandParameter);
                        commandBinding.OnExecuted(this, executeArgs);
                    }
                }
            }
        }

        /// <summary>
        /// Fixed shortcut table of 21 gestures. Thirteen gestures map to single commands. Eight
        /// gestures map to Nudge, one for each arrow with Control and one for each arrow with
        /// Control plus Shift.
        /// </summary>
        private static List<KeyBinding> GetInputBindings()
        {
            var result = new List<KeyBinding>();
            
            // Clipboard, undo and redo, and select-all commands all use Control with a letter key.
            result.Add(new KeyBinding(DiagramCommands.Cut, new KeyGesture(Keys.X, ModifierKeys.Control)));
            result.Add(new KeyBinding(DiagramCommands.Copy, new KeyGesture(Keys.C, ModifierKeys.Control)));
            result.Add(new KeyBinding(DiagramCommands.Paste, new KeyGesture(Keys.V, ModifierKeys.Control)));
            result.Add(new KeyBinding(DiagramCommands.Undo, new KeyGesture(Keys.Z, ModifierKeys.Control)));
            result.Add(new KeyBinding(DiagramCommands.Redo, new KeyGesture(Keys.Y, ModifierKeys.Control)));
            result.Add(new KeyBinding(DiagramCommands.SelectAll, new KeyGesture(Keys.A, ModifierKeys.Control)));
            // Edit lifecycle keys take no modifier. Escape cancels, F2 begins and Return commits,
            // each through the can-execute handlers further down.
            result.Add(new KeyBinding(DiagramCommands.CancelEdit, new KeyGesture(Keys.Escape, Keys.None)));
            result.Add(new KeyBinding(DiagramCommands.Delete, new KeyGesture(Keys.Delete, Keys.None)));
            result.Add(new KeyBinding(DiagramCommands.BeginEdit, new KeyGesture(Keys.F2, Keys.None)));
            result.Add(new KeyBinding(DiagramCommands.CommitEdit, new KeyGesture(Keys.Return, Keys.None)));
            result.Add(new KeyBinding(DiagramCommands.Group, new KeyGesture(Keys.G, ModifierKeys.Control)));
            result.Add(new KeyBinding(DiagramCommands.Ungroup, new KeyGesture(Keys.U, ModifierKeys.Control)));
            result.Add(new KeyBinding(DiagramCommands.Duplicate, new KeyGesture(Keys.D, ModifierKeys.Control)));
            // Nudge parameter format is the direction name, with ";Large" appended when Shift is
            // also held. Each arrow key therefore yields two bindings that differ only in
            // modifiers and parameter.
            result.Add(new KeyBinding(DiagramCommands.Nudge, new KeyGesture(Keys.Right, ModifierKeys.Control)) { CommandParameter = "Right" });
            result.Add(new KeyBinding(DiagramCommands.Nudge, new KeyGesture(Keys.Right, ModifierKeys.Control | ModifierKeys.Shift)) { CommandParameter = "Right;Large" });
            result.Add(new KeyBinding(DiagramCommands.Nudge, new KeyGesture(Keys.Down, ModifierKeys.Control)) { CommandParameter = "Down" });
            result.Add(new KeyBinding(DiagramCommands.Nudge, new KeyGesture(Keys.Down, ModifierKeys.Control | ModifierKeys.Shift)) { CommandParameter = "Down;Large" });
            result.Add(new KeyBinding(DiagramCommands.Nudge, new KeyGesture(Keys.Left, ModifierKeys.Control)) { CommandParameter = "Left" });
            result.Add(new KeyBinding(DiagramCommands.Nudge, new KeyGesture(Keys.Left, ModifierKeys.Control | ModifierKeys.Shift)) { CommandParameter = "Left;Large" });
            result.Add(new KeyBinding(DiagramCommands.Nudge, new KeyGesture(Keys.Up, ModifierKeys.Control)) { CommandParameter = "Up" });
            result.Add(new KeyBinding(DiagramCommands.Nudge, new KeyGesture(Keys.Up, ModifierKeys.Control | ModifierKeys.Shift)) { CommandParameter = "Up;Large" });

            return result;
        }

        /// <summary>
        /// Lets BeginEdit run only when there is a selection and its first item is an enabled
        /// RadDiagramItem that isn't already editing. Both the diagram and the item must also allow
        /// editing.
        /// </summary>
        private static void OnBeginEditCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            RadDiagramElement diagram = sender as RadDiagramElement;

            if (diagram == null)
            {
                return;
            }

            // An empty selection explicitly sets CanExecute to false, unlike the early returns
            // above and below, which leave the flag as it was.
            if (!diagram.SelectedItems.Any())
            {
                e.CanExecute = false;
                return;
            }

            // Emptiness is checked on SelectedItems, but the item is taken from
            // SelectionService.SelectedItems. With several items selected, only the first one is
            // considered.
            RadDiagramItem item = diagram.SelectionService.SelectedItems.FirstOrDefault() as RadDiagramItem;

            // A selected object that isn't a RadDiagramItem leaves CanExecute untouched.
            if (item == null)
            {
                return;
            }

            // All four conditions must hold. For example, an item with IsEditable true in a
            // diagram whose IsEditable is false yields false.
            e.CanExecute = item.IsEnabled && !item.IsInEditMode && diagram.IsEditable && item.IsEditable;
        }

        /// <summary>
        /// Puts the first selected item into edit mode. This handler doesn't repeat the enabled and
        /// editable checks and relies on the can-execute handler having passed.
        /// </summary>
        private static void OnBeginEditExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            RadDiagramElement diagram = sender as RadDiagramElement;

            if (diagram == null)
            {
                return;
            }

            RadDiagramItem item = diagram.SelectionService.SelectedItems.FirstOrDefault() as RadDiagramItem;

            // A null or non-RadDiagramItem first entry makes this a no-op rather than an error.
            if (item != null)
            {
                item.IsInEditMode = true;
            }
        }

        /// <summary>
        /// Cancel is allowed only while the first selected item is in edit mode, so Escape does
        /// nothing for items that aren't being edited.
        /// </summary>
        private static void OnCancelEditCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            RadDiagramElement diagram = sender as RadDiagramElement;

            if (diagram == null)
            {
                return;
            }

            // No selection means nothing to cancel, so the flag is forced to false.
            if (!diagram.SelectedItems.Any())
            {
                e.CanExecute = false;
                return;
            }

            var item = diagram.SelectionService.SelectedItems.FirstOrDefault() as RadDiagramItem;

            if (item == null)
            {
                return;
            }

            e.CanExecute = item.IsInEditMode;
        }

        /// <summary>
        /// Cancels editing on the first selected item through its own CancelEdit method. The edit
        /// state is left to that method rather than set here.
        /// </summary>
        private static void OnCancelEditExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            RadDiagramElement diagram = sender as RadDiagramElement;

            if (diagram == null)
            {
                return;
            }

            RadDiagramItem item = diagram.SelectionService.SelectedItems.FirstOrDefault() as RadDiagramItem;

            if (item != null)
            {
                item.CancelEdit();
            }
        }

        /// <summary>
        /// CommitEdit, bound to Return, uses the same rule as cancel: the first selected item must
        /// be in edit mode, and an empty selection forces false.
        /// </summary>
        private static void OnCommitEditCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            RadDiagramElement diagram = sender as RadDiagramElement;

            if (diagram == null)
            {
                return;
            }

            if (!diagram.SelectedItems.Any())
            {
                e.CanExecute = false;
                return;
            }

            var item = diagram.SelectionService.SelectedItems.FirstOrDefault() as RadDiagramItem;

            if (item == null)
            {
                return;
            }

            // Because this has the same condition as cancel, Escape and Return are both enabled or
            // both disabled for any given selection.
            e.CanExecute = item.IsInEditMode;
        }

        private GraphController controller;
        private bool isMouseCaptured;
        private bool shouldChangeSelection;
        private bool isItemsChangingFromGraphSource;
        /// <summary>
        /// Internal rather than private, so other types in the same assembly can read and set this
        /// flag directly.
        /// </summary>
        internal bool isDiagramClicked;
        private bool isItemsCollectionChanged;
        private bool isLoaded;
        private bool isItemSelected;
        private bool isScrollbarValueChanging;
        private bool suppressScrollBarValueChanged;
        /// <summary>
        /// The scrollbar visibility fields use the diagram library's own ScrollBarVisibility type,
        /// not a Windows Forms enum.
        /// </summary>
        private Telerik.WinControls.UI.Diagrams.ScrollBarVisibility horizontalScrollbarVisibility;
        private Telerik.WinControls.UI.Diagrams.ScrollBarVisibility verticalScrollbarVisibility;
        private bool isZoomProcessingInProgress;
        private bool isPanProcessingInProgress;
        private bool suppressViewportUpdate;
        private bool connectorActivating;
        private bool shouldFit;
        private Telerik.Windows.Diagrams.Core.Thickness asyncFitMargin;
        private bool asyncFitAnimation;
        private Telerik.Windows.Diagrams.Core.LayoutType asyncLayoutType;
        private object asyncLayoutSettings;
        private bool shouldLayout;
        private GenericContainerGenerator<Telerik.WinControls.UI.Diagrams.RadDiagramItem> containerGenerator;
        private CollectionChangedWeakEventListener itemsListener;
        private CollectionChangedWeakEventListener linksListener;
        private int updateSuspendedCount;
        /// <summary>
        /// The readonly collections can't be replaced after construction, but their contents can
        /// still be added to and cleared.
        /// </summary>
        private readonly List<Telerik.Windows.Diagrams.Core.IShape> shapes;
        private readonly List<Telerik.Windows.Diagrams.Core.IConnection> connections;
        /// <summary>
        /// ObservableCollection raises CollectionChanged on every add, remove or clear, so changes
        /// to this selection list can be observed.
        /// </summary>
        private readonly ObservableCollection<object> selectedItems;
        private readonly List<object> finalRemovedItems;
        private readonly List<object> finalAddedItems;
        private Telerik.WinControls.UI.Diagrams.DiagramTransformationService transformationService;
        private AlignmentAdorner alignmentAdorner;
        private Telerik.Windows.Diagrams.Core.DiagramItemCollection items;
        private DiagramInputBehavior inputBehavior;
        private DiagramSurface itemsHost;
        private Telerik.WinControls.UI.Diagrams.Rectangle rectangleSelectionVisual;
        private ManipulationAdorner manipulationAdorner;
        private DrawingAdorner drawingAdorner;
        private ConnectionManipulationAdorner connectionManipulationAdorner;
        private GroupsAdorner groupsAdorner;
        private RadDiagramSettingsPane settingsPane;
        private bool isSettingsPanelEnabled;
        private ItemInformationAdorner itemInformationAdorner;
        /// <summary>
        /// Internal, so other types in the same assembly can reach the main panel without going
        /// through a property.
        /// </summary>
        internal Telerik.WinControls.UI.Diagrams.Panel mainPanel;
        private RadScrollBarElement horizontalScrollbar;
        private RadScrollBarElement verticalScrollbar;
        private Telerik.WinControls.Primitives.FillPrimitive blankSpot;
        /// <summary>
        /// The mouse points use the diagram core Point type rather than System.Drawing.Point,
        /// matching the coordinate type of the diagram's other Point fields.
        /// </summary>
        internal Telerik.Windows.Diagrams.Core.Point lastMouseDownPoint;
        internal Telerik.Windows.Diagrams.Core.Point lastMouseMovePoint;
        private readonly DiagramDataLayer dataLayer;
        private LayoutTransformation currentLayoutTransformation;
        /// <summary>
        /// Internal and settable from other types in the assembly, so code there can change which
        /// connector is stored here.
        /// </summary>
        internal Telerik.Windows.Diagrams.Core.IConnector activeConnector;
        internal RadDiagramSettingsPanelManager settingsPanelManager;
        private RadButtonElement additionalContent;
        private Telerik.WinControls.UI.Diagrams.Panel scrollPanel;
        private Telerik.Windows.Diagrams.Core.Point curPos;
        private Telerik.Windows.Diagrams.Core.Point startPoint;
        private double zoomFactor;
        private int scrollThicknessCache;
        private BindingContext bindingContext;
        /// <summary>
        /// Static routed event fields are shared by all instances. They are public and not
        /// readonly, so any code can read or reassign them.
        /// </summary>
        public static RoutedEvent ShapeClickedEvent;
        public static RoutedEvent ShapeDoubleClickedEvent;
        public static RoutedEvent ConnectionClickedEvent;
        private EventHandler bki;
        private EventHandler<Telerik.WinControls.UI.Diagrams.DiagramItemsChangedEventArgs> bkj;
        private EventHandler<Telerik.WinControls.UI.Diagrams.DiagramItemsChangingEventArgs> bkk;
        private EventHandler<Telerik.WinControls.UI.Diagrams.DiagramItemsChangedEventArgs> bkl;
        private RoutedEventHandler bkm;
        private RoutedEventHandler bkn;
        private EventHandler<Telerik.WinControls.UI.Diagrams.ShapeRoutedEventArgs> bko;
        private EventHandler<Telerik.Windows.Diagrams.Core.GenericEventArgs<Telerik.Windows.Diagrams.Core.IConnection>> bkp;
        private EventHandler<Telerik.WinControls.UI.Diagrams.ShapeRoutedEventArgs> bkq;
        private EventHandler<SerializationInfoEventArgs> bkr;
        private EventHandler<SerializationInfoEventArgs> bks;
        private EventHandler<Telerik.Windows.Diagrams.Core.SerializationEventArgs<Telerik.Windows.Diagrams.Core.IShape>> bkt;
        private EventHandler<Telerik.Windows.Diagrams.Core.SerializationEventArgs<Telerik.Windows.Diagrams.Core.IShape>> bku;
        private EventHandler<Telerik.Windows.Diagrams.Core.SerializationEventArgs<Telerik.Windows.Diagrams.Core.IConnection>> bkv;
        private EventHandler<Telerik.Windows.Diagrams.Core.SerializationEventArgs<Telerik.Windows.Diagrams.Core.IConnection>> bkw;
        private EventHandler<Telerik.Windows.Diagrams.Core.CommandEventArgs> bkx;
        private EventHandler<Telerik.WinControls.UI.Diagrams.ResizeRoutedEventArgs> bky;
        private EventHandler<Telerik.Windows.Diagrams.Core.ResizingEventArgs> bkz;
        private EventHandler<Telerik.WinControls.UI.Diagrams.PositionChangedRoutedEventArgs> bla;
        private EventHandler<Telerik.WinControls.UI.Diagrams.ConnectorActivationChangedEventArgs> blb;
        private EventHandler<Telerik.WinControls.UI.Diagrams.PositionChangedRoutedEventArgs> blc;
        private EventHandler<Telerik.WinControls.UI.Diagrams.DragRoutedEventArgs> bld;
        private EventHandler<Telerik.WinControls.UI.Diagrams.DragRoutedEventArgs> ble;
        private EventHandler<Telerik.WinControls.UI.Diagrams.RoutedEventArgs> blf;
        private EventHandler<Telerik.WinControls.UI.Diagrams.RotateRoutedEventArgs> blg;
        private EventHandler blh;
        private EventHandler bli;
        private EventHandler<Telerik.Windows.Diagrams.Core.PositionChangedEventArgs> blj;
        private EventHandler<Telerik.WinControls.UI.Diagrams.DiagramZoomEventArgs> blk;
        private EventHandler<Telerik.WinControls.UI.Diagrams.DiagramZoomEventArgs> bll;
        private EventHandler<Telerik.Windows.Diagrams.Core.PropertyEventArgs<Telerik.Windows.Diagrams.Core.Rect>> blm;
        private EventHandler<Telerik.Windows.Diagrams.Core.ManipulationEventArgs> bln;
        private EventHandler<Telerik.Windows.Diagrams.Core.ManipulationEventArgs> blo;
        private EventHandler<Telerik.Windows.Diagrams.Core.GenericEventArgs<Telerik.Windows.Diagrams.Core.IConnection>> blp;
        private EventHandler<Telerik.Windows.Diagrams.Core.GenericEventArgs<Telerik.Windows.Diagrams.Core.IConnection>> blq;
        private EventHandler<Telerik.Windows.Diagrams.Core.DiagramLayoutEventArgs> blr;
        private EventHandler bls;
        private EventHandler blt;
        private EventHandler<Telerik.WinControls.UI.Diagrams.AdditionalContentActivatedEventArgs> blu;
        private EventHandler<Telerik.WinControls.UI.Diagrams.AdditionalContentActivatedEventArgs> blv;

        /// <summary>
        /// Defines the ConnectionBridge property.
        /// </summary>
        public static readonly RadProperty ConnectionBridgeProperty;

        /// <summary>
        /// Defines the RouteConnections property.
        /// </summary>
        public static readonly RadProperty RouteConnectionsProperty;

        /// <summary>
        /// Defines the ConnectionRoundedCorners property.
        /// </summary>
        public static readonly RadProperty ConnectionRoundedCornersProperty;

        /// <summary>
        /// Defines the Position property.
        /// </summary>
        public static readonly RadProperty PositionProperty;

        /// <summary>
        /// Defines the Zoom property.
        /// </summary>
        public static readonly RadProperty ZoomProperty;

        /// <summary>
        /// Defines the RectSelectionMode property.
        /// </summary>
        public static readonly RadProperty RectSelectionModeProperty;

        /// <summary>
        /// Defines the GraphSource property.
        /// </summary>
        public static readonly RadProperty GraphSourceProperty;

        /// <summary>
        /// Defines the DisplayMemberPath property.
        /// </summary>
        public static readonly RadProperty DisplayMemberPathProperty;

        /// <summary>
        /// Defines the ShapeTemplate property.
        /// </summary>
        public static readonly RadProperty ShapeTemplateProperty;

        /// <summary>
        /// Defines the ShapeTemplateSelector property.
        /// </summary>
        public static readonly RadProperty ShapeTemplateSelectorProperty;

        /// <summary>
        /// Defines the ShapeEditTemplate property.
        /// </summary>
        public static readonly RadProperty ShapeEditTemplateProperty;

        /// <summary>
        /// Defines the ShapeEditTemplateSelector property.
        /// </summary>
        public static readonly RadProperty ShapeEditTemplateSelectorProperty;

        /// <summary>
        /// Defines the ConnectionTemplate property.
        /// </summary>
        public static readonly RadProperty ConnectionTemplateProperty;

        /// <summary>
        /// Defines the ConnectionTemplateSelector property.
        /// </summary>
        public static readonly RadProperty ConnectionTemplateSelectorProperty;

        /// <summary>
        /// Defines the ConnectionEditTemplate property.
        /// </summary>
        public static readonly RadProperty ConnectionEditTemplateProperty;

        /// <summary>
        /// Defines the ConnectionEditTemplateSelector property.
        /// </summary>
        public static readonly RadProperty ConnectionEditTemplateSelectorProperty;

        /// <summary>
        /// Defines the ActiveTool property.
        /// </summary>
        public static readonly RadProperty ActiveToolProperty;

        /// <summary>
        /// Defines the SnapX property.
        /// </summary>
        public static readonly RadProperty SnapXProperty;

        /// <summary>
        /// Defines the SnapY property.
        /// </summary>
        public static readonly RadProperty SnapYProperty;

        /// <summary>
        /// Defines the IsSnapToGridEnabled property.
        /// </summary>
        public static readonly RadProperty IsSnapToGridEnabledProperty;

        /// <summary>
        /// Defines the IsSnapToItemsEnabled property.
        /// </summary>
        public static readonly RadProperty IsSnapToItemsEnabledProperty;

        /// <summary>
        /// Defines the IsResizingEnabled property.
        /// </summary>
        public static readonly RadProperty IsResizingEnabledProperty;

        /// <summary>
        /// Defines the IsRotationEnabled property.
        /// </summary>
        public static readonly RadProperty IsRotationEnabledProperty;

        /// <summary>
        /// Defines the IsBackgroundSurfaceVisible property.
        /// </summary>
        public static readonly RadProperty IsBackgroundSurfaceVisibleProperty;

        /// <summary>
        /// Defines the IsInformationAdornerVisible property.
        /// </summary>
        public static readonly RadProperty IsInformationAdornerVisibleProperty;

        /// <summary>
        /// Defines the IsEditable property.
        /// </summary>
        public static readonly RadProperty IsEditableProperty;

        /// <summary>
        /// Defines the IsDraggingEnabled property.
        /// </summary>
        public static readonly RadProperty IsDraggingEnabledProperty;

        /// <summary>
        /// Defines the IsPanEnabled property.
        /// </summary>
        public static readonly RadProperty IsPanEnabledProperty;

        /// <summary>
        /// Defines the IsZoomEnabled property.
        /// </summary>
        public static readonly RadProperty IsZoomEnabledProperty;

        /// <summary>
        /// Defines the IsConnectorsManipulationEnabled property.
        /// </summary>
        public static readonly RadProperty IsConnectorsManipulationEnabledProperty;

        /// <summary>
        /// Defines the IsManipulationAdornerVisible property.
        /// </summary>
        public static readonly RadProperty IsManipulationAdornerVisibleProperty;

        /// <summary>
        /// Defines the AllowDelete property.
        /// </summary>
        public static readonly RadProperty AllowDeleteProperty;

        /// <summary>
        /// Defines the AllowCut property.
        /// </summary>
        public static readonly RadProperty AllowCutProperty;

        /// <summary>
        /// Defines the AllowCopy property.
        /// </summary>
        public static readonly RadProperty AllowCopyProperty;

        /// <summary>
        /// Defines the AllowPaste property.
        /// </summary>
        public static readonly RadProperty AllowPasteProperty;

        /// <summary>
        /// Defines the SelectedIndex property.
        /// </summary>
        public static readonly RadProperty SelectedIndexProperty;

        /// <summary>
        /// Defines the SelectedItem property.
        /// </summary>
        public static readonly RadProperty SelectedItemProperty;

        /// <summary>
        /// Defines the SelectionMode property.
        /// </summary>
        public static readonly RadProperty SelectionModeProperty;

        /// <summary>
        /// Defines the SupportTouchGestures property.
        /// </summary>
        public static readonly RadProperty SupportTouchGesturesProperty;

        /// <summary>
        /// Defines the AutoLayout property.
        /// </summary>
        public static readonly RadProperty AutoLayoutProperty;

        /// <summary>
        /// Defines the Items property key.
        /// </summary>
        private static readonly RadProperty ItemsPropertyKey;

        /// <summary>
        /// Defines the Items property.
        /// </summary>
        public static readonly RadProperty ItemsProperty;

        /// <summary>
        /// Defines the Viewport property key.
        /// </summary>
        private static readonly RadProperty ViewportPropertyKey;

        /// <summary>
        /// Defines the Viewport property.
        /// </summary>
        public static readonly RadProperty ViewportProperty;

        /// <summary>
        /// Defines the IsAdditionalContentVisible property key.
        /// </summary>
        private static readonly RadProperty IsAdditionalContentVisiblePropertyKey;

        /// <summary>
        /// Defines the IsAdditionalContentVisible property.
        /// </summary>
        public static readonly RadProperty IsAdditionalContentVisibleProperty;

        /// <summary>
        /// These are instance fields, so each element holds its own value, unlike the static
        /// RadProperty definitions above them, which are shared across all instances.
        /// </summary>
        private EventHandler blw;
        private EventHandler blx;
    }
}
