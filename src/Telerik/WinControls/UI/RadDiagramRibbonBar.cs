/*
 * Builds a ribbon of diagram commands and settings and wires each ribbon element to one RadDiagram
 * assigned through AssociatedDiagram. Traffic runs both ways. Ribbon clicks, toggles, spinners and
 * drop-downs write into the diagram or its DiagramElement. The diagram's selection, zoom,
 * active-tool and undo/redo events flow back to enable, check or update ribbon elements.
 * InitializeComponent must run first because the constructor fills the drop-downs and looks up
 * designer-created elements. Most handlers read the diagram through the AssociatedDiagram getter,
 * which throws at run time while no diagram is assigned; the settings handlers check the backing
 * field first and do nothing in that case.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.Licensing;
using Telerik.Windows.Diagrams.Core;
using Telerik.WinControls.Design;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.UI.Diagrams;
using Telerik.WinControls.UI.Properties;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using Image = System.Drawing.Image;
using Path = System.IO.Path;
using SelectionMode = Telerik.Windows.Diagrams.Core.SelectionMode;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// A RadRibbonBar subclass that keeps a single diagram reference and mirrors its state. Labels
    /// come from DiagramRibbonBarLocalizationProvider, and icons switch between two sets when the
    /// theme changes.
    /// </summary>
    [ToolboxItem(true)]
    [TelerikToolboxCategory("Diagram")]
    [LicenseProvider(typeof(TelerikLicenseProvider))]
    [Designer("Telerik.WinControls.UI.Design.RadDiagramRibbonDesigner, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e")]
    [Description("Provides a ribbon-user interface containing most of the features RadDiagram provides.")]
    public class RadDiagramRibbonBar : RadRibbonBar
    {
        /// <summary>
        /// Backing field for AssociatedDiagram. Handlers that must stay silent with no diagram test
        /// this field directly instead of the throwing getter.
        /// </summary>
        private RadDiagram associatedDiagram;
        
        /// <summary>
        /// When true, the New and Save buttons return without acting, so the host can supply its
        /// own handling; Open is not gated by it.
        /// </summary>
        private bool disableDefaultSaveAction = false;

        
        /// <summary>
        /// Each selection-mode list item stores its SelectionMode in Tag, and the drop-down handler
        /// casts SelectedItem.Tag straight back to SelectionMode. A Tag of any other type would
        /// fail that cast.
        /// </summary>
        private RadListDataItem selectionModeSingle = new RadListDataItem();
        
        private RadListDataItem selectionModeMultiple = new RadListDataItem();
        
        private RadListDataItem selectionModeExtended = new RadListDataItem();
        
        private RadListDataItem selectionModeNone = new RadListDataItem();

        /// <summary>
        /// Gap-mode list items carry a BridgeType in Tag, which is cast back when the user picks
        /// one, in the same way as the selection-mode items.
        /// </summary>
        private RadListDataItem gapModeNone = new RadListDataItem();
        private RadListDataItem gapModeBow = new RadListDataItem();
        private RadListDataItem gapModeGap = new RadListDataItem();

        /// <summary>
        /// Records which icon set is showing, either "Modern" or "Dark". It starts as "Modern"
        /// because InitializeComponent assigns the standard images, so the first SetStandardIcons
        /// call returns early.
        /// </summary>
        private string iconsVersion = "Modern";

        public RadDiagramRibbonBar()
        {
            // Must come first: every element referenced below, including the drop-downs and
            // groupCutCopyPaste, is created there.
            this.InitializeComponent();

            this.ShouldChangeIconsOnThemeChange = true;

            // These English texts are placeholders only; SetLocalizedStrings at the end of the
            // constructor overwrites them with provider strings.
            this.selectionModeSingle.Text = "Single";
            this.selectionModeSingle.Tag = SelectionMode.Single;
            this.selectionModeMultiple.Text = "Multiple";
            this.selectionModeMultiple.Tag = SelectionMode.Multiple;
            this.selectionModeExtended.Text = "Extended";
            this.selectionModeExtended.Tag = SelectionMode.Extended;
            this.selectionModeNone.Text = "None";
            this.selectionModeNone.Tag = SelectionMode.None;

            this.gapModeNone.Text = "None";
            this.gapModeNone.Tag = BridgeType.None;
            this.gapModeBow.Text = "Bow";
            this.gapModeBow.Tag = BridgeType.Bow;
            this.gapModeGap.Text = "Gap";
            this.gapModeGap.Tag = BridgeType.Gap;

            this.dropDownSelectionMode.Items.Add(this.selectionModeSingle);
            this.dropDownSelectionMode.Items.Add(this.selectionModeMultiple);
            this.dropDownSelectionMode.Items.Add(this.selectionModeExtended);
            this.dropDownSelectionMode.Items.Add(this.selectionModeNone);
            // Index 0 is Single, matching the item order added above. The handler is attached only
            // after this line, so the initial selection does not write to a diagram.
            this.dropDownSelectionMode.SelectedIndex = 0;

            this.dropDownGapMode.Items.Add(this.gapModeNone);
            this.dropDownGapMode.Items.Add(this.gapModeBow);
            this.dropDownGapMode.Items.Add(this.gapModeGap);
            // Index 0 is the None bridge type.
            this.dropDownGapMode.SelectedIndex = 0;

            // Pushes the chosen selection mode to the diagram element. It checks the field, not
            // the getter, so changing the mode before a diagram is assigned simply does nothing.
            this.dropDownSelectionMode.SelectedIndexChanged += (param0, param1) =>
            {
                if (this.associatedDiagram != null)
                {
                    this.AssociatedDiagram.DiagramElement.SelectionMode = (SelectionMode)this.dropDownSelectionMode.SelectedItem.Tag;
                }
            };

            // Same pattern for connection bridges: picking Bow, for example, sets
            // DiagramElement.ConnectionBridge to BridgeType.Bow.
            this.dropDownGapMode.SelectedIndexChanged += (param0, param1) =>
            {
                if (this.associatedDiagram != null)
                {
                    this.AssociatedDiagram.DiagramElement.ConnectionBridge = (BridgeType)this.dropDownGapMode.SelectedItem.Tag;
                }
            };

            // Hides the ribbon's application button.
            this.RibbonBarElement.ApplicationButtonElement.Visibility = ElementVisibility.Collapsed;

            this.RibbonBarElement.TabStripElement.ItemContainer.Padding = new Padding(4, 0, 4, 0);

            // Finds the first FillPrimitive inside the cut/copy/delete button group and hides it,
            // so the group draws no fill. FindDescendant must return an element here, or the next
            // line throws.
            var circularCutCopyPaste = this.groupCutCopyPaste.FindDescendant<Primitives.FillPrimitive>();
            circularCutCopyPaste.Visibility = ElementVisibility.Hidden;

            // Subscribes to a static event. Dispose removes the subscription, since the static
            // event would otherwise keep this ribbon reachable after it is gone.
            LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProviderChanged += this.DiagramRibbonBarLocalizationProvider_CurrentProviderChanged;
            this.SetLocalizedStrings();
        }

        /// <summary>
        /// Hidden from the designer and from IntelliSense. When false, both SetStandardIcons and
        /// SetDarkIcons return without touching any image.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShouldChangeIconsOnThemeChange { get; set; }

        /// <summary>
        /// Re-applies every label whenever the application switches localization provider, so a
        /// ribbon that is already open follows the new language.
        /// </summary>
        private void DiagramRibbonBarLocalizationProvider_CurrentProviderChanged(object sender, EventArgs e)
        {
            this.SetLocalizedStrings();
        }

        /// <summary>
        /// Reads each label from the provider that is current at call time and assigns it to the
        /// matching tab, group, button, label or list item. Any element added to the ribbon needs a
        /// line and a key here, or it keeps its designer text after a language change.
        /// </summary>
        private void SetLocalizedStrings()
        {
            this.ribbonTab1.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarHomeTab");
            this.groupGeneral.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarGeneralGroup");
            this.printGroup.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarPrintGroup");
            this.buttonNew.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonNew");
            this.buttonPrint.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonPrint");
            this.buttonOpen.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonOpen");
            this.buttonSave.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonSave");
            this.buttonUndo.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonUdno");
            this.buttonRedo.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonRedo");
            this.radRibbonBarGroup1.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarClipboadrGroup");
            this.ribbonBarGroupTools.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarToolsGroup");
            this.buttonTextTool.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonTextTool");
            this.buttonConnectorTool.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonConnectorTool");
            this.buttonPointerTool.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonPointerTool");
            this.buttonPaste.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonPaste");
            this.buttonCut.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonCut");
            this.buttonCopy.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonCopy");
            this.buttonDelete.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonDelete");
            this.radRibbonBarGroup2.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarArrangementGroup");
            this.buttonSendBackward.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonSendBackward");
            this.buttonBringForward.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonBringForward");
            this.buttonBringToTop.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonBringToTop");
            this.radRibbonBarGroup3.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarLayoutGroup");
            this.layoutDropDownButton.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonLayout");
            this.sugiyamaMenuItem.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarMenuSugiyama");
            this.treeMenuItem.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarMenuTree");
            this.ribbonTab2.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarSettingsTab");
            this.radRibbonBarGroup4.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarPropertiesGroup");
            this.buttonRotation.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonRotation");
            this.buttonResing.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonResizing");
            this.buttonDragging.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonDragging");
            this.radRibbonBarGroup5.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarSelectionModeGroup");
            this.radRibbonBarGroupGap.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarGapModeGroup");
            this.radRibbonBarGroupSettings1.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarColorGroup");
            this.radLabelElementSettings1.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonLabelBackground");
            this.radRibbonBarGroupSettings2.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarGridGroup");
            this.showGridButton.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonShowGrid");
            this.radLabelElement2.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarLabelCellWidth");
            this.cellHeigthSpin.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarLabelCellHeight");
            this.snapToItemsButton.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonSnapToItems");
            this.snapToGridButton.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonSnapToGrid");
            this.radLabelElement5.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarLabelSnapX");
            this.radLabelElement6.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarLabelSnapY");
            this.radRibbonBarGroupSettings3.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarZoomGroup");
            this.radLabelElement4.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarLabelZoom");
            this.radLabelGridColor.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonLabelGridColor");
            this.selectionModeSingle.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonItemSelectionModeSingle");
            this.selectionModeMultiple.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonItemSelectionModeMultiple");
            this.selectionModeExtended.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonItemSelectionModeExtended");
            this.selectionModeNone.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonItemSelectionModeNone");
            this.gapModeNone.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonItemGapModeNone");
            this.gapModeBow.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonItemGapModeBow");
            this.gapModeGap.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonItemGapModeGap");
            this.buttonSendToBack.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonSendToBack");
            this.buttonExportToImage.Text = LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarButtonExportToImage");
        }

        /// <summary>
        /// Plain flag property read by buttonNew_Click and buttonSave_Click.
        /// </summary>
        [DefaultValue(false)]
        public bool DisableDefaultSaveAction
        {
            get { return disableDefaultSaveAction; }
            set { disableDefaultSaveAction = value; }
        }

        /// <summary>
        /// Returns RadRibbonBar's full type name, so the theming system styles this control exactly
        /// like a plain RadRibbonBar.
        /// </summary>
        public override string ThemeClassName
        {
            get
            {
                return typeof(RadRibbonBar).FullName;
            }
        }

        /// <summary>
        /// After the base theme change, picks the icon set from whether TelerikHelper classes the
        /// new theme name as dark.
        /// </summary>
        protected override void OnThemeChanged()
        {
            base.OnThemeChanged();

            var currentTheme = this.ThemeName;
            if (TelerikHelper.IsDarkTheme(currentTheme))
            {
                this.SetDarkIcons();
            }
            else
            {
                this.SetStandardIcons();
            }
        }

        /// <summary>
        /// Restores the standard images and sets iconsVersion back to "Modern". It returns early
        /// when icon switching is off or the standard set is already showing; for example,
        /// switching from one light theme to another does no work. Only the twelve images listed
        /// here are switched, and the other buttons keep their designer images in both themes.
        /// </summary>
        public virtual void SetStandardIcons()
        {
            if (!this.ShouldChangeIconsOnThemeChange || this.iconsVersion == "Modern")
            {
                return;
            }

            this.iconsVersion = "Modern";

            this.buttonNew.Image = Properties.Resources._new;
            this.buttonPrint.Image = Properties.Resources.print;
            this.buttonExportToImage.Image = Properties.Resources.export;
            this.buttonOpen.Image = Properties.Resources.open;
            this.buttonSave.Image = Properties.Resources.save;
            this.buttonConnectorTool.Image = Properties.Resources.Connection;
            this.buttonPaste.Image = Properties.Resources.pasteRibbon;
            this.buttonCut.Image = Properties.Resources.cutRibbon;
            this.buttonCopy.Image = Properties.Resources.copyRibbon;
            this.showGridButton.Image = Properties.Resources.showGrid;
            this.snapToItemsButton.Image = Properties.Resources.Snap_to_items_big;
            this.snapToGridButton.Image = Properties.Resources.Snap_to_grid_big;
        }

        /// <summary>
        /// Mirror of SetStandardIcons for dark themes. It swaps the same twelve buttons to their
        /// dark resources and records "Dark", so a second dark theme in a row returns early.
        /// </summary>
        public virtual void SetDarkIcons()
        {
            if (!this.ShouldChangeIconsOnThemeChange || this.iconsVersion == "Dark")
            {
                return;
            }

            this.iconsVersion = "Dark";

            this.buttonNew.Image = Properties.Resources.new_dark;
            this.buttonPrint.Image = Properties.Resources.print_Dark;
            this.buttonExportToImage.Image = Properties.Resources.export_dark;
            this.buttonOpen.Image = Properties.Resources.open_dark;
            this.buttonSave.Image = Properties.Resources.save_dark;
            this.buttonConnectorTool.Image = Properties.Resources.Connection_dark;
            this.buttonPaste.Image = Properties.Resources.pasteRibbon_dark;
            this.buttonCut.Image = Properties.Resources.cutDark16;
            this.buttonCopy.Image = Properties.Resources.copyDark16;
            this.showGridButton.Image = Properties.Resources.showGrid_Dark;
            this.snapToItemsButton.Image = Properties.Resources.Snap_to_items_big_dark;
            this.snapToGridButton.Image = Properties.Resources.Snap_to_grid_big_dark;
        }

        /// <summary>
        /// Getter and setter for the diagram this ribbon drives. The design-time editor named in
        /// the attribute is used to pick it.
        /// </summary>
        [Editor("Telerik.WinControls.UI.Design.RadDiagramAssociatedEditor, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e", typeof(UITypeEditor))]
        public RadDiagram AssociatedDiagram
        {
            get
            {
                // Site is non-null when the control is hosted by a designer, so at design time an
                // unassigned diagram reads as null. At run time the same state throws
                // InvalidOperationException with a localized message.
                if (this.associatedDiagram == null && this.Site == null)
                {
                    throw new InvalidOperationException(LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProvider.GetLocalizedString("DiagramRibbonBarAssociatedDiagramException"));
                }

                return this.associatedDiagram;
            }
            set
            {
                // Detaches every handler from the previous diagram before replacing it, so that
                // diagram's events no longer update this ribbon. Assigning the same diagram again
                // unsubscribes and resubscribes, leaving one subscription of each.
                if (this.associatedDiagram != null)
                {
                    this.associatedDiagram.SelectionChanged -= this.associatedDiagram_SelectionChanged;
                    this.associatedDiagram.ZoomChanged -= this.associatedDiagram_ZoomChanged;
                    this.associatedDiagram.DiagramElement.PropertyChanged -= this.DiagramElement_PropertyChanged;
                    this.associatedDiagram.DiagramElement.UndoRedoService.ActionExecuted -= this.UndoRedoService_ActionExecuted;
                }

                // Assigning null is allowed and leaves the ribbon detached.
                this.associatedDiagram = value;

                if (this.associatedDiagram != null)
                {
                    this.associatedDiagram.SelectionChanged += this.associatedDiagram_SelectionChanged;
                    this.associatedDiagram.ZoomChanged += this.associatedDiagram_ZoomChanged;
                    this.associatedDiagram.DiagramElement.UndoRedoService.ActionExecuted += this.UndoRedoService_ActionExecuted;
                    this.associatedDiagram.DiagramElement.PropertyChanged += this.DiagramElement_PropertyChanged;

                    // Refreshes clipboard, arrangement and tool-button states for the new diagram.
                    // Spinner, toggle and drop-down values are not pushed to it here; they reach
                    // the diagram only when the user changes them.
                    this.UpdateRibbonButtons();
                }
            }
        }

        /// <summary>
        /// nameof yields the string "ActiveTool", so the tool buttons are re-synced whenever the
        /// diagram element reports an active-tool change, including changes not made through this
        /// ribbon.
        /// </summary>
        private void DiagramElement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(associatedDiagram.ActiveTool))
            {
                this.UpdateRibbonButtons();
            }
        }

        /// <summary>
        /// Converts the diagram's zoom factor to a percentage; a Zoom of 1.5 shows 150 in the
        /// spinner. Setting the spinner raises zoomSpin_ValueChanged, which writes 150 / 100 = 1.5
        /// back to the diagram.
        /// </summary>
        private void associatedDiagram_ZoomChanged(object sender, DiagramZoomEventArgs e)
        {
            this.zoomSpin.Value = (decimal)(AssociatedDiagram.Zoom * 100.0);
        }

        /// <summary>
        /// Selection changes alter which clipboard and arrangement commands apply, so all button
        /// states are recomputed.
        /// </summary>
        private void associatedDiagram_SelectionChanged(object sender, EventArgs e)
        {
            this.UpdateRibbonButtons();
        }

        /// <summary>
        /// Runs after each undo/redo-tracked action and enables Undo and Redo according to the
        /// service's stacks. Both buttons start disabled in InitializeComponent until the first
        /// action arrives.
        /// </summary>
        private void UndoRedoService_ActionExecuted(object sender, CommandEventArgs e)
        {
            buttonUndo.Enabled = AssociatedDiagram.DiagramElement.UndoRedoService.CanUndo();
            buttonRedo.Enabled = AssociatedDiagram.DiagramElement.UndoRedoService.CanRedo();
        }

        /// <summary>
        /// Derives button states from the current selection and active tool. It uses the getter, so
        /// with no diagram assigned at run time it throws.
        /// </summary>
        private void UpdateRibbonButtons()
        {
            // All() returns true on an empty sequence, which is why the next line also requires
            // Count() > 0. For example, three selected items with one disallowing copy leave Copy
            // disabled, and no selection also disables it.
            var copyEnabled = this.AssociatedDiagram.SelectedItems.All(d => d.AllowCopy);
            this.buttonCopy.Enabled = this.AssociatedDiagram.SelectedItems != null && this.AssociatedDiagram.SelectedItems.Count() > 0 && copyEnabled;

            var cutEnabled = this.AssociatedDiagram.SelectedItems.All(d => d.AllowCut);
            this.buttonCut.Enabled = this.AssociatedDiagram.SelectedItems != null && this.AssociatedDiagram.SelectedItems.Count() > 0 && cutEnabled;

            // Any non-empty selection enables the arrangement buttons and Delete, regardless of
            // per-item copy or cut flags.
            var enabled = this.AssociatedDiagram.SelectedItems != null && this.AssociatedDiagram.SelectedItems.Count() > 0;

            this.UpdateArrangementButtonState(enabled);

            // Tool buttons are matched by the active tool's ToString() text. These checks only
            // turn a button on; turning the others off is left to the ToggleStateChanging
            // handlers.
            if (this.associatedDiagram.ActiveTool.ToString() == "TextTool")
            {
                this.buttonTextTool.IsChecked = true;
            }

            if (this.associatedDiagram.ActiveTool.ToString() == "ConnectorTool")
            {
                this.buttonConnectorTool.IsChecked = true;
            }


            // PanningTool maps to the Pointer button, matching
            // buttonPointerTool_ToggleStateChanging, which selects PanningTool when that button
            // turns on.
            if (this.associatedDiagram.ActiveTool.ToString() == "PanningTool")
            {
                this.buttonPointerTool.IsChecked = true;
            }
        }

        /// <summary>
        /// Public so callers can force the four z-order buttons and Delete on or off together, for
        /// example after changing the selection themselves.
        /// </summary>
        public void UpdateArrangementButtonState(bool enabled)
        {
            this.buttonBringForward.Enabled =
            this.buttonBringToTop.Enabled =
            this.buttonSendBackward.Enabled =
            this.buttonSendToBack.Enabled =
            this.buttonDelete.Enabled =
                enabled;
        }

        /// <summary>
        /// Clears every item from the diagram element. It does nothing when
        /// DisableDefaultSaveAction is set.
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            if (this.disableDefaultSaveAction)
            {
                return;
            }

            this.AssociatedDiagram.DiagramElement.Items.Clear();
        }

        /// <summary>
        /// Opens the diagram's print preview. The getter throws if no diagram is assigned at run
        /// time.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.PrintPreview();
        }

        /// <summary>
        /// Exports the whole diagram as an image to a user-chosen file, with the format picked from
        /// the extension. PNG is the default.
        /// </summary>
        private void buttonExportToImage_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "Images|*.png;*.bmp;*.jpg";
            var format = System.Drawing.Imaging.ImageFormat.Png;

            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                string ext = Path.GetExtension(saveFile.FileName);

                // The match is exact and case-sensitive: "map.bmp" gives Bmp and "map.jpg" gives
                // Jpeg. Any other extension, including ".JPG" or ".jpeg", keeps PNG while the file
                // name stays unchanged.
                switch (ext)
                {
                    case ".jpg":
                        format = System.Drawing.Imaging.ImageFormat.Jpeg;
                        break;
                    case ".bmp":
                        format = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                }

                // The exported image is disposed as soon as it has been saved.
                using (Image img = AssociatedDiagram.ExportToImage())
                {
                    img.Save(saveFile.FileName, format);
                }
            }
        }

        /// <summary>
        /// Replaces the diagram's contents with XML loaded from a user-chosen file.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFile = new OpenFileDialog();
            openFile.InitialDirectory = "c:\\";
            openFile.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            openFile.RestoreDirectory = true;

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                var fileName = openFile.FileName;
                // The file is read before the try block, so errors while reading it are not
                // handled by the message box below; only clearing and loading are.
                string text = System.IO.File.ReadAllText(fileName);

                try
                {
                    // BeginUpdate batches the clear and load into one update. EndUpdate(true) sits
                    // in finally, so the update is closed even when Load throws.
                    this.AssociatedDiagram.DiagramElement.BeginUpdate();
                    // Existing items are removed first, so the loaded items replace the current
                    // diagram instead of being added to it.
                    this.AssociatedDiagram.DiagramElement.Items.Clear();
                    this.AssociatedDiagram.DiagramElement.Load(text);
                }
                catch (Exception idontcare)
                {
                    // A load failure is reported to the user with the file name and the exception
                    // message, and the diagram keeps whatever state the failed load left.
                    System.Windows.Forms.MessageBox.Show("Unable to load " + fileName + "\nError: " + idontcare.Message);
                }
                finally
                {
                    this.AssociatedDiagram.DiagramElement.EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// Writes the serialized diagram to a user-chosen file, suggesting "unknown.xml". It does
        /// nothing when DisableDefaultSaveAction is set.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (this.disableDefaultSaveAction)
            {
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "unknown.xml";
            sfd.Filter = "xml files (*.xml)|*.xml|All files (*.*)|*.*";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter sw = new StreamWriter(sfd.FileName))
                {
                    // WriteLine adds a trailing newline after the XML string returned by Save().
                    // The using block closes the file even if Save throws.
                    sw.WriteLine(AssociatedDiagram.DiagramElement.Save());
                }
            }
        }

        /// <summary>
        /// The three tool buttons act as one exclusive group. When this one changes, the other two
        /// are turned off first, and then the active tool is set: PanningTool when this button
        /// turns on, PointerTool when it turns off. The assignment comes last, so if turning a
        /// button off raises that button's own handler, that handler's PointerTool value is
        /// overwritten here.
        /// </summary>
        private void buttonPointerTool_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            this.buttonTextTool.ToggleState = Enumerations.ToggleState.Off;
            this.buttonConnectorTool.ToggleState = Enumerations.ToggleState.Off;

            AssociatedDiagram.ActiveTool = args.NewValue == Enumerations.ToggleState.On ? MouseTool.PanningTool : MouseTool.PointerTool;
        }

        /// <summary>
        /// Same exclusive-group logic for the connector: on selects ConnectorTool, off falls back
        /// to PointerTool.
        /// </summary>
        private void buttonConnectorTool_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            this.buttonTextTool.ToggleState = Enumerations.ToggleState.Off;
            this.buttonPointerTool.ToggleState = Enumerations.ToggleState.Off;

            AssociatedDiagram.ActiveTool = args.NewValue == Enumerations.ToggleState.On ? MouseTool.ConnectorTool : MouseTool.PointerTool;
        }

        /// <summary>
        /// Same exclusive-group logic for the text tool: on selects TextTool, off falls back to
        /// PointerTool.
        /// </summary>
        private void buttonTextTool_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            this.buttonPointerTool.ToggleState = Enumerations.ToggleState.Off;
            this.buttonConnectorTool.ToggleState = Enumerations.ToggleState.Off;
            
            AssociatedDiagram.ActiveTool = args.NewValue == Enumerations.ToggleState.On ? MouseTool.TextTool : MouseTool.PointerTool;
        }

        /// <summary>
        /// Undo, like the clipboard and delete buttons below, is routed through the diagram's
        /// keyboard command handling by simulating its shortcut. Here that is Ctrl+Z, so the ribbon
        /// triggers the same command a key press would.
        /// </summary>
        private void buttonUndo_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.DiagramElement.TryExecuteCommand(Keys.Z, Keys.Control);
        }

        /// <summary>
        /// Redo is sent as Ctrl+Y.
        /// </summary>
        private void buttonRedo_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.DiagramElement.TryExecuteCommand(Keys.Y, Keys.Control);
        }

        /// <summary>
        /// Paste is sent as Ctrl+V.
        /// </summary>
        private void buttonPaste_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.DiagramElement.TryExecuteCommand(Keys.V, Keys.Control);
        }

        /// <summary>
        /// Cut is sent as Ctrl+X.
        /// </summary>
        private void buttonCut_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.DiagramElement.TryExecuteCommand(Keys.X, Keys.Control);
        }

        /// <summary>
        /// Copy is sent as Ctrl+C.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.DiagramElement.TryExecuteCommand(Keys.C, Keys.Control);
        }

        /// <summary>
        /// Delete is sent with no modifier.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.DiagramElement.TryExecuteCommand(Keys.Delete, Keys.None);
        }

        /// <summary>
        /// The four z-order handlers act on the diagram element's current selection. They pass true
        /// as the second argument to SendBackward, BringForward, BringToFront or SendToBack.
        /// </summary>
        private void buttonSendBackward_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.DiagramElement.SendBackward(this.AssociatedDiagram.DiagramElement.SelectedItems, true);
        }

        private void buttonBringForward_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.DiagramElement.BringForward(this.AssociatedDiagram.DiagramElement.SelectedItems, true);
        }

        private void buttonBringToTop_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.DiagramElement.BringToFront(this.AssociatedDiagram.DiagramElement.SelectedItems, true);
        }

        private void buttonSendToBack_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.DiagramElement.SendToBack(this.AssociatedDiagram.DiagramElement.SelectedItems, true);
        }

        /// <summary>
        /// Re-arranges all items with the Sugiyama layout and no extra settings (null).
        /// </summary>
        private void sugiyamaMenuItem_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.DiagramElement.SetLayout(LayoutType.Sugiyama, null);
        }

        /// <summary>
        /// Re-arranges all items with the tree layout and no extra settings.
        /// </summary>
        private void treeMenuItem_Click(object sender, EventArgs e)
        {
            this.AssociatedDiagram.DiagramElement.SetLayout(LayoutType.Tree, null);
        }

        /// <summary>
        /// The Rotation, Resizing and Dragging toggles each map their On state to the matching
        /// DiagramElement flag. They use the getter, so they throw at run time with no diagram.
        /// </summary>
        private void buttonRotation_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            AssociatedDiagram.DiagramElement.IsRotationEnabled = args.ToggleState == Enumerations.ToggleState.On;
        }

        private void buttonResing_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            AssociatedDiagram.DiagramElement.IsResizingEnabled = args.ToggleState == Enumerations.ToggleState.On;
        }

        private void buttonDragging_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            AssociatedDiagram.DiagramElement.IsDraggingEnabled = args.ToggleState == Enumerations.ToggleState.On;
        }

        /// <summary>
        /// Spinner percent to zoom factor: 250 becomes 2.5. The spinner's 50–500 range limits
        /// ribbon-driven zoom to 0.5–5.0.
        /// </summary>
        private void zoomSpin_ValueChanged(object sender, EventArgs e)
        {
            if (this.associatedDiagram != null)
            {
                AssociatedDiagram.Zoom = (double)this.zoomSpin.Value / 100.0;
            }
        }

        /// <summary>
        /// Both cell spinners are wired to this handler, and it always rebuilds the size from both
        /// values. For example, width 30 and height 20 gives CellSize (30, 20). Each spinner ranges
        /// from 5 to 100.
        /// </summary>
        private void cellHeightSpinner_ValueChanged(object sender, EventArgs e)
        {
            if (this.associatedDiagram != null)
            {
                AssociatedDiagram.BackgroundGrid.CellSize = new Telerik.Windows.Diagrams.Core.Size((double)this.cellWidthSpin.Value, (double)this.cellHeightSpinner.Value);
            }
        }

        /// <summary>
        /// Applies the first color box to the diagram's back color.
        /// </summary>
        private void radColorBoxElement1_ValueChanged(object sender, EventArgs e)
        {
            if (this.associatedDiagram != null)
            {
                AssociatedDiagram.BackColor = this.radColorBoxElement1.Value;
            }
        }

        /// <summary>
        /// Wraps the second color box in a new solid brush for the grid lines.
        /// </summary>
        private void radColorBoxElement2_ValueChanged(object sender, EventArgs e)
        {
            if (this.associatedDiagram != null)
            {
                AssociatedDiagram.BackgroundGrid.LineStroke = new System.Drawing.SolidBrush(this.radColorBoxElement2.Value);
            }
        }

        /// <summary>
        /// Reads the button's CheckState rather than the event arguments. Checked shows the
        /// background grid surface.
        /// </summary>
        private void showGridButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (this.associatedDiagram != null)
            {
                this.AssociatedDiagram.IsBackgroundSurfaceVisible = this.showGridButton.CheckState == CheckState.Checked;
            }
        }

        /// <summary>
        /// Checked turns snap-to-grid on, and unchecked turns it off.
        /// </summary>
        private void snapToGridButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (this.associatedDiagram != null)
            {
                // Read from CheckState in the same way as the grid button.
                this.AssociatedDiagram.IsSnapToGridEnabled = this.snapToGridButton.CheckState == CheckState.Checked;
            }
        }

        /// <summary>
        /// Checked turns snapping to other items on.
        /// </summary>
        private void snapToItemsButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (this.associatedDiagram != null)
            {
                this.AssociatedDiagram.IsSnapToItemsEnabled = this.snapToItemsButton.CheckState == CheckState.Checked;
            }
        }

        /// <summary>
        /// Snap spinners step by 1 between 5 and 100, so the int cast keeps the whole value shown.
        /// </summary>
        private void snapXSpin_ValueChanged(object sender, EventArgs e)
        {
            if (this.associatedDiagram != null)
            {
                this.AssociatedDiagram.SnapX = (int)this.snapXSpin.Value;
            }
        }

        /// <summary>
        /// Same as Snap X, for the vertical snap distance.
        /// </summary>
        private void snapYSpin_ValueChanged(object sender, EventArgs e)
        {
            if (this.associatedDiagram != null)
            {
                this.AssociatedDiagram.SnapY = (int)this.snapYSpin.Value;
            }
        }

        /// <summary>
        /// Unhooks the static localization event in every case, including finalizer calls. Designer
        /// components are disposed only on an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            LocalizationProvider<DiagramRibbonBarLocalizationProvider>.CurrentProviderChanged -= this.DiagramRibbonBarLocalizationProvider_CurrentProviderChanged;

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Designer-created elements. They are public fields, so host code can restyle, hide or
        /// re-handle individual ribbon parts directly.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public RibbonTab ribbonTab1;
        public RadRibbonBarGroup groupGeneral;
        public RadRibbonBarGroup printGroup;

        public RibbonTab ribbonTab2;
        public RadButtonElement buttonNew;
        public RadButtonElement buttonPrint;
        public RadButtonElement buttonExportToImage;
        public RadButtonElement buttonOpen;
        public RadButtonElement buttonSave;
        public RadRibbonBarButtonGroup undoRedoButtonGroup;
        public RadButtonElement buttonUndo;
        public RadButtonElement buttonRedo;
        public RadRibbonBarGroup radRibbonBarGroup1;
        public RadRibbonBarGroup ribbonBarGroupTools;
        public RadButtonElement buttonPaste;
        public RadToggleButtonElement buttonTextTool;
        public RadToggleButtonElement buttonConnectorTool;
        public RadToggleButtonElement buttonPointerTool;
        public RadRibbonBarButtonGroup groupCutCopyPaste;
        public RadButtonElement buttonCut;
        public RadButtonElement buttonCopy;
        public RadButtonElement buttonDelete;
        public RadRibbonBarGroup radRibbonBarGroup2;
        public RadButtonElement buttonSendBackward;
        public RadButtonElement buttonBringForward;
        public RadButtonElement buttonBringToTop;
        public RadButtonElement buttonSendToBack;
        public RadRibbonBarGroup radRibbonBarGroup3;
        public RadRibbonBarGroup radRibbonBarGroup4;
        public RadToggleButtonElement buttonRotation;
        public RadToggleButtonElement buttonResing;
        public RadToggleButtonElement buttonDragging;
        public RadRibbonBarGroup radRibbonBarGroup5;
        public RadRibbonBarGroup radRibbonBarGroupGap;
        public RadRibbonBarButtonGroup radRibbonBarButtonGroup1;
        public RadDropDownListElement dropDownSelectionMode;
        public RadDropDownListElement dropDownGapMode;
        public RadDropDownButtonElement layoutDropDownButton;
        public RadMenuItem sugiyamaMenuItem;
        public RadMenuItem treeMenuItem;
        public RadRibbonBarGroup radRibbonBarGroupSettings1;
        public RadColorBoxElement radColorBoxElement1;
        public RadRibbonBarButtonGroup colorsButtonGroup;
        public RadLabelElement radLabelElementSettings1;
        
        public RadRibbonBarButtonGroup colorsButtonGroup2;
        public RadLabelElement radLabelGridColor;
        public RadRibbonBarButtonGroup radRibbonBarButtonGroupSettings1;
        public RadColorBoxElement radColorBoxElement2;
        public RadRibbonBarGroup radRibbonBarGroupSettings2;
        public RadToggleButtonElement showGridButton;
        public RadRibbonBarButtonGroup cellButtonGroup;
        public RadRibbonBarButtonGroup cellWidthButtonGroup;
        public RadRibbonBarButtonGroup cellHeightButtonGroup;
        public RadLabelElement radLabelElement2;
        public RadSpinElement cellWidthSpin;
        public RadLabelElement cellHeigthSpin;
        public RadSpinElement cellHeightSpinner;
        public RadToggleButtonElement snapToItemsButton;
        public RadToggleButtonElement snapToGridButton;
        public RadRibbonBarButtonGroup radRibbonBarButtonGroupSettings2;
        public RadRibbonBarButtonGroup radRibbonBarButtonGroupSettings3;
        public RadLabelElement radLabelElement5;
        public RadRibbonBarButtonGroup radRibbonBarButtonGroupSettings4;
        public RadLabelElement radLabelElement6;
        public RadSpinElement snapXSpin;
        public RadSpinElement snapYSpin;
        public RadRibbonBarGroup radRibbonBarGroupSettings3;
        public RadRibbonBarButtonGroup radRibbonBarButtonGroup5;
        public RadLabelElement radLabelElement4;
        public RadSpinElement zoomSpin;

        /// <summary>
        /// Creates every ribbon element and arranges them into the Home tab (general, clipboard,
        /// tools, print, arrangement, layout) and the Settings tab (properties, selection mode,
        /// color, grid, zoom, gap mode). It attaches the event handlers and sets initial states.
        /// Pointer starts on, which selects PanningTool. Rotation, resizing, dragging, grid and
        /// both snap toggles start on, Undo and Redo start disabled, cells start at 20×20 and zoom
        /// at 100. Value changes made here fire handlers that do nothing, because no diagram is
        /// assigned yet.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonTab1 = new RibbonTab();
            this.groupGeneral = new RadRibbonBarGroup();
            this.printGroup = new RadRibbonBarGroup();
            this.buttonNew = new RadButtonElement();
            this.buttonPrint = new RadButtonElement();
            this.buttonExportToImage = new RadButtonElement();
            this.buttonOpen = new RadButtonElement();
            this.buttonSave = new RadButtonElement();
            this.undoRedoButtonGroup = new RadRibbonBarButtonGroup();
            this.buttonUndo = new RadButtonElement();
            this.buttonRedo = new RadButtonElement();
            this.radRibbonBarGroup1 = new RadRibbonBarGroup();
            this.ribbonBarGroupTools = new RadRibbonBarGroup();
            this.buttonPaste = new RadButtonElement();
            this.buttonTextTool = new RadToggleButtonElement();
            this.buttonConnectorTool = new RadToggleButtonElement();
            this.buttonPointerTool = new RadToggleButtonElement();
            this.groupCutCopyPaste = new RadRibbonBarButtonGroup();
            this.buttonCut = new RadButtonElement();
            this.buttonCopy = new RadButtonElement();
            this.buttonDelete = new RadButtonElement();
            this.radRibbonBarGroup2 = new RadRibbonBarGroup();
            this.buttonSendBackward = new RadButtonElement();
            this.buttonBringForward = new RadButtonElement();
            this.buttonBringToTop = new RadButtonElement();
            this.buttonSendToBack = new RadButtonElement();
            this.radRibbonBarGroup3 = new RadRibbonBarGroup();
            this.ribbonTab2 = new RibbonTab();
            this.radRibbonBarGroup4 = new RadRibbonBarGroup();
            this.buttonRotation = new RadToggleButtonElement();
            this.buttonResing = new RadToggleButtonElement();
            this.buttonDragging = new RadToggleButtonElement();
            this.radRibbonBarGroup5 = new RadRibbonBarGroup();
            this.radRibbonBarGroupGap = new RadRibbonBarGroup();
            this.radRibbonBarButtonGroup1 = new RadRibbonBarButtonGroup();
            this.dropDownSelectionMode = new RadDropDownListElement();
            this.dropDownGapMode = new RadDropDownListElement();
            this.layoutDropDownButton = new RadDropDownButtonElement();
            this.sugiyamaMenuItem = new RadMenuItem();
            this.treeMenuItem = new RadMenuItem();
            this.radRibbonBarGroupSettings1 = new RadRibbonBarGroup();
            this.colorsButtonGroup = new RadRibbonBarButtonGroup();
            this.radLabelElementSettings1 = new RadLabelElement();
            this.radColorBoxElement1 = new RadColorBoxElement();
            this.colorsButtonGroup2 = new RadRibbonBarButtonGroup();
            this.radLabelGridColor = new RadLabelElement();
            this.radColorBoxElement2 = new RadColorBoxElement();
            this.radRibbonBarGroupSettings2 = new RadRibbonBarGroup();
            this.showGridButton = new RadToggleButtonElement();
            this.cellButtonGroup = new RadRibbonBarButtonGroup();
            this.cellWidthButtonGroup = new RadRibbonBarButtonGroup();
            this.radLabelElement2 = new RadLabelElement();
            this.cellWidthSpin = new RadSpinElement();
            this.cellHeightButtonGroup = new RadRibbonBarButtonGroup();
            this.cellHeigthSpin = new RadLabelElement();
            this.cellHeightSpinner = new RadSpinElement();
            this.snapToItemsButton = new RadToggleButtonElement();
            this.snapToGridButton = new RadToggleButtonElement();
            this.radRibbonBarButtonGroupSettings2 = new RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroupSettings3 = new RadRibbonBarButtonGroup();
            this.radLabelElement5 = new RadLabelElement();
            this.snapXSpin = new RadSpinElement();
            this.radRibbonBarButtonGroupSettings4 = new RadRibbonBarButtonGroup();
            this.radLabelElement6 = new RadLabelElement();
            this.snapYSpin = new RadSpinElement();
            this.radRibbonBarGroupSettings3 = new RadRibbonBarGroup();
            this.radRibbonBarButtonGroup5 = new RadRibbonBarButtonGroup();
            this.radLabelElement4 = new RadLabelElement();
            this.zoomSpin = new RadSpinElement();
            this.radRibbonBarButtonGroupSettings1 = new RadRibbonBarButtonGroup();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownSelectionMode)).BeginInit();
            this.SuspendLayout();
            // 
            // CommandTabs
            // 
            this.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonTab1,
            this.ribbonTab2});
            this.Size = new System.Drawing.Size(1219, 162);
            this.TabIndex = 0;
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.AccessibleDescription = "Home";
            this.ribbonTab1.AccessibleName = "Home";
            this.ribbonTab1.IsSelected = true;
            this.ribbonTab1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.groupGeneral,
            this.radRibbonBarGroup1,
            this.ribbonBarGroupTools,
            this.printGroup,
            this.radRibbonBarGroup2,
            this.radRibbonBarGroup3});
            this.ribbonTab1.Name = "ribbonTab1";
            this.ribbonTab1.Text = "Home";
            // 
            // groupGeneral
            // 
            this.groupGeneral.AccessibleDescription = "General";
            this.groupGeneral.AccessibleName = "General";
            this.groupGeneral.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.buttonNew,
            this.buttonOpen,
            this.buttonSave,
            this.undoRedoButtonGroup});
            this.groupGeneral.Name = "groupGeneral";
            this.groupGeneral.Text = "General";
            this.groupGeneral.GroupFill.Visibility = ElementVisibility.Hidden;
            // 
            // printGroup
            // 
            this.groupGeneral.AccessibleDescription = "General";
            this.groupGeneral.AccessibleName = "General";
            this.printGroup.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.buttonPrint,
            this.buttonExportToImage});
            this.printGroup.Name = "groupPrint";
            this.printGroup.Text = "Print";
            this.printGroup.GroupFill.Visibility = ElementVisibility.Hidden;
            // 
            // buttonNew
            // 
            this.buttonNew.AccessibleDescription = "New";
            this.buttonNew.AccessibleName = "New";
            this.buttonNew.Image = Properties.Resources._new;
            this.buttonNew.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Text = "New";
            this.buttonNew.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.AccessibleDescription = "Print";
            this.buttonPrint.AccessibleName = "Print";
            this.buttonPrint.Image = Properties.Resources.print;
            this.buttonPrint.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Text = "Print";
            this.buttonPrint.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonExport
            // 
            this.buttonExportToImage.AccessibleDescription = "Export";
            this.buttonExportToImage.AccessibleName = "Export";
            this.buttonExportToImage.Image = Properties.Resources.export;
            this.buttonExportToImage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonExportToImage.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.buttonExportToImage.Name = "buttonExport";
            this.buttonExportToImage.Text = "Export";
            this.buttonExportToImage.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonExportToImage.Click += new System.EventHandler(this.buttonExportToImage_Click);

            // 
            // buttonOpen
            // 
            this.buttonOpen.AccessibleDescription = "Open";
            this.buttonOpen.AccessibleName = "Open";
            this.buttonOpen.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.buttonOpen.Image = Properties.Resources.open;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Text = "Open";
            this.buttonOpen.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.AccessibleDescription = "Save";
            this.buttonSave.AccessibleName = "Save";
            this.buttonSave.Image = Properties.Resources.save;
            this.buttonSave.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Text = "Save";
            this.buttonSave.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // undoRedoButtonGroup
            // 
            this.undoRedoButtonGroup.AccessibleDescription = "radRibbonBarButtonGroup1";
            this.undoRedoButtonGroup.AccessibleName = "radRibbonBarButtonGroup1";
            this.undoRedoButtonGroup.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.buttonUndo,
            this.buttonRedo});
            this.undoRedoButtonGroup.Margin = new Padding(10, 10, -3, 0);
            this.undoRedoButtonGroup.Name = "undoRedoButtonGroup";
            this.undoRedoButtonGroup.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.undoRedoButtonGroup.Padding = new System.Windows.Forms.Padding(1);
            this.undoRedoButtonGroup.ShowBorder = false;
            this.undoRedoButtonGroup.Text = "radRibbonBarButtonGroup1";
            this.undoRedoButtonGroup.ShowBackColor = false;

            // 
            // buttonUndo
            // 
            this.buttonUndo.AccessibleDescription = "radButtonElement1";
            this.buttonUndo.AccessibleName = "radButtonElement1";
            this.buttonUndo.Image = Properties.Resources.Undo;
            this.buttonUndo.Name = "buttonUndo";
            this.buttonUndo.ShowBorder = false;
            this.buttonUndo.Text = "Undo";
            this.buttonUndo.Enabled = false;
            this.buttonUndo.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // buttonRedo
            // 
            this.buttonRedo.AccessibleDescription = "Redo";
            this.buttonRedo.AccessibleName = "Redo";
            this.buttonRedo.Image = Properties.Resources.Redo;
            this.buttonRedo.Margin = new Padding(0, 5, 0, 0);
            this.buttonRedo.Name = "buttonRedo";
            this.buttonRedo.ShowBorder = false;
            this.buttonRedo.Enabled = false;
            this.buttonRedo.Text = "Redo";
            this.buttonRedo.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonRedo.Click += new System.EventHandler(this.buttonRedo_Click);
            // 
            // radRibbonBarGroup1
            // 
            this.radRibbonBarGroup1.AccessibleDescription = "Clipboard";
            this.radRibbonBarGroup1.AccessibleName = "Clipboard";
            this.radRibbonBarGroup1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.buttonPaste,
            this.groupCutCopyPaste});
            this.radRibbonBarGroup1.Name = "radRibbonBarGroup1";
            this.radRibbonBarGroup1.Text = "Clipboard";
            this.radRibbonBarGroup1.GroupFill.Visibility = ElementVisibility.Hidden;
            // 
            // ribbonBarGroupTools
            // 
            this.ribbonBarGroupTools.AccessibleDescription = "Tools";
            this.ribbonBarGroupTools.AccessibleName = "Tools";
            this.ribbonBarGroupTools.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.buttonTextTool,
            this.buttonConnectorTool,
            this.buttonPointerTool});
            this.ribbonBarGroupTools.Name = "Tools";
            this.ribbonBarGroupTools.Text = "Tools";
            this.ribbonBarGroupTools.GroupFill.Visibility = ElementVisibility.Hidden;
            this.ribbonBarGroupTools.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // buttonTextTool
            // 
            this.buttonTextTool.Margin = new Padding(5, 5, 0, 0);
            this.buttonTextTool.Image = Properties.Resources.Text;
            this.buttonTextTool.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonTextTool.Name = "buttonTextTool";
            this.buttonTextTool.Text = "Text";
            this.buttonTextTool.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonTextTool.ToggleStateChanging += this.buttonTextTool_ToggleStateChanging;
            this.buttonTextTool.ShowBorder = false;
            // 
            // buttonConnectorTool
            // 
            this.buttonConnectorTool.Margin = new Padding(5, 5, 0, 0);
            this.buttonConnectorTool.Image = Properties.Resources.Connection;
            this.buttonConnectorTool.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonConnectorTool.Name = "buttonTextTool";
            this.buttonConnectorTool.Text = "Connector";
            this.buttonConnectorTool.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonConnectorTool.ToggleStateChanging += this.buttonConnectorTool_ToggleStateChanging;
            this.buttonConnectorTool.ShowBorder = false;
            // 
            // buttonPointerTool
            // 
            this.buttonPointerTool.Margin = new Padding(5, 5, 0, 0);
            this.buttonPointerTool.Image = Properties.Resources.Pointer;
            this.buttonPointerTool.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPointerTool.Name = "buttonTextTool";
            this.buttonPointerTool.Text = "Pointer";
            this.buttonPointerTool.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonPointerTool.ToggleState = Enumerations.ToggleState.On;
            this.buttonPointerTool.ToggleStateChanging += this.buttonPointerTool_ToggleStateChanging;
            this.buttonPointerTool.ShowBorder = false;
            // 
            // buttonPaste
            // 
            this.buttonPaste.AccessibleDescription = "Paste";
            this.buttonPaste.AccessibleName = "Paste";
            this.buttonPaste.Image = Properties.Resources.pasteRibbon;
            this.buttonPaste.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Text = "Paste";
            this.buttonPaste.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // groupCutCopyPaste
            // 
            this.groupCutCopyPaste.AccessibleDescription = "radRibbonBarButtonGroup1";
            this.groupCutCopyPaste.AccessibleName = "radRibbonBarButtonGroup1";
            this.groupCutCopyPaste.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.buttonCut,
            this.buttonCopy,
            this.buttonDelete});
            this.groupCutCopyPaste.Margin = new Padding(5, 5, 0, 0);
            this.groupCutCopyPaste.Name = "groupCutCopyPaste";
            this.groupCutCopyPaste.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.groupCutCopyPaste.Padding = new System.Windows.Forms.Padding(1);
            this.groupCutCopyPaste.ShowBorder = false;
            this.groupCutCopyPaste.Text = "radRibbonBarButtonGroup1";
            this.groupCutCopyPaste.ShowBackColor = false;
            // 
            // buttonCut
            // 
            this.buttonCut.AccessibleDescription = "Cut";
            this.buttonCut.AccessibleName = "Cut";
            this.buttonCut.Image = Properties.Resources.cutRibbon;
            this.buttonCut.Name = "buttonCut";
            this.buttonCut.ShowBorder = false;
            this.buttonCut.Text = "Cut";
            this.buttonCut.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCut.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonCut.Click += new System.EventHandler(this.buttonCut_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.AccessibleDescription = "Copy";
            this.buttonCopy.AccessibleName = "Copy";
            this.buttonCopy.Image = Properties.Resources.copyRibbon;
            this.buttonCopy.Margin = new Padding(0, 2, 0, 0);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.ShowBorder = false;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCopy.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AccessibleDescription = "radButtonElement1";
            this.buttonDelete.AccessibleName = "radButtonElement1";
            this.buttonDelete.Image = Properties.Resources.delete_disable;
            this.buttonDelete.Margin = new Padding(0, 2, 0, 0);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.ShowBorder = false;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // radRibbonBarGroup2
            // 
            this.radRibbonBarGroup2.AccessibleDescription = "Arrangement";
            this.radRibbonBarGroup2.AccessibleName = "Arrangement";
            this.radRibbonBarGroup2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.buttonSendBackward,
            this.buttonBringForward,
            this.buttonBringToTop,
            this.buttonSendToBack});
            this.radRibbonBarGroup2.Name = "radRibbonBarGroup2";
            this.radRibbonBarGroup2.Text = "Arrangement";
            this.radRibbonBarGroup2.GroupFill.Visibility = ElementVisibility.Hidden;
            // 
            // buttonSendBackward
            // 
            this.buttonSendBackward.AccessibleDescription = "SendnBackward";
            this.buttonSendBackward.AccessibleName = "Send Backward";
            this.buttonSendBackward.Image = Properties.Resources.bring_backward;
            this.buttonSendBackward.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSendBackward.Name = "buttonSendBackward";
            this.buttonSendBackward.Text = "Send\nBackward";
            this.buttonSendBackward.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonSendBackward.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonSendBackward.TextWrap = true;
            this.buttonSendBackward.Click += new System.EventHandler(this.buttonSendBackward_Click);
            // 
            // buttonBringForward
            // 
            this.buttonBringForward.AccessibleDescription = "Bring Forward";
            this.buttonBringForward.AccessibleName = "Bring Forward";
            this.buttonBringForward.Image = Properties.Resources.bring_Forward;
            this.buttonBringForward.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.buttonBringForward.Name = "buttonBringForward";
            this.buttonBringForward.Text = " Bring\nForward";
            this.buttonBringForward.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonBringForward.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonBringForward.Click += new System.EventHandler(this.buttonBringForward_Click);
            // 
            // buttonBringToTop
            // 
            this.buttonBringToTop.AccessibleDescription = "Bring to Top";
            this.buttonBringToTop.AccessibleName = "Bring to Top";
            this.buttonBringToTop.Image = Properties.Resources.bring_top;
            this.buttonBringToTop.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.buttonBringToTop.Name = "buttonBringToTop";
            this.buttonBringToTop.Text = "  Bring\nto Top";
            this.buttonBringToTop.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonBringToTop.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonBringToTop.Click += new System.EventHandler(this.buttonBringToTop_Click);
            // 
            // buttonSendToBack
            // 
            this.buttonSendToBack.AccessibleDescription = "Send to Back";
            this.buttonSendToBack.AccessibleName = "Send to Back";
            this.buttonSendToBack.Image = Properties.Resources.send_back;
            this.buttonSendToBack.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSendToBack.Name = "buttonSendToBack";
            this.buttonSendToBack.Text = "Send\nto Back";
            this.buttonSendToBack.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonSendToBack.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonSendToBack.Click += new System.EventHandler(this.buttonSendToBack_Click);
            // 
            // radRibbonBarGroup3
            // 
            this.radRibbonBarGroup3.AccessibleDescription = "Layout";
            this.radRibbonBarGroup3.AccessibleName = "Layout";
            this.radRibbonBarGroup3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.layoutDropDownButton});
            this.radRibbonBarGroup3.Name = "radRibbonBarGroup3";
            this.radRibbonBarGroup3.Text = "Layout";
            this.radRibbonBarGroup3.GroupFill.Visibility = ElementVisibility.Hidden;
            // 
            // layoutDropDownButton
            // 
            this.layoutDropDownButton.AccessibleDescription = "Layout";
            this.layoutDropDownButton.AccessibleName = "Layout";
            this.layoutDropDownButton.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.layoutDropDownButton.ArrowPosition = DropDownButtonArrowPosition.Bottom;
            this.layoutDropDownButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutDropDownButton.DropDownDirection = RadDirection.Down;
            this.layoutDropDownButton.ExpandArrowButton = false;
            this.layoutDropDownButton.Image = Properties.Resources.layout;
            this.layoutDropDownButton.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.sugiyamaMenuItem,
            this.treeMenuItem});
            this.layoutDropDownButton.Name = "layoutDropDownButton";
            this.layoutDropDownButton.Text = "Layout";
            this.layoutDropDownButton.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // sugiyamaMenuItem
            // 
            this.sugiyamaMenuItem.AccessibleDescription = "sugiyamaMenuItem";
            this.sugiyamaMenuItem.AccessibleName = "Sugiyama";
            this.sugiyamaMenuItem.Name = "sugiyamaMenuItem";
            this.sugiyamaMenuItem.Text = "Sugiyama";
            this.sugiyamaMenuItem.Click += new System.EventHandler(this.sugiyamaMenuItem_Click);
            // 
            // treeMenuItem
            // 
            this.treeMenuItem.AccessibleDescription = "Tree";
            this.treeMenuItem.AccessibleName = "Tree";
            this.treeMenuItem.Name = "treeMenuItem";
            this.treeMenuItem.Text = "Tree";
            this.treeMenuItem.Click += new System.EventHandler(this.treeMenuItem_Click);
            // 
            // ribbonTab2
            // 
            this.ribbonTab2.AccessibleDescription = "Settings";
            this.ribbonTab2.AccessibleName = "Settings";
            this.ribbonTab2.IsSelected = false;
            this.ribbonTab2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroup4,
            this.radRibbonBarGroup5,
            this.radRibbonBarGroupSettings1,
            this.radRibbonBarGroupSettings2,
            this.radRibbonBarGroupSettings3,
            this.radRibbonBarGroupGap});
            this.ribbonTab2.Name = "ribbonTab2";
            this.ribbonTab2.Text = "Settings";
            // 
            // radRibbonBarGroup4
            // 
            this.radRibbonBarGroup4.AccessibleDescription = "Properties";
            this.radRibbonBarGroup4.AccessibleName = "Properties";
            this.radRibbonBarGroup4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.buttonRotation,
            this.buttonResing,
            this.buttonDragging});
            this.radRibbonBarGroup4.Name = "radRibbonBarGroup4";
            this.radRibbonBarGroup4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroup4.Text = "Properties";
            this.radRibbonBarGroup4.GroupFill.Visibility = ElementVisibility.Hidden;
            // 
            // buttonRotation
            // 
            this.buttonRotation.AccessibleDescription = "radToggleButtonElement1";
            this.buttonRotation.AccessibleName = "radToggleButtonElement1";
            this.buttonRotation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.buttonRotation.Image = Properties.Resources.Rotate_Enabled;
            this.buttonRotation.Name = "buttonRotation";
            this.buttonRotation.ReadOnly = false;
            this.buttonRotation.Text = "Rotation";
            this.buttonRotation.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonRotation.ToggleState = Enumerations.ToggleState.On;
            this.buttonRotation.ToggleStateChanged += new StateChangedEventHandler(this.buttonRotation_ToggleStateChanged);
            // 
            // buttonResing
            // 
            this.buttonResing.AccessibleDescription = "Resizing";
            this.buttonResing.AccessibleName = "Resizing";
            this.buttonResing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.buttonResing.Image = Properties.Resources.Transform_Enabled;
            this.buttonResing.Name = "buttonResing";
            this.buttonResing.ReadOnly = false;
            this.buttonResing.Text = "Resizing";
            this.buttonResing.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonResing.ToggleState = Enumerations.ToggleState.On;
            this.buttonResing.ToggleStateChanged += new StateChangedEventHandler(this.buttonResing_ToggleStateChanged);
            // 
            // buttonDragging
            // 
            this.buttonDragging.AccessibleDescription = "Dragging";
            this.buttonDragging.AccessibleName = "Dragging";
            this.buttonDragging.CheckState = System.Windows.Forms.CheckState.Checked;
            this.buttonDragging.Image = Properties.Resources.cursor;
            this.buttonDragging.Name = "buttonDragging";
            this.buttonDragging.ReadOnly = false;
            this.buttonDragging.Text = "Dragging";
            this.buttonDragging.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonDragging.ToggleState = Enumerations.ToggleState.On;
            this.buttonDragging.ToggleStateChanged += new StateChangedEventHandler(this.buttonDragging_ToggleStateChanged);
            // 
            // radRibbonBarGroup5
            // 
            this.radRibbonBarGroup5.AccessibleDescription = "Selection Mode";
            this.radRibbonBarGroup5.AccessibleName = "Selection Mode";
            this.radRibbonBarGroup5.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup1});
            this.radRibbonBarGroup5.Name = "radRibbonBarGroup5";
            this.radRibbonBarGroup5.Text = "Selection Mode";
            this.radRibbonBarGroup5.GroupFill.Visibility = ElementVisibility.Hidden;
            // 
            // radRibbonBarGroupGap
            // 
            this.radRibbonBarGroupGap.AccessibleDescription = "Gap Mode";
            this.radRibbonBarGroupGap.AccessibleName = "Selection Mode";
            this.radRibbonBarGroupGap.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.dropDownGapMode});
            this.radRibbonBarGroupGap.Name = "radRibbonBarGroupGap";
            this.radRibbonBarGroupGap.Text = "Gap Mode";
            this.radRibbonBarGroupGap.GroupFill.Visibility = ElementVisibility.Hidden;
            // 
            // radRibbonBarButtonGroup1
            // 
            this.radRibbonBarButtonGroup1.AccessibleDescription = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup1.AccessibleName = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.dropDownSelectionMode});
            this.radRibbonBarButtonGroup1.Name = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup1.Text = "radRibbonBarButtonGroup1";
            this.radRibbonBarButtonGroup1.ShowBackColor = false;
            this.radRibbonBarButtonGroup1.ShowBorder = false;
            this.radRibbonBarButtonGroup1.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // dropDownSelectionMode
            // 
            this.dropDownSelectionMode.AccessibleDescription = "radDropDownListElement1";
            this.dropDownSelectionMode.AccessibleName = "radDropDownListElement1";
            this.dropDownSelectionMode.ArrowButtonMinWidth = 17;
            this.dropDownSelectionMode.AutoCompleteAppend = null;
            this.dropDownSelectionMode.AutoCompleteDataSource = null;
            this.dropDownSelectionMode.AutoCompleteSuggest = null;
            this.dropDownSelectionMode.DataMember = "";
            this.dropDownSelectionMode.DataSource = null;
            this.dropDownSelectionMode.DefaultValue = null;
            this.dropDownSelectionMode.DisplayMember = "";
            this.dropDownSelectionMode.DropDownAnimationEasing = RadEasingType.InQuad;
            this.dropDownSelectionMode.DropDownAnimationEnabled = true;
            this.dropDownSelectionMode.DropDownStyle = RadDropDownStyle.DropDownList;
            this.dropDownSelectionMode.EditableElementText = "radDropDownListElement1";
            this.dropDownSelectionMode.EditorElement = this.dropDownSelectionMode;
            this.dropDownSelectionMode.EditorManager = null;
            this.dropDownSelectionMode.Filter = null;
            this.dropDownSelectionMode.FilterExpression = "";
            this.dropDownSelectionMode.Focusable = true;
            this.dropDownSelectionMode.FormatString = "";
            this.dropDownSelectionMode.FormattingEnabled = true;
            this.dropDownSelectionMode.ItemHeight = 18;
            this.dropDownSelectionMode.MaxDropDownItems = 0;
            this.dropDownSelectionMode.MaxLength = 32767;
            this.dropDownSelectionMode.MaxSize = new System.Drawing.Size(50, 0);
            this.dropDownSelectionMode.MaxValue = null;
            this.dropDownSelectionMode.MinValue = null;
            this.dropDownSelectionMode.Name = "dropDownSelectionMode";
            this.dropDownSelectionMode.NullValue = null;
            this.dropDownSelectionMode.OwnerOffset = 0;
            this.dropDownSelectionMode.ShowImageInEditorArea = true;
            this.dropDownSelectionMode.SortStyle = Enumerations.SortStyle.None;
            this.dropDownSelectionMode.Value = null;
            this.dropDownSelectionMode.ValueMember = "";
            // 
            // dropDownGapMode
            // 
            this.dropDownGapMode.AccessibleDescription = "radDropDownListElement1";
            this.dropDownGapMode.AccessibleName = "radDropDownListElement1";
            this.dropDownGapMode.ArrowButtonMinWidth = 17;
            this.dropDownGapMode.AutoCompleteAppend = null;
            this.dropDownGapMode.AutoCompleteDataSource = null;
            this.dropDownGapMode.AutoCompleteSuggest = null;
            this.dropDownGapMode.DataMember = "";
            this.dropDownGapMode.DataSource = null;
            this.dropDownGapMode.DefaultValue = null;
            this.dropDownGapMode.DisplayMember = "";
            this.dropDownGapMode.DropDownAnimationEasing = RadEasingType.InQuad;
            this.dropDownGapMode.DropDownAnimationEnabled = true;
            this.dropDownGapMode.DropDownStyle = RadDropDownStyle.DropDownList;
            this.dropDownGapMode.EditableElementText = "radDropDownListElement1";
            this.dropDownGapMode.EditorElement = this.dropDownSelectionMode;
            this.dropDownGapMode.EditorManager = null;
            this.dropDownGapMode.Filter = null;
            this.dropDownGapMode.FilterExpression = "";
            this.dropDownGapMode.Focusable = true;
            this.dropDownGapMode.FormatString = "";
            this.dropDownGapMode.FormattingEnabled = true;
            this.dropDownGapMode.ItemHeight = 18;
            this.dropDownGapMode.Margin = new Padding(0, 3, 0, 0);
            this.dropDownGapMode.MaxDropDownItems = 0;
            this.dropDownGapMode.MaxLength = 32767;
            this.dropDownGapMode.MaxSize = new System.Drawing.Size(50, 0);
            this.dropDownGapMode.MaxValue = null;
            this.dropDownGapMode.MinValue = null;
            this.dropDownGapMode.Name = "dropDownGapMode";
            this.dropDownGapMode.NullValue = null;
            this.dropDownGapMode.OwnerOffset = 0;
            this.dropDownGapMode.ShowImageInEditorArea = true;
            this.dropDownGapMode.SortStyle = Enumerations.SortStyle.None;
            this.dropDownGapMode.Value = null;
            this.dropDownGapMode.ValueMember = "";
            // 
            // radRibbonBarGroupSettings1
            // 
            this.radRibbonBarGroupSettings1.AccessibleDescription = "Page";
            this.radRibbonBarGroupSettings1.AccessibleName = "Page";
            this.radRibbonBarGroupSettings1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.colorsButtonGroup,
            this.colorsButtonGroup2});
            this.radRibbonBarGroupSettings1.Name = "radRibbonBarGroupSettings1";
            this.radRibbonBarGroupSettings1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarGroupSettings1.Text = "Color";
            // 
            // colorsButtonGroup
            // 
            this.colorsButtonGroup.AccessibleDescription = "radRibbonBarButtonGroupSettings1";
            this.colorsButtonGroup.AccessibleName = "radRibbonBarButtonGroupSettings1";
            this.colorsButtonGroup.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElementSettings1,
            this.radColorBoxElement1});
            this.colorsButtonGroup.Margin = new Padding(0, 2, 0, 0);
            this.colorsButtonGroup.Name = "colorsButtonGroup";
            this.colorsButtonGroup.Padding = new System.Windows.Forms.Padding(1);
            this.colorsButtonGroup.ShowBorder = false;
            this.colorsButtonGroup.Text = "radRibbonBarButtonGroupSettings1";
            // 
            // radLabelElementSettings1
            // 
            this.radLabelElementSettings1.AccessibleDescription = "Background";
            this.radLabelElementSettings1.AccessibleName = "Background";
            this.radLabelElementSettings1.Name = "radLabelElementSettings1";
            this.radLabelElementSettings1.Text = "Background";
            this.radLabelElementSettings1.MinSize = new System.Drawing.Size(72, 0);
            this.radLabelElementSettings1.TextWrap = true;
            // 
            // radColorBoxElement1
            // 
            this.radColorBoxElement1.Margin = new Padding(5, 0, 0, 0);
            this.radColorBoxElement1.MaxSize = new System.Drawing.Size(120, 0);
            this.radColorBoxElement1.MinSize = new System.Drawing.Size(140, 0);
            this.radColorBoxElement1.Name = "radColorBoxElement1";
            this.radColorBoxElement1.ReadOnly = false;
            this.radColorBoxElement1.StretchVertically = false;
            this.radColorBoxElement1.Text = "";
            this.radColorBoxElement1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radColorBoxElement1.Value = System.Drawing.Color.Empty;
            this.radColorBoxElement1.ValueChanged += this.radColorBoxElement1_ValueChanged;
            // 
            // colorsButtonGroup2
            // 
            this.colorsButtonGroup2.AccessibleDescription = "radRibbonBarButtonGroupSettings2";
            this.colorsButtonGroup2.AccessibleName = "radRibbonBarButtonGroupSettings2";
            this.colorsButtonGroup2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelGridColor,
            this.radColorBoxElement2});
            this.colorsButtonGroup2.Margin = new Padding(0, 10, 0, 0);
            this.colorsButtonGroup2.Name = "colorsButtonGroup2";
            this.colorsButtonGroup2.Padding = new System.Windows.Forms.Padding(1);
            this.colorsButtonGroup2.ShowBorder = false;
            this.colorsButtonGroup2.Text = "radRibbonBarButtonGroupSettings2";
            // 
            // radLabelGridColor
            // 
            this.radLabelGridColor.AccessibleDescription = "Grid Color";
            this.radLabelGridColor.AccessibleName = "Grid Color";
            this.radLabelGridColor.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.radLabelGridColor.Margin = new Padding(0);
            this.radLabelGridColor.MinSize = new System.Drawing.Size(72, 0);
            this.radLabelGridColor.Name = "radLabelElementSettings3";
            this.radLabelGridColor.Text = "Grid Color";
            this.radLabelGridColor.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radLabelGridColor.TextWrap = true;
            // 
            // radColorBoxElement2
            // 
            this.radColorBoxElement2.Margin = new Padding(5, 0, 0, 0);
            this.radColorBoxElement2.MaxSize = new System.Drawing.Size(120, 0);
            this.radColorBoxElement2.MinSize = new System.Drawing.Size(140, 0);
            this.radColorBoxElement2.Name = "radColorBoxElement2";
            this.radColorBoxElement2.ReadOnly = false;
            this.radColorBoxElement2.StretchVertically = false;
            this.radColorBoxElement2.Text = "";
            this.radColorBoxElement2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radColorBoxElement2.Value = System.Drawing.Color.Empty;
            this.radColorBoxElement2.ValueChanged += this.radColorBoxElement2_ValueChanged;
            // 
            // radRibbonBarGroupSettings2
            // 
            this.radRibbonBarGroupSettings2.AccessibleDescription = "Grid";
            this.radRibbonBarGroupSettings2.AccessibleName = "Grid";
            this.radRibbonBarGroupSettings2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.showGridButton,
            this.cellButtonGroup,
            this.snapToItemsButton,
            this.snapToGridButton,
            this.radRibbonBarButtonGroupSettings2});
            this.radRibbonBarGroupSettings2.Name = "radRibbonBarGroupSettings2";
            this.radRibbonBarGroupSettings2.Text = "Grid";
            // 
            // showGridButton
            // 
            this.showGridButton.AccessibleDescription = "Show Grid";
            this.showGridButton.AccessibleName = "Show Grid";
            this.showGridButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showGridButton.Image = Properties.Resources.showGrid;
            this.showGridButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.showGridButton.Name = "showGridButton";
            this.showGridButton.ReadOnly = false;
            this.showGridButton.Text = "  Show\nGrid ";
            this.showGridButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.showGridButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.showGridButton.ToggleState = Enumerations.ToggleState.On;
            this.showGridButton.ToggleStateChanged += this.showGridButton_ToggleStateChanged;
            // 
            // cellButtonGroup
            // 
            this.cellButtonGroup.AccessibleDescription = "radRibbonBarButtonGroupSettings2";
            this.cellButtonGroup.AccessibleName = "radRibbonBarButtonGroupSettings2";
            this.cellButtonGroup.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.cellWidthButtonGroup,
            this.cellHeightButtonGroup});
            this.cellButtonGroup.Margin = new Padding(5, 0, 0, 0);
            this.cellButtonGroup.Name = "cellButtonGroup";
            this.cellButtonGroup.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.cellButtonGroup.Padding = new System.Windows.Forms.Padding(1);
            this.cellButtonGroup.ShowBorder = false;
            this.cellButtonGroup.Text = "radRibbonBarButtonGroupSettings2";
            // 
            // cellWidthButtonGroup
            // 
            this.cellWidthButtonGroup.AccessibleDescription = "radRibbonBarButtonGroupSettings2";
            this.cellWidthButtonGroup.AccessibleName = "radRibbonBarButtonGroupSettings2";
            this.cellWidthButtonGroup.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElement2,
            this.cellWidthSpin});
            this.cellWidthButtonGroup.Margin = new Padding(0, 2, 0, 0);
            this.cellWidthButtonGroup.Name = "cellWidthButtonGroup";
            this.cellWidthButtonGroup.Padding = new System.Windows.Forms.Padding(1);
            this.cellWidthButtonGroup.ShowBorder = false;
            this.cellWidthButtonGroup.Text = "radRibbonBarButtonGroupSettings2";
            // 
            // radLabelElement2
            // 
            this.radLabelElement2.AccessibleDescription = "Cell Width";
            this.radLabelElement2.AccessibleName = "Cell Width";
            this.radLabelElement2.Name = "radLabelElement2";
            this.radLabelElement2.Text = "Cell Width";
            this.radLabelElement2.TextWrap = true;
            // 
            // cellWidthSpin
            // 
            this.cellWidthSpin.AccessibleDescription = "20";
            this.cellWidthSpin.AccessibleName = "20";
            this.cellWidthSpin.Margin = new Padding(3, 0, 0, 0);
            this.cellWidthSpin.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cellWidthSpin.MinSize = new System.Drawing.Size(50, 0);
            this.cellWidthSpin.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.cellWidthSpin.Name = "cellWidthSpin";
            this.cellWidthSpin.ShowBorder = true;
            this.cellWidthSpin.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cellWidthSpin.ValueChanged += this.cellHeightSpinner_ValueChanged;
            this.cellWidthSpin.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // cellHeightButtonGroup
            // 
            this.cellHeightButtonGroup.AccessibleDescription = "radRibbonBarButtonGroupSettings2";
            this.cellHeightButtonGroup.AccessibleName = "radRibbonBarButtonGroupSettings2";
            this.cellHeightButtonGroup.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.cellHeigthSpin,
            this.cellHeightSpinner});
            this.cellHeightButtonGroup.Margin = new Padding(0, 10, 0, 0);
            this.cellHeightButtonGroup.Name = "cellHeightButtonGroup";
            this.cellHeightButtonGroup.Padding = new System.Windows.Forms.Padding(1);
            this.cellHeightButtonGroup.ShowBorder = false;
            this.cellHeightButtonGroup.Text = "radRibbonBarButtonGroupSettings2";
            // 
            // cellHeigthSpin
            // 
            this.cellHeigthSpin.AccessibleDescription = "Cell Heigth";
            this.cellHeigthSpin.AccessibleName = "Cell Heigth";
            this.cellHeigthSpin.Name = "cellHeigthSpin";
            this.cellHeigthSpin.Text = "Cell Heigth";
            this.cellHeigthSpin.TextWrap = true;
            // 
            // cellHeightSpinner
            // 
            this.cellHeightSpinner.AccessibleDescription = "20";
            this.cellHeightSpinner.AccessibleName = "20";
            this.cellHeightSpinner.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cellHeightSpinner.MinSize = new System.Drawing.Size(50, 0);
            this.cellHeightSpinner.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.cellHeightSpinner.Name = "cellHeightSpinner";
            this.cellHeightSpinner.ShowBorder = true;
            this.cellHeightSpinner.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cellHeightSpinner.ValueChanged += this.cellHeightSpinner_ValueChanged;
            this.cellHeightSpinner.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // snapToItemsButton
            // 
            this.snapToItemsButton.AccessibleDescription = "Snap to Items";
            this.snapToItemsButton.AccessibleName = "Snap to Items";
            this.snapToItemsButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.snapToItemsButton.Image = Properties.Resources.Snap_to_items_big;
            this.snapToItemsButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.snapToItemsButton.Margin = new Padding(5, 0, 0, 0);
            this.snapToItemsButton.Name = "snapToItemsButton";
            this.snapToItemsButton.ReadOnly = false;
            this.snapToItemsButton.Text = " Snap\nto Items";
            this.snapToItemsButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.snapToItemsButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.snapToItemsButton.ToggleState = Enumerations.ToggleState.On;
            this.snapToItemsButton.ToggleStateChanged += this.snapToItemsButton_ToggleStateChanged;
            // 
            // snapToGridButton
            // 
            this.snapToGridButton.AccessibleDescription = "Snap\nto Grid";
            this.snapToGridButton.AccessibleName = "Snap\nto Grid";
            this.snapToGridButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.snapToGridButton.Image = Properties.Resources.Snap_to_grid_big;
            this.snapToGridButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.snapToGridButton.Margin = new Padding(5, 0, 0, 0);
            this.snapToGridButton.MinSize = new System.Drawing.Size(47, 0);
            this.snapToGridButton.Name = "snapToGridButton";
            this.snapToGridButton.Padding = new Padding(2, 0, 0, 0);
            this.snapToGridButton.ReadOnly = false;
            this.snapToGridButton.Text = " Snap\nto Grid";
            this.snapToGridButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.snapToGridButton.TextImageRelation = TextImageRelation.ImageAboveText;
            this.snapToGridButton.ToggleState = Enumerations.ToggleState.On;
            this.snapToGridButton.ToggleStateChanged += this.snapToGridButton_ToggleStateChanged;
            // 
            // radRibbonBarButtonGroupSettings2
            // 
            this.radRibbonBarButtonGroupSettings2.AccessibleDescription = "radRibbonBarButtonGroupSettings2";
            this.radRibbonBarButtonGroupSettings2.AccessibleName = "radRibbonBarButtonGroupSettings2";
            this.radRibbonBarButtonGroupSettings2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroupSettings3,
            this.radRibbonBarButtonGroupSettings4});
            this.radRibbonBarButtonGroupSettings2.Margin = new Padding(5, 0, 0, 0);
            this.radRibbonBarButtonGroupSettings2.Name = "radRibbonBarButtonGroupSettings2";
            this.radRibbonBarButtonGroupSettings2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupSettings2.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupSettings2.ShowBorder = false;
            this.radRibbonBarButtonGroupSettings2.Text = "radRibbonBarButtonGroupSettings2";
            // 
            // radRibbonBarButtonGroupSettings3
            // 
            this.radRibbonBarButtonGroupSettings3.AccessibleDescription = "radRibbonBarButtonGroupSettings3";
            this.radRibbonBarButtonGroupSettings3.AccessibleName = "radRibbonBarButtonGroupSettings3";
            this.radRibbonBarButtonGroupSettings3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElement5,
            this.snapXSpin});
            this.radRibbonBarButtonGroupSettings3.Margin = new Padding(0, 2, 0, 0);
            this.radRibbonBarButtonGroupSettings3.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroupSettings3.Name = "radRibbonBarButtonGroupSettings3";
            this.radRibbonBarButtonGroupSettings3.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupSettings3.ShowBorder = false;
            this.radRibbonBarButtonGroupSettings3.Text = "radRibbonBarButtonGroupSettings3";
            // 
            // radLabelElement5
            // 
            this.radLabelElement5.AccessibleDescription = "Snap X";
            this.radLabelElement5.AccessibleName = "Snap X";
            this.radLabelElement5.Name = "radLabelElement5";
            this.radLabelElement5.Text = "Snap X";
            this.radLabelElement5.TextWrap = true;
            // 
            // snapXSpin
            // 
            this.snapXSpin.AccessibleDescription = "snapXSpin";
            this.snapXSpin.AccessibleName = "snapXSpin";
            this.snapXSpin.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.snapXSpin.MinSize = new System.Drawing.Size(50, 0);
            this.snapXSpin.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.snapXSpin.Name = "snapXSpin";
            this.snapXSpin.ShowBorder = true;
            this.snapXSpin.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.snapXSpin.ValueChanged += this.snapXSpin_ValueChanged;
            // 
            // radRibbonBarButtonGroupSettings4
            // 
            this.radRibbonBarButtonGroupSettings4.AccessibleDescription = "radRibbonBarButtonGroupSettings4";
            this.radRibbonBarButtonGroupSettings4.AccessibleName = "radRibbonBarButtonGroupSettings4";
            this.radRibbonBarButtonGroupSettings4.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElement6,
            this.snapYSpin});
            this.radRibbonBarButtonGroupSettings4.Margin = new Padding(0, 10, 0, 0);
            this.radRibbonBarButtonGroupSettings4.Name = "radRibbonBarButtonGroupSettings4";
            this.radRibbonBarButtonGroupSettings4.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupSettings4.ShowBorder = false;
            this.radRibbonBarButtonGroupSettings4.Text = "radRibbonBarButtonGroupSettings4";
            // 
            // radLabelElement6
            // 
            this.radLabelElement6.AccessibleDescription = "Snap Y";
            this.radLabelElement6.AccessibleName = "Snap Y";
            this.radLabelElement6.Name = "radLabelElement6";
            this.radLabelElement6.Text = "Snap Y";
            this.radLabelElement6.TextWrap = true;
            // 
            // snapYSpin
            // 
            this.snapYSpin.AccessibleDescription = "snapYSpin";
            this.snapYSpin.AccessibleName = "snapYSpin";
            this.snapYSpin.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.snapYSpin.MinSize = new System.Drawing.Size(50, 0);
            this.snapYSpin.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.snapYSpin.Name = "snapYSpin";
            this.snapYSpin.ShowBorder = true;
            this.snapYSpin.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.snapYSpin.ValueChanged += this.snapYSpin_ValueChanged;
            // 
            // radRibbonBarGroupSettings3
            // 
            this.radRibbonBarGroupSettings3.AccessibleDescription = "Zoom";
            this.radRibbonBarGroupSettings3.AccessibleName = "Zoom";
            this.radRibbonBarGroupSettings3.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroup5});
            this.radRibbonBarGroupSettings3.Name = "radRibbonBarGroupSettings3";
            this.radRibbonBarGroupSettings3.Text = "Zoom";
            // 
            // radRibbonBarButtonGroup5
            // 
            this.radRibbonBarButtonGroup5.AccessibleDescription = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup5.AccessibleName = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup5.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElement4,
            this.zoomSpin});
            this.radRibbonBarButtonGroup5.Margin = new Padding(0, 2, 0, 0);
            this.radRibbonBarButtonGroup5.Name = "radRibbonBarButtonGroup5";
            this.radRibbonBarButtonGroup5.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroup5.ShowBorder = false;
            this.radRibbonBarButtonGroup5.Text = "radRibbonBarButtonGroup5";
            // 
            // radLabelElement4
            // 
            this.radLabelElement4.AccessibleDescription = "Zoom";
            this.radLabelElement4.AccessibleName = "Zoom";
            this.radLabelElement4.Name = "radLabelElement4";
            this.radLabelElement4.Text = "Zoom";
            this.radLabelElement4.TextWrap = true;
            // 
            // zoomSpin
            // 
            this.zoomSpin.AccessibleDescription = "zoomSpin";
            this.zoomSpin.AccessibleName = "zoomSpin";
            this.zoomSpin.ValueChanged += this.zoomSpin_ValueChanged;
            this.zoomSpin.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.zoomSpin.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.zoomSpin.MinSize = new System.Drawing.Size(50, 0);
            this.zoomSpin.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.zoomSpin.Name = "zoomSpin";
            this.zoomSpin.ShowBorder = true;
            this.zoomSpin.Step = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // DiagramRibbonBar
            // 
            this.Name = "DiagramRibbonBar";
            this.Size = new System.Drawing.Size(1219, 183);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dropDownSelectionMode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
