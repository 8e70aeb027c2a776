// Part of the stand-in for the UI library's chart engine.
using System.ComponentModel;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    /// <summary>The colours a palette gives one series or point: fill and stroke, and two more for series that use them.</summary>
    public class PaletteEntry
    {
        private static readonly TypeConverter converter = new ColorConverter();

        public PaletteEntry()
        {
        }

        public PaletteEntry(Color fill, Color stroke)
        {
            this.Fill = fill;
            this.Stroke = stroke;
        }

        public PaletteEntry(Color fill, Color stroke, Color additionalFill, Color additionalStroke)
            : this(fill, stroke)
        {
            this.AdditionalFill = additionalFill;
            this.AdditionalStroke = additionalStroke;
        }

        /// <summary>Turns "#AARRGGBB" and colour names into colours.</summary>
        public static TypeConverter Converter
        {
            get { return converter; }
        }

        public Color Fill { get; set; }
        public Color Stroke { get; set; }
        public Color AdditionalFill { get; set; }
        public Color AdditionalStroke { get; set; }
    }
}
