// Part of the stand-in for the UI library's chart engine.
using System.Collections.Generic;
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.UI
{
    /// <summary>The chart's texts in English (the palette menu).</summary>
    public class RadChartLocalizationProvider : LocalizationProvider<RadChartLocalizationProvider>
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { ChartLocalizationStrings.Palette, "Palette" },
            { ChartLocalizationStrings.PaletteArctic, "Arctic" },
            { ChartLocalizationStrings.PaletteAutumn, "Autumn" },
            { ChartLocalizationStrings.PaletteCold, "Cold" },
            { ChartLocalizationStrings.PaletteFlower, "Flower" },
            { ChartLocalizationStrings.PaletteForest, "Forest" },
            { ChartLocalizationStrings.PaletteGrayscale, "Grayscale" },
            { ChartLocalizationStrings.PaletteGround, "Ground" },
            { ChartLocalizationStrings.PaletteLilac, "Lilac" },
            { ChartLocalizationStrings.PaletteMetro, "Metro" },
            { ChartLocalizationStrings.PaletteNatural, "Natural" },
            { ChartLocalizationStrings.PalettePastel, "Pastel" },
            { ChartLocalizationStrings.PaletteRainbow, "Rainbow" },
            { ChartLocalizationStrings.PaletteSpring, "Spring" },
            { ChartLocalizationStrings.PaletteSummer, "Summer" },
            { ChartLocalizationStrings.PaletteWarm, "Warm" },
            { ChartLocalizationStrings.PaletteWindows8, "Windows8" },
            { ChartLocalizationStrings.PaletteSun, "Sun" },
            { ChartLocalizationStrings.PaletteFluent, "Fluent" },
            { ChartLocalizationStrings.PaletteMaterial, "Material" },
        };

        public override string GetLocalizedString(string id)
        {
            string text;
            return id != null && texts.TryGetValue(id, out text) ? text : base.GetLocalizedString(id);
        }
    }
}
