// Part of the stand-in for the UI library's chart engine.
namespace Telerik.WinControls.UI
{
    /// <summary>Names of the chart's localized strings.</summary>
    public static class ChartLocalizationStrings
    {
        public const string PaletteArctic = "PaletteArctic";
        public const string PaletteAutumn = "PaletteAutumn";
        public const string PaletteCold = "PaletteCold";
        public const string PaletteFlower = "PaletteFlower";
        public const string PaletteForest = "PaletteForest";
        public const string PaletteGrayscale = "PaletteGrayscale";
        public const string PaletteGround = "PaletteGround";
        public const string PaletteLilac = "PaletteLilac";
        public const string PaletteMetro = "PaletteMetro";
        public const string PaletteNatural = "PaletteNatural";
        public const string PalettePastel = "PalettePastel";
        public const string PaletteRainbow = "PaletteRainbow";
        public const string PaletteSpring = "PaletteSpring";
        public const string PaletteSummer = "PaletteSummer";
        public const string PaletteWarm = "PaletteWarm";
        public const string PaletteWindows8 = "PaletteWindows8";
        public const string PaletteSun = "PaletteSun";
        public const string PaletteFluent = "PaletteFluent";
        public const string PaletteMaterial = "PaletteMaterial";
        public const string Palette = "Palette";
    }
}
