// Part of the stand-in for the UI library's diagram: the strings of the diagram's ribbon bar; only the settings pane's caption has an English text here, every other id is given back as it is.
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.UI
{
    public class DiagramRibbonBarLocalizationProvider : LocalizationProvider<DiagramRibbonBarLocalizationProvider>
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case "SettingsPane":
                    return "Settings Pane";
                default:
                    return id;
            }
        }
    }
}
