/*
 * Supplies the default English text for the diagram settings pane. One class holds the string ids
 * as constants, and a localization provider maps each id to display text through a switch. Callers
 * pass a constant's value, not its field name, and ids with no case come back unchanged, so an
 * unknown id shows as its raw text instead of failing.
 */
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Each constant's value is the key the provider's switch matches, so values used as case
    /// labels must stay distinct; C# rejects two case labels with the same constant.
    /// </summary>
    public class DiagramSettingsPaneStringId
    {
        // Settings Pane Strings
        public const string RadTitleBar = "SettingsPane";
        public const string RadPageViewPageHome = "RadPageViewPageHome";
        public const string RadPageViewPageSize = "RadPageViewPageSize";
        public const string RadPageViewPageStyle = "RadPageViewPageStyle";
        public const string RadPageViewPageText = "RadPageViewPageText";
     
      // Globals
        public const string ButtonArrange = "buttonArrange";
        public const string ButtonGeneral = "ButtonGeneral";

        // Delete menu
        public const string ButtonDelete = "ButtonDelete";
        public const string LabelDelete = "LabelDelete";

        // Edit menu
        public const string LabelCut = "LabelCut";
        public const string LabelPaste = "LabelPaste";
        public const string LabelCopy = "LabelCopy";

        // Arrange menu
        public const string LabelTop = "LabelTop";
        public const string LabelForward = "LabelForward";
        public const string LabelRight = "LabelRight";
        public const string LabelBottom = "LabelBottom";
        public const string LabelLeft = "LabelLeft";
        public const string LabelMiddle = "LabelMiddle";
        public const string LabelBackward = "LabelBackward";
        public const string LabelCenter = "LabelCenter";
        public const string LabelBack = "LabelBack";
        public const string LabelFront = "LabelFront";

        // Size tab
        public const string LabelRotationAngle = "LabelRotationAngle";
        public const string LabelX = "LabelX";
        public const string LabelY = "LabelY";
        public const string LabelWidth = "LabelWidth";
        public const string LabelHeight = "LabelHeight";
        public const string LabelOpacity = "LabelOpacity";

        // Style panel
        public const string LabelBorderStyle = "BorderStyle";
        public const string LabelBorderWidth = "BorderWidth";
        public const string LabelFillColor = "FillColor";
        public const string LabelBorderColor = "BorderColor";
    }

    /// <summary>
    /// Derives from the generic LocalizationProvider base with itself as the type argument; the
    /// override below is the only lookup logic it adds.
    /// </summary>
    public class DiagramSettingsPaneLocalizationProvider : LocalizationProvider<DiagramSettingsPaneLocalizationProvider>
    {
        /// <summary>
        /// A C# switch on a string compares ordinally and is case-sensitive, so "LabelX" yields
        /// "X:" while "labelx" matches no case and is returned as "labelx".
        /// </summary>
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                // Pages
                case DiagramSettingsPaneStringId.RadPageViewPageHome:
                    return "Home";
                case DiagramSettingsPaneStringId.RadPageViewPageSize:
                    return "Size";
                case DiagramSettingsPaneStringId.RadPageViewPageStyle:
                    return "Style";
                case DiagramSettingsPaneStringId.RadPageViewPageText:
                    return " Text";
                    
                case DiagramSettingsPaneStringId.ButtonArrange:
                    return "Arrange";
                case DiagramSettingsPaneStringId.ButtonGeneral:
                    return "General";

                // Delete menu
                case DiagramSettingsPaneStringId.ButtonDelete:
                    return "Delete";
                case DiagramSettingsPaneStringId.LabelDelete:
                    return "Delete";

                // Edit menu
                case DiagramSettingsPaneStringId.LabelCut:
                    return "Cut";
                case DiagramSettingsPaneStringId.LabelPaste:
                    return "Paste";
                case DiagramSettingsPaneStringId.LabelCopy:
                    return "Copy";

                // Arrange menu

                case DiagramSettingsPaneStringId.LabelTop:
                    return "Top";
                case DiagramSettingsPaneStringId.LabelForward:
                    return "Forward";
                case DiagramSettingsPaneStringId.LabelRight:
                    return "Right";
                case DiagramSettingsPaneStringId.LabelBottom:
                    return "Bottom";
                case DiagramSettingsPaneStringId.LabelLeft:
                    return "Left";
                case DiagramSettingsPaneStringId.LabelMiddle:
                    return "Middle";
                case DiagramSettingsPaneStringId.LabelBackward:
                    return "Backward";
                case DiagramSettingsPaneStringId.LabelCenter:
                    return "Center";
                case DiagramSettingsPaneStringId.LabelBack:
                    return "Back";
                case DiagramSettingsPaneStringId.LabelFront:
                    return "Front";

                // Size tab

                case DiagramSettingsPaneStringId.LabelRotationAngle:
                    return "Rotation Angle:";
                case DiagramSettingsPaneStringId.LabelX:
                    return "X:";
                case DiagramSettingsPaneStringId.LabelY:
                    return "Y:";
                case DiagramSettingsPaneStringId.LabelHeight:
                    return "Height:";
                case DiagramSettingsPaneStringId.LabelWidth:
                    return "Width:";
                case DiagramSettingsPaneStringId.LabelOpacity:
                    return "Opacity 100%:";

                // Style tab
                case DiagramSettingsPaneStringId.LabelBorderStyle:
                    return "Border Style:";
                case DiagramSettingsPaneStringId.LabelBorderWidth:
                    return "Border Width:";
                case DiagramSettingsPaneStringId.LabelBorderColor:
                    return "Border Color:";

                // Window
                case DiagramSettingsPaneStringId.RadTitleBar:
                    return "Settings Pane";

            }
            // Reached for null and for any id without a case, since a string switch on null
            // matches no case and does not throw; an unknown id such as "Zoom" yields "Zoom", and
            // null yields null.
            return id;
        }
    }
}
