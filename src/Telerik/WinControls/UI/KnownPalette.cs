/*
 * Builds a fixed set of named chart palettes and hands them out. Each palette is a ChartPalette
 * filled with PaletteEntry colors parsed from hex strings. GetDefault maps a name to its colors
 * through a chain of exact string comparisons and builds a new palette on every call; a name it
 * does not match gets ChartPalette.Empty. LoadPalette is the public way in to GetDefault. Each
 * static property caches one name's palette in its own static field, using double-checked locking
 * on the shared lockInstance, so that palette is built once and then reused.
 */
using System;
using System.Drawing;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Provides the known palettes used by the control theme.
    /// </summary>
    public sealed class KnownPalette
    {
        //Standard Palettes
        /// <summary>
        /// Gets the name of KnownPalette.Artic;
        /// </summary>
        public const string ArcticPaletteName = "Arctic";

        /// <summary>
        /// Gets the name of KnownPalette.Autumn;
        /// </summary>
        public const string AutumnPaletteName = "Autumn";

        /// <summary>
        /// Gets the name of KnownPalette.Cold;
        /// </summary>
        public const string ColdPaletteName = "Cold";

        /// <summary>
        /// Gets the name of KnownPalette.Flower;
        /// </summary>
        public const string FlowerPaletteName = "Flower";

        /// <summary>
        /// Gets the name of KnownPalette.Forest;
        /// </summary>
        public const string ForestPaletteName = "Forest";

        /// <summary>
        /// Gets the name of KnownPalette.Grayscale;
        /// </summary>
        public const string GrayscalePaletteName = "Grayscale";

        /// <summary>
        /// Gets the name of KnownPalette.Ground;
        /// </summary>
        public const string GroundPaletteName = "Ground";

        /// <summary>
        /// Gets the name of KnownPalette.Lilac;
        /// </summary>
        public const string LilacPaletteName = "Lilac";

        /// <summary>
        /// Gets the name of KnownPalette.Metro;
        /// </summary>
        public const string MetroPaletteName = "Metro";

        /// <summary>
        /// Gets the name of KnownPalette.Natural;
        /// </summary>
        public const string NaturalPaletteName = "Natural";

        /// <summary>
        /// Gets the name of KnownPalette.Pastel;
        /// </summary>
        public const string PastelPaletteName = "Pastel";

        /// <summary>
        /// Gets the name of KnownPalette.Rainbow;
        /// </summary>
        public const string RainbowPaletteName = "Rainbow";

        /// <summary>
        /// Gets the name of KnownPalette.Spring;
        /// </summary>
        public const string SpringPaletteName = "Spring";

        /// <summary>
        /// Gets the name of KnownPalette.Summer;
        /// </summary>
        public const string SummerPaletteName = "Summer";

        /// <summary>
        /// Gets the name of KnownPalette.Warm;
        /// </summary>
        public const string WarmPaletteName = "Warm";

        /// <summary>
        /// Gets the name of KnownPalette.Windows8;
        /// </summary>
        public const string Windows8PaletteName = "Windows8";

        /// <summary>
        /// Gets the name of KnownPalette.Sun;
        /// </summary>
        public const string SunPaletteName = "Sun";

        /// <summary>
        /// Gets the name of KnownPalette.Fluent;
        /// </summary>
        public const string FluentPaletteName = "Fluent";

        /// <summary>
        /// Gets the name of KnownPalette.Material;
        /// </summary>
        public const string MaterialPaletteName = "Material";

        /// <summary>
        /// Backing fields for the nineteen static properties, one per palette name. Each starts
        /// null and only its matching getter assigns it, inside the lock. Once set, nothing in this
        /// class clears it, so the getter keeps returning that one object.
        /// </summary>
        private static ChartPalette arcticPalette = null;
        /// <summary>
        /// Filled by the Autumn getter on its first read. Until then it stays null, so loading the
        /// class by itself builds no palette.
        /// </summary>
        private static ChartPalette autumnPalette = null;
        /// <summary>
        /// Holds the palette the Cold getter builds. Cold is the third name GetDefault compares, so
        /// building it costs three string comparisons.
        /// </summary>
        private static ChartPalette coldPalette = null;
        /// <summary>
        /// Cache for the Flower getter. It holds the same kind of eight-entry palette that
        /// LoadPalette(FlowerPaletteName) would build, but as one shared instance instead of a new
        /// one per call.
        /// </summary>
        private static ChartPalette flowerPalette = null;
        /// <summary>
        /// Cache for the Forest getter; it is null until the first read of Forest.
        /// </summary>
        private static ChartPalette forestPalette = null;
        /// <summary>
        /// Cache for the Grayscale getter, set once under lockInstance.
        /// </summary>
        private static ChartPalette grayscalePalette = null;
        /// <summary>
        /// Cache for the Ground getter, set once under lockInstance.
        /// </summary>
        private static ChartPalette groundPalette = null;
        /// <summary>
        /// Cache for the Lilac getter. Reading Lilac never fills any other field, so each palette
        /// is built only when its own property is used.
        /// </summary>
        private static ChartPalette lilacPalette = null;
        /// <summary>
        /// Cache for the Metro getter, set once under lockInstance.
        /// </summary>
        private static ChartPalette metroPalette = null;
        /// <summary>
        /// Cache for the Natural getter, set once under lockInstance.
        /// </summary>
        private static ChartPalette naturalPalette = null;
        /// <summary>
        /// Cache for the Pastel getter, set once under lockInstance.
        /// </summary>
        private static ChartPalette pastelPalette = null;
        /// <summary>
        /// Cache for the Rainbow getter, set once under lockInstance.
        /// </summary>
        private static ChartPalette rainbowPalette = null;
        /// <summary>
        /// Cache for the Spring getter, set once under lockInstance.
        /// </summary>
        private static ChartPalette springPalette = null;
        /// <summary>
        /// Cache for the Summer getter, set once under lockInstance.
        /// </summary>
        private static ChartPalette summerPalette = null;
        /// <summary>
        /// Cache for the Warm getter, set once under lockInstance.
        /// </summary>
        private static ChartPalette warmPalette = null;
        /// <summary>
        /// Cache for the Windows8 getter. That palette has seventeen entries, not the eight the
        /// other named palettes have.
        /// </summary>
        private static ChartPalette windows8Palette = null;
        /// <summary>
        /// Cache for the Sun getter. Its entries are built with the four-argument PaletteEntry
        /// constructor, which takes a second color per entry.
        /// </summary>
        private static ChartPalette sunPalette = null;
        /// <summary>
        /// Cache for the Fluent getter. Each of its entries passes one parsed color for both
        /// constructor arguments.
        /// </summary>
        private static ChartPalette fluentPalette = null;
        /// <summary>
        /// Cache for the Material getter. Like Fluent, each entry reuses one parsed color for both
        /// arguments.
        /// </summary>
        private static ChartPalette materialPalette = null;

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing colors with cold shades of blue like lilac, seashell and white.
        /// </summary>
        public static ChartPalette Arctic
        {
            // The first read builds the palette through LoadPalette; every later read returns the
            // stored object. Two reads, even on different threads, get the same reference.
            get
            {
                // Fast path with no lock: once arcticPalette is set, reads return it directly and
                // never touch lockInstance.
                if (arcticPalette == null)
                {
                    // All nineteen getters lock the same lockInstance object. First reads of
                    // different palettes therefore wait for each other while one of them is being
                    // built.
                    lock (lockInstance)
                    {
                        // Second null check inside the lock. A thread that saw null above may have
                        // waited here while another thread built the palette. Without this check
                        // it would build and store a second instance, and earlier callers would
                        // hold a different object from later ones.
                        if (arcticPalette == null)
                        {
                            // ArcticPaletteName is the first name GetDefault tests, so this call
                            // matches at once and returns a new eight-entry palette, never
                            // ChartPalette.Empty.
                            arcticPalette = LoadPalette(ArcticPaletteName);
                            // Marks the cached palette as predefined. GetDefault has already set
                            // this flag on the palette it returns for this name, so the value
                            // stays true.
                            arcticPalette.IsPredefined = true;
                        }
                    }
                }
                // Every caller gets the same reference, so a change one caller makes, such as
                // adding to GlobalEntries, shows up in all later reads of Arctic.
                return arcticPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing colors with dark yellow and red shades like fire.
        /// </summary>
        public static ChartPalette Autumn
        {
            // Same lazy, lock-guarded pattern as Arctic, but for AutumnPaletteName. The first read
            // pays for building the palette and later reads only compare a field with null.
            get
            {
                // No lock is taken once autumnPalette is non-null.
                if (autumnPalette == null)
                {
                    // Shares lockInstance with the other getters, so a first read of Autumn waits
                    // for any other palette being built at that moment.
                    lock (lockInstance)
                    {
                        // Re-checked under the lock so two threads that both saw null above store
                        // only one palette between them.
                        if (autumnPalette == null)
                        {
                            // GetDefault reaches the Autumn branch on its second comparison and
                            // returns a new palette with eight entries.
                            autumnPalette = LoadPalette(AutumnPaletteName);
                            autumnPalette.IsPredefined = true;
                        }
                    }
                }
                // Returns the cached instance, which is shared with every other reader of Autumn.
                return autumnPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing colors with cold shades of blue and cyan.
        /// </summary>
        public static ChartPalette Cold
        {
            // Lazily builds and caches the Cold palette on first read, using the same
            // double-checked pattern as the other getters.
            get
            {
                // Unlocked check: after the first build this is the only work the getter does.
                if (coldPalette == null)
                {
                    // Serialises the first build against every other palette's first build, since
                    // all getters lock the same object.
                    lock (lockInstance)
                    {
                        // Inner check that stops a waiting thread from replacing the palette
                        // another thread just stored.
                        if (coldPalette == null)
                        {
                            // ColdPaletteName matches GetDefault's third comparison, giving a
                            // fresh eight-entry palette.
                            coldPalette = LoadPalette(ColdPaletteName);
                            // Flags the cached palette as predefined, which GetDefault has also
                            // done.
                            coldPalette.IsPredefined = true;
                        }
                    }
                }
                // Hands back the one shared Cold instance.
                return coldPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing bright colors with shades of yellow,
        ///  burnt sienna, pink and silver which are connected with flowers.
        /// </summary>
        public static ChartPalette Flower
        {
            // Lazily builds and caches the Flower palette on first read.
            get
            {
                // Skips the lock once flowerPalette holds a value.
                if (flowerPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Re-check under lockInstance so only the first thread through builds the
                        // palette.
                        if (flowerPalette == null)
                        {
                            // Matches GetDefault's fourth comparison and yields eight entries.
                            flowerPalette = LoadPalette(FlowerPaletteName);
                            flowerPalette.IsPredefined = true;
                        }
                    }
                }
                // Same object for every reader of Flower.
                return flowerPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing bright colors with shades of orange, yellow,
        /// burnt sienna and gray which contrast with the dark green.
        /// </summary>
        public static ChartPalette Forest
        {
            // Lazily builds and caches the Forest palette on first read.
            get
            {
                // Unlocked read of the cached field.
                if (forestPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Guards against a second build by a thread that waited on the lock.
                        if (forestPalette == null)
                        {
                            // GetDefault reaches the Forest branch on its fifth comparison and
                            // returns eight entries.
                            forestPalette = LoadPalette(ForestPaletteName);
                            forestPalette.IsPredefined = true;
                        }
                    }
                }
                // Returns the shared Forest instance.
                return forestPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing colors with shades of gray and black with white.
        /// </summary>
        public static ChartPalette Grayscale
        {
            // Lazily builds and caches the Grayscale palette on first read.
            get
            {
                // No locking once the palette exists.
                if (grayscalePalette == null)
                {
                    lock (lockInstance)
                    {
                        // Inner check under the lock; the first thread to get here builds the
                        // palette and the rest return its result.
                        if (grayscalePalette == null)
                        {
                            // Sixth comparison in GetDefault; the result has eight entries.
                            grayscalePalette = LoadPalette(GrayscalePaletteName);
                            grayscalePalette.IsPredefined = true;
                        }
                    }
                }
                // Every reader of Grayscale gets this one object.
                return grayscalePalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing bright and dull shades
        /// of brown like carrot, cinnamon and silver.
        /// </summary>
        public static ChartPalette Ground
        {
            // Lazily builds and caches the Ground palette on first read.
            get
            {
                // Fast path past the lock after the first build.
                if (groundPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Re-checked so a thread that waited does not overwrite the stored
                        // palette.
                        if (groundPalette == null)
                        {
                            // Seventh comparison in GetDefault; eight entries.
                            groundPalette = LoadPalette(GroundPaletteName);
                            groundPalette.IsPredefined = true;
                        }
                    }
                }
                // Returns the shared Ground instance.
                return groundPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing bright colors with
        /// shades of purple, pink, blue and green which remind of spring and flowers.
        /// </summary>
        public static ChartPalette Lilac
        {
            // Lazily builds and caches the Lilac palette on first read.
            get
            {
                // Lock-free read once lilacPalette is set.
                if (lilacPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Second check inside the lock, as in the other getters.
                        if (lilacPalette == null)
                        {
                            // Eighth comparison in GetDefault; eight entries.
                            lilacPalette = LoadPalette(LilacPaletteName);
                            lilacPalette.IsPredefined = true;
                        }
                    }
                }
                // All readers of Lilac share this reference.
                return lilacPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing mainly vivid gradient colors.
        /// </summary>
        public static ChartPalette Metro
        {
            // Lazily builds and caches the Metro palette on first read.
            get
            {
                // Skips the lock after the palette is cached.
                if (metroPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Prevents a duplicate build when several threads read Metro for the first
                        // time together.
                        if (metroPalette == null)
                        {
                            // Ninth comparison in GetDefault; eight entries.
                            metroPalette = LoadPalette(MetroPaletteName);
                            metroPalette.IsPredefined = true;
                        }
                    }
                }
                // Returns the shared Metro instance.
                return metroPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing bright colors with warm natural shades and tones
        /// like dark red, dark yellow, orange and chocolate.
        /// </summary>
        public static ChartPalette Natural
        {
            // Lazily builds and caches the Natural palette on first read.
            get
            {
                // Unlocked check of the cache.
                if (naturalPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Re-check under lockInstance.
                        if (naturalPalette == null)
                        {
                            // Tenth comparison in GetDefault; eight entries.
                            naturalPalette = LoadPalette(NaturalPaletteName);
                            naturalPalette.IsPredefined = true;
                        }
                    }
                }
                // Same object for every reader of Natural.
                return naturalPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing pale colors and tints with low
        /// saturation and usually with high lightness, such as baby pink, white and light purple.
        /// </summary>
        public static ChartPalette Pastel
        {
            // Lazily builds and caches the Pastel palette on first read.
            get
            {
                // Returns without locking once pastelPalette is set.
                if (pastelPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Only the first thread holding the lock finds null here and builds the
                        // palette.
                        if (pastelPalette == null)
                        {
                            // Eleventh comparison in GetDefault; eight entries.
                            pastelPalette = LoadPalette(PastelPaletteName);
                            pastelPalette.IsPredefined = true;
                        }
                    }
                }
                // Shared Pastel instance.
                return pastelPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing bright and highly saturated vivid colors.
        /// </summary>
        public static ChartPalette Rainbow
        {
            // Lazily builds and caches the Rainbow palette on first read.
            get
            {
                // Lock-free read after the first build.
                if (rainbowPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Inner check so two first readers do not each store a palette.
                        if (rainbowPalette == null)
                        {
                            // Twelfth comparison in GetDefault; eight entries.
                            rainbowPalette = LoadPalette(RainbowPaletteName);
                            rainbowPalette.IsPredefined = true;
                        }
                    }
                }
                // Every reader of Rainbow gets this reference.
                return rainbowPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing bright colors
        /// with shades of green, yellow, purple, pink and blue which are connected with spring.
        /// </summary>
        public static ChartPalette Spring
        {
            // Lazily builds and caches the Spring palette on first read.
            get
            {
                // No lock once springPalette holds a value.
                if (springPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Re-check under the shared lock.
                        if (springPalette == null)
                        {
                            // Thirteenth comparison in GetDefault; eight entries.
                            springPalette = LoadPalette(SpringPaletteName);
                            springPalette.IsPredefined = true;
                        }
                    }
                }
                // Returns the shared Spring instance.
                return springPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> with bright colors and soft tints with shades of
        /// yellow, blue, green and purple which are connected with summer.
        /// </summary>
        public static ChartPalette Summer
        {
            // Lazily builds and caches the Summer palette on first read.
            get
            {
                // Unlocked read of the cached field.
                if (summerPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Guards against a second build after waiting on lockInstance.
                        if (summerPalette == null)
                        {
                            // Fourteenth comparison in GetDefault; eight entries.
                            summerPalette = LoadPalette(SummerPaletteName);
                            summerPalette.IsPredefined = true;
                        }
                    }
                }
                // Shared Summer instance.
                return summerPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> with bright colors and shades
        /// of orange, dark orange, orange-red, red, gold and lime green.
        /// </summary>
        public static ChartPalette Warm
        {
            // Lazily builds and caches the Warm palette on first read.
            get
            {
                // Fast path that skips locking.
                if (warmPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Inner null check under the lock.
                        if (warmPalette == null)
                        {
                            // Fifteenth comparison in GetDefault; eight entries.
                            warmPalette = LoadPalette(WarmPaletteName);
                            warmPalette.IsPredefined = true;
                        }
                    }
                }
                // Every reader of Warm shares this object.
                return warmPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing vivid colors the colors from the Windows 8 style.
        /// </summary>
        public static ChartPalette Windows8
        {
            // Lazily builds and caches the Windows8 palette on first read. It is the largest
            // palette here, with seventeen entries.
            get
            {
                // Skips the lock once windows8Palette is set.
                if (windows8Palette == null)
                {
                    lock (lockInstance)
                    {
                        // Re-check so the seventeen-entry palette is built only once, even under
                        // concurrent first reads.
                        if (windows8Palette == null)
                        {
                            // Sixteenth comparison in GetDefault. The result has seventeen
                            // entries, so code that counts entries sees 17 here and 8 for the
                            // other named palettes.
                            windows8Palette = LoadPalette(Windows8PaletteName);
                            windows8Palette.IsPredefined = true;
                        }
                    }
                }
                // Returns the shared Windows8 instance.
                return windows8Palette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing colors from
        /// the sun spectrum combined with countryside tones based on color theory.
        /// </summary>
        public static ChartPalette Sun
        {
            // Lazily builds and caches the Sun palette on first read.
            get
            {
                // Lock-free read after the first build.
                if (sunPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Inner check under lockInstance.
                        if (sunPalette == null)
                        {
                            // Seventeenth comparison in GetDefault; eight entries, each made with
                            // the four-argument PaletteEntry constructor.
                            sunPalette = LoadPalette(SunPaletteName);
                            sunPalette.IsPredefined = true;
                        }
                    }
                }
                // Shared Sun instance.
                return sunPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing vivid colors
        /// from the Fluent design style.
        /// </summary>
        public static ChartPalette Fluent
        {
            // Lazily builds and caches the Fluent palette on first read.
            get
            {
                // No lock once fluentPalette holds a value.
                if (fluentPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Re-check so only one Fluent palette is ever stored.
                        if (fluentPalette == null)
                        {
                            // Eighteenth comparison in GetDefault; eight entries, each with the
                            // same color in both arguments.
                            fluentPalette = LoadPalette(FluentPaletteName);
                            fluentPalette.IsPredefined = true;
                        }
                    }
                }
                // Every reader of Fluent gets this reference.
                return fluentPalette;
            }
        }

        /// <summary>
        /// Gets a <see cref="ChartPalette">chart palette</see> containing a wide rage of vivid colors
        /// with a good hue distance developed for the designs created by Google.
        /// </summary>
        public static ChartPalette Material
        {
            // Lazily builds and caches the Material palette on first read.
            get
            {
                // Fast path past the lock.
                if (materialPalette == null)
                {
                    lock (lockInstance)
                    {
                        // Inner null check under the shared lock.
                        if (materialPalette == null)
                        {
                            // Material is the nineteenth and last name GetDefault tests, so
                            // building it runs through every earlier comparison first.
                            materialPalette = LoadPalette(MaterialPaletteName);
                            materialPalette.IsPredefined = true;
                        }
                    }
                }
                // Returns the shared Material instance.
                return materialPalette;
            }
        }

        /// <summary>
        /// Returns the predefined <see cref="ChartPalette">palette</see> named by the parameter.
        /// </summary>
        /// <param name="name">The name of the palette.</param>
        public static ChartPalette LoadPalette(string name)
        {
            // Forwards straight to GetDefault and caches nothing. LoadPalette("Autumn") called
            // twice returns two distinct objects, and neither is the instance the Autumn property
            // returns. An unmatched name such as "autumn" returns ChartPalette.Empty.
            return GetDefault(name);
        }

        /// <summary>
        /// Builds a new palette for a known name by testing the name against each constant in turn
        /// and running the first branch that matches. The test uses string ==, which is ordinal and
        /// case-sensitive and does not throw on null. So "Cold" matches on the third test, while
        /// "cold", an empty string or null fails all nineteen tests and returns ChartPalette.Empty.
        /// </summary>
        private static ChartPalette GetDefault(string name)
        {
            // First of the nineteen comparisons. The names tested here are the public constants,
            // so the getters, which pass those same constants, always land in a branch.
            if (name == ArcticPaletteName)
            {
                // A new ChartPalette is created on each call, so palettes from separate calls
                // never share a GlobalEntries collection.
                ChartPalette palette = new ChartPalette();

                // Each hex string is parsed by the shared PaletteEntry.Converter. The (Color) cast
                // requires the converter to return a Color; any other result type makes the cast
                // throw InvalidCastException.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF8FCAEE");
                // The legend color is parsed from the same string as the background on the line
                // above, so both arguments of each Arctic entry get the same color.
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF8FCAEE");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF4CA9D7");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF4CA9D7");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF1E7BA9");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF1E7BA9");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFBDC1C5");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFBDC1C5");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF8C8C8C");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF8C8C8C");
                // The Background and LegendBackground locals come in pairs numbered 1 to 8, and
                // the matching pair goes into the entry with the same number below.
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFCF1C1F");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFCF1C1F");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF0484B");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF0484B");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFFF867F");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFFF867F");

                // Entries are added in order 1 to 8, so this first pair ends up first in
                // GlobalEntries. Reordering these Add calls changes which color sits at which
                // position.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                // The eighth Add completes the Arctic palette; GlobalEntries now holds eight
                // entries.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                // Marks the result as predefined. Every matched branch sets this flag, while the
                // ChartPalette.Empty fallback at the end does not.
                palette.IsPredefined = true;
                // Stores the name that was passed in. Because the comparison above is exact, it
                // equals ArcticPaletteName character for character.
                palette.Name = name;
                // Each branch returns straight away, so later comparisons run only for names that
                // did not match earlier ones.
                return palette;
            }
            else if (name == AutumnPaletteName)
            {
                // Autumn branch, reached on the second comparison. It follows Arctic's steps:
                // eight pairs of parsed colors, eight Add calls, then the flag and the name.
                ChartPalette palette = new ChartPalette();

                // As in every two-argument branch before Sun, the Background and LegendBackground
                // strings of each pair are identical.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF97A035");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF97A035");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFBFAD61");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFBFAD61");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFE2CB70");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFE2CB70");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFECB552");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFECB552");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFDD7F33");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFDD7F33");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFD15B27");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFD15B27");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFB54824");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFB54824");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF7D3B25");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF7D3B25");

                // Added in order 1 to 8; position in GlobalEntries follows the number in the local
                // name.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                // Flag and name are set after all entries are added, the same order every branch
                // uses.
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the new Autumn palette with eight entries.
                return palette;
            }
            else if (name == ColdPaletteName)
            {
                // Cold branch, reached on the third comparison. For example, LoadPalette("Cold")
                // fails the Arctic and Autumn tests and then enters here.
                ChartPalette palette = new ChartPalette();

                // Parsed in pairs as in the branches above; each pair uses one hex string twice.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF83D4F1");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF83D4F1");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF4BAEDB");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF4BAEDB");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF288DBA");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF288DBA");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF7CCCD6");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF7CCCD6");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF4BADB9");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF4BADB9");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF97CFE5");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF97CFE5");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF63B2CF");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF63B2CF");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF4593AC");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF4593AC");

                // Eight Add calls in numbered order.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                // Sets the predefined flag on this fresh palette.
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Cold palette, named "Cold".
                return palette;
            }
            else if (name == FlowerPaletteName)
            {
                // Flower branch, fourth comparison, built with eight two-color entries.
                ChartPalette palette = new ChartPalette();

                // Each string is parsed twice, once for the background and once for the legend
                // local, giving equal colors.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFDD789B");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFDD789B");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFAAC271");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFAAC271");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF9F8E7C");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF9F8E7C");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFE0D26D");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFE0D26D");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFE494BB");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFE494BB");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF85B379");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF85B379");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFAAA1A1");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFAAA1A1");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFDEB3B7");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFDEB3B7");

                // Entries 1 to 8 are appended in order.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the eight-entry Flower palette.
                return palette;
            }
            else if (name == ForestPaletteName)
            {
                // Forest branch, fifth comparison, eight two-color entries.
                ChartPalette palette = new ChartPalette();

                // Same parse-and-pair layout as the earlier branches.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFADB827");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFADB827");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF1A54C");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF1A54C");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFA66940");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFA66940");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFDB6340");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFDB6340");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFDCA063");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFDCA063");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF8BA041");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF8BA041");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFC09366");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFC09366");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF2BE4B");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF2BE4B");

                // Appended in numbered order 1 to 8.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Forest palette.
                return palette;
            }
            else if (name == GrayscalePaletteName)
            {
                // Grayscale branch, sixth comparison, eight two-color entries.
                ChartPalette palette = new ChartPalette();

                // Each Background and LegendBackground pair is parsed from one shared string.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF404040");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF404040");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF808080");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF808080");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFB3B3B3");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFB3B3B3");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF595959");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF595959");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF999999");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF999999");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFC0C0C0");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFC0C0C0");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF666666");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF666666");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFA6A6A6");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFA6A6A6");

                // Added in order; the first Add becomes the first entry.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Grayscale palette.
                return palette;
            }
            else if (name == GroundPaletteName)
            {
                // Ground branch, seventh comparison, eight two-color entries.
                ChartPalette palette = new ChartPalette();

                // Pairs parsed from identical strings, as above.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFFFBE8C");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFFFBE8C");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF2875A");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF2875A");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFCC4343");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFCC4343");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF6C524E");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF6C524E");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF8A7161");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF8A7161");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFB09176");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFB09176");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFDAB89B");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFDAB89B");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFB65845");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFB65845");

                // Entries appended 1 through 8.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Ground palette.
                return palette;
            }
            else if (name == LilacPaletteName)
            {
                // Lilac branch, eighth comparison, eight two-color entries.
                ChartPalette palette = new ChartPalette();

                // Same pairwise parsing as the other two-argument branches.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF88C97F");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF88C97F");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF80D5CF");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF80D5CF");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFC3AAEF");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFC3AAEF");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF6E8FD4");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF6E8FD4");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFA4D386");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFA4D386");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFA4B5EF");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFA4B5EF");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF61BBD1");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF61BBD1");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFA0A0D2");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFA0A0D2");

                // Added in numbered order.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Lilac palette.
                return palette;
            }
            else if (name == MetroPaletteName)
            {
                // Metro branch, ninth comparison, eight two-color entries.
                ChartPalette palette = new ChartPalette();

                // Each pair shares one hex string.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF8EC441");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF8EC441");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF1B9DDE");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF1B9DDE");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF59700");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF59700");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFD4DF32");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFD4DF32");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF339933");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF339933");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF00ABA9");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF00ABA9");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFDC5B20");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFDC5B20");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFE8BC34");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFE8BC34");

                // Entries 1 to 8 in order.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Metro palette.
                return palette;
            }
            else if (name == NaturalPaletteName)
            {
                // Natural branch, tenth comparison, eight two-color entries.
                ChartPalette palette = new ChartPalette();

                // Pairs parsed from identical strings.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFEF7513");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFEF7513");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF0A13F");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF0A13F");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFEFD159");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFEFD159");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFC1CA5F");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFC1CA5F");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF97A031");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF97A031");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFADA17E");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFADA17E");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF8B473A");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF8B473A");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFCE4226");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFCE4226");

                // Appended in numbered order.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Natural palette.
                return palette;
            }
            else if (name == PastelPaletteName)
            {
                // Pastel branch, eleventh comparison, eight two-color entries.
                ChartPalette palette = new ChartPalette();

                // Same pairwise parsing.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFC9A2C8");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFC9A2C8");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF98BED9");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF98BED9");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF9CD084");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF9CD084");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF719BAE");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF719BAE");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF80C4B2");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF80C4B2");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF94A0BC");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF94A0BC");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFA0CBD3");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFA0CBD3");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFD9CAD1");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFD9CAD1");

                // Added 1 through 8.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Pastel palette.
                return palette;
            }
            else if (name == RainbowPaletteName)
            {
                // Rainbow branch, twelfth comparison, eight two-color entries.
                ChartPalette palette = new ChartPalette();

                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF1171CA");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF1171CA");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF3294DA");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF3294DA");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF45B5B2");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF45B5B2");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF8CC221");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF8CC221");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFAFDA3D");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFAFDA3D");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFE3DA20");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFE3DA20");
                // Entry 7 here uses the same hex string as entry 4 of Warm. Each branch parses its
                // own copy, and Color is a value type, so changing one palette's entries never
                // touches the other's.
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF58E13");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF58E13");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFE03D0B");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFE03D0B");

                // Entries 1 to 8 appended in order.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Rainbow palette.
                return palette;
            }
            else if (name == SpringPaletteName)
            {
                // Spring branch, thirteenth comparison, eight two-color entries.
                ChartPalette palette = new ChartPalette();

                // Each pair parsed from one repeated string.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFBED781");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFBED781");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF8A6C4");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF8A6C4");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF84C3BA");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF84C3BA");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFC0B2B2");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFC0B2B2");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF9DCE67");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF9DCE67");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF48EAD");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF48EAD");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFE0CCCA");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFE0CCCA");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFA0CBDA");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFA0CBDA");

                // Added in numbered order.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Spring palette.
                return palette;
            }
            else if (name == SummerPaletteName)
            {
                // Summer branch, fourteenth comparison, eight two-color entries.
                ChartPalette palette = new ChartPalette();

                // Same pairwise parsing as the earlier branches.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF3FA7C4");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF3FA7C4");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF9ED552");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF9ED552");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFE1DB63");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFE1DB63");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFC49FD9");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFC49FD9");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFC5DF5E");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFC5DF5E");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF55C0CD");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF55C0CD");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF86D8A6");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF86D8A6");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFADADD7");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFADADD7");

                // Entries 1 through 8 in order.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Summer palette.
                return palette;
            }
            else if (name == WarmPaletteName)
            {
                // Warm branch, fifteenth comparison, eight two-color entries.
                ChartPalette palette = new ChartPalette();

                // Pairs again share one string each.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF3D24F");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF3D24F");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFFAC24D");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFFAC24D");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF9AC3B");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF9AC3B");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF58E13");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF58E13");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFFA6800");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFFA6800");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFF04600");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFF04600");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFDE2E05");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFDE2E05");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFCB0C0C");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFCB0C0C");

                // Appended in numbered order.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Warm palette.
                return palette;
            }
            else if (name == Windows8PaletteName)
            {
                // Windows8 branch, sixteenth comparison. It is the only branch that builds more
                // than eight entries: seventeen.
                ChartPalette palette = new ChartPalette();

                // Pairs 1 to 17 follow the same two-locals-per-string layout as the eight-entry
                // branches.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF80B328");
                Color cEntry1LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF80B328");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF829910");
                Color cEntry2LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF829910");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF33AACA");
                Color cEntry3LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF33AACA");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF5F92E2");
                Color cEntry4LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF5F92E2");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF00BFBF");
                Color cEntry5LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF00BFBF");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF7126BA");
                Color cEntry6LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF7126BA");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFFF5D00");
                Color cEntry7LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFFF5D00");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFE98500");
                Color cEntry8LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFE98500");
                // Locals 9 to 17 exist only in this branch. Each still pairs one string for both
                // the background and the legend color.
                Color cEntry9Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFA11D00");
                Color cEntry9LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFA11D00");
                Color cEntry10Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF785034");
                Color cEntry10LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF785034");
                Color cEntry11Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF807959");
                Color cEntry11LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF807959");
                Color cEntry12Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF597C80");
                Color cEntry12LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF597C80");
                Color cEntry13Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF77804D");
                Color cEntry13LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF77804D");
                Color cEntry14Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF4D4D99");
                Color cEntry14LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF4D4D99");
                Color cEntry15Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF3A7070");
                Color cEntry15LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF3A7070");
                Color cEntry16Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFCACACA");
                Color cEntry16LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FFCACACA");
                Color cEntry17Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF434343");
                Color cEntry17LegendBackground = (Color)PaletteEntry.Converter.ConvertFromString("#FF434343");

                // All seventeen entries are added in numbered order, so the entry built from
                // locals 17 is the last in GlobalEntries.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8LegendBackground));
                // Adds entry 9, the first entry beyond the eight most palettes stop at.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry9Background, cEntry9LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry10Background, cEntry10LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry11Background, cEntry11LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry12Background, cEntry12LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry13Background, cEntry13LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry14Background, cEntry14LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry15Background, cEntry15LegendBackground));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry16Background, cEntry16LegendBackground));
                // Adds entry 17, bringing GlobalEntries to seventeen entries.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry17Background, cEntry17LegendBackground));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the seventeen-entry Windows8 palette.
                return palette;
            }
            else if (name == SunPaletteName)
            {
                // Sun branch, seventeenth comparison, eight entries. Unlike the branches above,
                // each entry gets two different parsed colors, a Background and a DarkColor.
                ChartPalette palette = new ChartPalette();

                // Each entry is parsed from two separate strings: a Background string and a
                // DarkColor string on the next line.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF68D5E6");
                // The DarkColor local is parsed from its own string, which differs from the
                // Background string above it.
                Color cEntry1DarkColor = (Color)PaletteEntry.Converter.ConvertFromString("#FF00C1C1");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFEC9E90");
                Color cEntry2DarkColor = (Color)PaletteEntry.Converter.ConvertFromString("#FFE05A5A");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFFFBF4D");
                Color cEntry3DarkColor = (Color)PaletteEntry.Converter.ConvertFromString("#FFFFA008");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF695E62");
                Color cEntry4DarkColor = (Color)PaletteEntry.Converter.ConvertFromString("#FF303030");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF8B8FF9");
                Color cEntry5DarkColor = (Color)PaletteEntry.Converter.ConvertFromString("#FF4850B7");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFCC5EB7");
                Color cEntry6DarkColor = (Color)PaletteEntry.Converter.ConvertFromString("#FFB729A3");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFEB5933");
                Color cEntry7DarkColor = (Color)PaletteEntry.Converter.ConvertFromString("#FFC7240F");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFA63537");
                Color cEntry8DarkColor = (Color)PaletteEntry.Converter.ConvertFromString("#FF930C13");

                // The four-argument constructor gets the Background color in its first two slots
                // and the DarkColor in its last two, so each entry carries two distinct colors,
                // each used twice.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1Background, cEntry1DarkColor, cEntry1DarkColor));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2Background, cEntry2DarkColor, cEntry2DarkColor));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3Background, cEntry3DarkColor, cEntry3DarkColor));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4Background, cEntry4DarkColor, cEntry4DarkColor));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5Background, cEntry5DarkColor, cEntry5DarkColor));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6Background, cEntry6DarkColor, cEntry6DarkColor));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7Background, cEntry7DarkColor, cEntry7DarkColor));
                // Adds entry 8, completing eight four-color entries.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8Background, cEntry8DarkColor, cEntry8DarkColor));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Sun palette.
                return palette;
            }
            else if (name == FluentPaletteName)
            {
                // Fluent branch, eighteenth comparison, eight entries. Only one color local is
                // parsed per entry.
                ChartPalette palette = new ChartPalette();

                // Eight strings are parsed instead of sixteen, one Background local per entry.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF0099BC");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFE74856");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFFFB900");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF0078D7");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF8764B8");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF00CC6A");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF00B7C3");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFCA5010");

                // The same local fills both constructor arguments, so background and legend colors
                // are equal, as in the paired branches, from half as many parses.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1Background));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2Background));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3Background));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4Background));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5Background));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6Background));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7Background));
                // Adds entry 8, completing the Fluent palette.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8Background));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Fluent palette.
                return palette;
            }
            else if (name == MaterialPaletteName)
            {
                // Material branch, nineteenth and last comparison, eight entries built like
                // Fluent's.
                ChartPalette palette = new ChartPalette();

                // One parsed color per entry.
                Color cEntry1Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF3F51B5");
                Color cEntry2Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFE91E63");
                Color cEntry3Background = (Color)PaletteEntry.Converter.ConvertFromString("#FFFFC107");
                Color cEntry4Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF009688");
                Color cEntry5Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF9C27B0");
                Color cEntry6Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF2196F3");
                Color cEntry7Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF8BC34A");
                Color cEntry8Background = (Color)PaletteEntry.Converter.ConvertFromString("#FF795548");

                // Each local is passed twice, filling both constructor arguments with the same
                // color.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry1Background, cEntry1Background));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry2Background, cEntry2Background));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry3Background, cEntry3Background));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry4Background, cEntry4Background));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry5Background, cEntry5Background));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry6Background, cEntry6Background));
                palette.GlobalEntries.Add(new PaletteEntry(cEntry7Background, cEntry7Background));
                // Adds entry 8, completing the Material palette.
                palette.GlobalEntries.Add(new PaletteEntry(cEntry8Background, cEntry8Background));
                palette.IsPredefined = true;
                palette.Name = name;
                // Returns the Material palette.
                return palette;
            }

            // Reached only when no branch matched, for example for "Metro " with a trailing space,
            // a differently cased name, an empty string or null. This path does not set
            // IsPredefined or Name on the value it returns.
            return ChartPalette.Empty;
        }

        /// <summary>
        /// Public parameterless constructor. The class keeps all its data in static fields, so an
        /// instance carries no state of its own.
        /// </summary>
        public KnownPalette()
        {
        }

        /// <summary>
        /// Shared monitor for every getter's first build. Static field initializers all run when
        /// the type is initialized, before any static property body runs, so this object exists
        /// before any getter tries to lock it, even though it is declared last.
        /// </summary>
        private static object lockInstance = new object();
    }
}
