// Part of the stand-in for the UI library's chart engine.
using System;
using System.Collections.Generic;

namespace Telerik.WinControls.UI
{
    /// <summary>A list of colours handed out to series (or pie slices) in turn; a family can have colours of its own.</summary>
    public class ChartPalette
    {
        private readonly PaletteEntryCollection globalEntries = new PaletteEntryCollection();
        private readonly Dictionary<string, PaletteEntryCollection> seriesEntries = new Dictionary<string, PaletteEntryCollection>();

        public static ChartPalette Empty
        {
            get { return new ChartPalette(); }
        }

        public string Name { get; set; }

        public bool IsPredefined { get; set; }

        public PaletteEntryCollection GlobalEntries
        {
            get { return this.globalEntries; }
        }

        public Dictionary<string, PaletteEntryCollection> SeriesEntries
        {
            get { return this.seriesEntries; }
        }

        /// <summary>The entry at an index, counted round the entries of the family or, without them, the global ones.</summary>
        public PaletteEntry GetEntry(string family, int index)
        {
            PaletteEntryCollection entries;
            if (family == null || !this.seriesEntries.TryGetValue(family, out entries) || entries.Count == 0)
            {
                entries = this.globalEntries;
            }
            if (entries.Count == 0 || index < 0)
            {
                return null;
            }
            return entries[index % entries.Count];
        }

        public PaletteEntry GetEntry(int index)
        {
            return this.GetEntry(null, index);
        }

        /// <summary>The known palette of that name, or null.</summary>
        public static ChartPalette FromKnownPalette(string name)
        {
            ChartPalette palette = KnownPalette.LoadPalette(name);
            return palette != null && palette.globalEntries.Count > 0 ? palette : null;
        }

        public override string ToString()
        {
            return this.Name ?? string.Empty;
        }
    }
}
