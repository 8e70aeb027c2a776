// Part of the stand-in for the UI library's diagram: the English strings of the diagram's ribbon bar (and the settings pane's caption); an unknown id is given back as it is.
using System.Collections.Generic;
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.UI
{
    public class DiagramRibbonBarLocalizationProvider : LocalizationProvider<DiagramRibbonBarLocalizationProvider>
    {
        private static readonly Dictionary<string, string> Texts = new Dictionary<string, string>
        {
            { "DiagramRibbonBarArrangementGroup", "Arrange" },
            { "DiagramRibbonBarAssociatedDiagramException", "The ribbon bar has no associated diagram." },
            { "DiagramRibbonBarButtonBringForward", "Bring\nForward" },
            { "DiagramRibbonBarButtonBringToTop", "Bring\nto Front" },
            { "DiagramRibbonBarButtonConnectorTool", "Connector" },
            { "DiagramRibbonBarButtonCopy", "Copy" },
            { "DiagramRibbonBarButtonCut", "Cut" },
            { "DiagramRibbonBarButtonDelete", "Delete" },
            { "DiagramRibbonBarButtonDragging", "Dragging" },
            { "DiagramRibbonBarButtonExportToImage", "Export" },
            { "DiagramRibbonBarButtonLayout", "Layout" },
            { "DiagramRibbonBarButtonNew", "New" },
            { "DiagramRibbonBarButtonOpen", "Open" },
            { "DiagramRibbonBarButtonPaste", "Paste" },
            { "DiagramRibbonBarButtonPointerTool", "Pointer" },
            { "DiagramRibbonBarButtonPrint", "Print" },
            { "DiagramRibbonBarButtonRedo", "Redo" },
            { "DiagramRibbonBarButtonResizing", "Resizing" },
            { "DiagramRibbonBarButtonRotation", "Rotation" },
            { "DiagramRibbonBarButtonSave", "Save" },
            { "DiagramRibbonBarButtonSendBackward", "Send\nBackward" },
            { "DiagramRibbonBarButtonSendToBack", "Send\nto Back" },
            { "DiagramRibbonBarButtonShowGrid", "Show\nGrid" },
            { "DiagramRibbonBarButtonSnapToGrid", "Snap\nto Grid" },
            { "DiagramRibbonBarButtonSnapToItems", "Snap\nto Items" },
            { "DiagramRibbonBarButtonTextTool", "Text" },
            { "DiagramRibbonBarButtonUdno", "Undo" },
            { "DiagramRibbonBarClipboadrGroup", "Clipboard" },
            { "DiagramRibbonBarColorGroup", "Color" },
            { "DiagramRibbonBarGapModeGroup", "Gap Mode" },
            { "DiagramRibbonBarGeneralGroup", "General" },
            { "DiagramRibbonBarGridGroup", "Grid" },
            { "DiagramRibbonBarHomeTab", "Home" },
            { "DiagramRibbonBarLabelCellHeight", "Cell Height" },
            { "DiagramRibbonBarLabelCellWidth", "Cell Width" },
            { "DiagramRibbonBarLabelSnapX", "Snap X" },
            { "DiagramRibbonBarLabelSnapY", "Snap Y" },
            { "DiagramRibbonBarLabelZoom", "Zoom" },
            { "DiagramRibbonBarLayoutGroup", "Layout" },
            { "DiagramRibbonBarMenuSugiyama", "Sugiyama" },
            { "DiagramRibbonBarMenuTree", "Tree" },
            { "DiagramRibbonBarPrintGroup", "Print" },
            { "DiagramRibbonBarPropertiesGroup", "Properties" },
            { "DiagramRibbonBarSelectionModeGroup", "Selection Mode" },
            { "DiagramRibbonBarSettingsTab", "Settings" },
            { "DiagramRibbonBarToolsGroup", "Tools" },
            { "DiagramRibbonBarZoomGroup", "Zoom" },
            { "DiagramRibbonItemGapModeBow", "Bow" },
            { "DiagramRibbonItemGapModeGap", "Gap" },
            { "DiagramRibbonItemGapModeNone", "None" },
            { "DiagramRibbonItemSelectionModeExtended", "Extended" },
            { "DiagramRibbonItemSelectionModeMultiple", "Multiple" },
            { "DiagramRibbonItemSelectionModeNone", "None" },
            { "DiagramRibbonItemSelectionModeSingle", "Single" },
            { "DiagramRibbonLabelBackground", "Background" },
            { "DiagramRibbonLabelGridColor", "Grid Color" },
            { "SettingsPane", "Settings Pane" },
        };

        public override string GetLocalizedString(string id)
        {
            string text;
            return Texts.TryGetValue(id, out text) ? text : id;
        }
    }
}
