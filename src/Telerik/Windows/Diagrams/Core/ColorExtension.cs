/*
 * Packs colors as 32-bit ARGB integers and converts them on demand into System.Drawing colors and
 * brushes. ColorExtension wraps one int: a uint literal becomes a ColorExtension through an
 * implicit conversion, the int conversion exposes the raw bits, and the Color conversion splits
 * those bits into alpha, red, green and blue bytes. The Brush conversion and ToBrush both build on
 * the Color conversion. KnownColors is a table of named ColorExtension values, all filled once by
 * its static constructor, so callers can write a palette entry wherever a Color or Brush is
 * expected.
 */
using Brush = System.Drawing.Brush;
using Color = System.Drawing.Color;
using SolidBrush = System.Drawing.SolidBrush;

namespace Telerik.Windows.Diagrams.Core {
    /// <summary>
    /// A value type holding only the packed int, so two instances with the same bits give the same
    /// result under every conversion. The default value has bits 0 and therefore converts to
    /// Color.FromArgb(0, 0, 0, 0), fully transparent black.
    /// </summary>
    public struct ColorExtension {
        /// <summary>
        /// Layout as read by the Color conversion: bits 24 to 31 alpha, 16 to 23 red, 8 to 15
        /// green, 0 to 7 blue.
        /// </summary>
        private readonly int value;

        /// <summary>
        /// Private, so outside this struct a non-default instance can only come from the uint
        /// conversion below.
        /// </summary>
        private ColorExtension(int color) {
            this.value = color;
        }

        /// <summary>
        /// Implicit, which lets a hex literal be assigned straight to a ColorExtension field, as
        /// KnownColors does. In the default unchecked context the cast keeps the bit pattern, so
        /// any value at or above 0x80000000, including every literal with a 0xFF alpha byte, is
        /// stored as a negative int; in a checked context the same cast throws OverflowException.
        /// </summary>
        public static implicit operator ColorExtension(uint color) {
            return new ColorExtension((int)color);
        }

        public static implicit operator Color(ColorExtension color) {
            // The int conversion at the end of the struct supplies the packed bits.
            int temp = color; // Cast to int and store temporarily

            // Each shift moves one channel into the low byte and the byte cast, unchecked by
            // default, drops everything above it, so sign extension from a negative int does no
            // harm. Red, 0xFFFF0000, is stored as -65536: shifting by 24 gives -1, alpha 255; by
            // 16 gives -1, red 255; by 8 gives -256, green 0; the value itself truncates to blue
            // 0.
            return Color.FromArgb((byte)(temp >> 24), (byte)(temp >> 16), (byte)(temp >> 8), (byte)temp);
        }

        /// <summary>
        /// Lets a ColorExtension be passed wherever a Brush is expected. Every conversion allocates
        /// a new SolidBrush, which is IDisposable and owned by the code that receives it, so each
        /// implicit conversion, for example one inside a paint loop, creates another GDI+ brush.
        /// </summary>
        public static implicit operator Brush(ColorExtension color) {
            // Goes through the implicit conversion to Color above.
            return new SolidBrush((Color)color);
        }

        /// <summary>
        /// Gives the same result as the implicit Brush conversion as a named static call, with the
        /// same ownership of the returned brush.
        /// </summary>
        public static Brush ToBrush(ColorExtension color) {
            return new SolidBrush((Color)color);
        }

        /// <summary>
        /// Returns the stored bits unchanged, so a negative result is normal for opaque colors; the
        /// Color conversion above relies on this operator.
        /// </summary>
        public static implicit operator int(ColorExtension color) {
            return color.value;
        }
    }

    /// <summary>
    /// Named palette of ColorExtension values; because ColorExtension converts implicitly, an entry
    /// such as KnownColors.Red can be passed directly where a Color or Brush is expected.
    /// </summary>
    public static class KnownColors {
        /// <summary>
        /// The fields have no initializers; each one gets its value in the static constructor, and
        /// readonly forbids any later reassignment. A field declared here but left out of the
        /// constructor keeps default(ColorExtension), which converts to transparent black.
        /// </summary>
        public static readonly ColorExtension AliceBlue;
        public static readonly ColorExtension AntiqueWhite;
        public static readonly ColorExtension Aqua;
        public static readonly ColorExtension Aquamarine;
        public static readonly ColorExtension Azure;
        public static readonly ColorExtension Beige;
        public static readonly ColorExtension Bisque;
        public static readonly ColorExtension Black;
        public static readonly ColorExtension BlanchedAlmond;
        public static readonly ColorExtension Blue;
        public static readonly ColorExtension BlueViolet;
        public static readonly ColorExtension Brown;
        public static readonly ColorExtension BurlyWood;
        public static readonly ColorExtension CadetBlue;
        public static readonly ColorExtension Chartreuse;
        public static readonly ColorExtension Chocolate;
        public static readonly ColorExtension Coral;
        public static readonly ColorExtension CornflowerBlue;
        public static readonly ColorExtension CornSilk;
        public static readonly ColorExtension Crimson;
        public static readonly ColorExtension Cyan;
        public static readonly ColorExtension DarkBlue;
        public static readonly ColorExtension DarkCyan;
        public static readonly ColorExtension DarkGoldenrod;
        public static readonly ColorExtension DarkGray;
        public static readonly ColorExtension DarkGreen;
        public static readonly ColorExtension DarkKhaki;
        public static readonly ColorExtension DarkMagenta;
        public static readonly ColorExtension DarkOliveGreen;
        public static readonly ColorExtension DarkOrange;
        public static readonly ColorExtension DarkOrchid;
        public static readonly ColorExtension DarkRed;
        public static readonly ColorExtension DarkSalmon;
        public static readonly ColorExtension DarkSeaGreen;
        public static readonly ColorExtension DarkSlateBlue;
        public static readonly ColorExtension DarkSlateGray;
        public static readonly ColorExtension DarkTurquoise;
        public static readonly ColorExtension DarkViolet;
        public static readonly ColorExtension DeepPink;
        public static readonly ColorExtension DeepSkyBlue;
        public static readonly ColorExtension DimGray;
        public static readonly ColorExtension DodgerBlue;
        public static readonly ColorExtension Firebrick;
        public static readonly ColorExtension FloralWhite;
        public static readonly ColorExtension ForestGreen;
        public static readonly ColorExtension Fuchsia;
        public static readonly ColorExtension Gainsboro;
        public static readonly ColorExtension GhostWhite;
        public static readonly ColorExtension Gold;
        public static readonly ColorExtension Goldenrod;
        public static readonly ColorExtension Gray;
        public static readonly ColorExtension Green;
        public static readonly ColorExtension GreenYellow;
        public static readonly ColorExtension Honeydew;
        public static readonly ColorExtension HotPink;
        public static readonly ColorExtension IndianRed;
        public static readonly ColorExtension Indigo;
        public static readonly ColorExtension Ivory;
        public static readonly ColorExtension Khaki;
        public static readonly ColorExtension Lavender;
        public static readonly ColorExtension LavenderBlush;
        public static readonly ColorExtension LawnGreen;
        public static readonly ColorExtension LemonChiffon;
        public static readonly ColorExtension LightBlue;
        public static readonly ColorExtension LightCoral;
        public static readonly ColorExtension LightCyan;
        public static readonly ColorExtension LightGoldenrodYellow;
        public static readonly ColorExtension LightGray;
        public static readonly ColorExtension LightLightGray;
        public static readonly ColorExtension LightGreen;
        public static readonly ColorExtension LightPink;
        public static readonly ColorExtension LightSalmon;
        public static readonly ColorExtension LightSeaGreen;
        public static readonly ColorExtension LightSkyBlue;
        public static readonly ColorExtension LightSlateGray;
        public static readonly ColorExtension LightSteelBlue;
        public static readonly ColorExtension LightYellow;
        public static readonly ColorExtension Lime;
        public static readonly ColorExtension LimeGreen;
        public static readonly ColorExtension Linen;
        public static readonly ColorExtension Magenta;
        public static readonly ColorExtension Maroon;
        public static readonly ColorExtension MediumAquamarine;
        public static readonly ColorExtension MediumBlue;
        public static readonly ColorExtension MediumOrchid;
        public static readonly ColorExtension MediumPurple;
        public static readonly ColorExtension MediumSeaGreen;
        public static readonly ColorExtension MediumSlateBlue;
        public static readonly ColorExtension MediumSpringGreen;
        public static readonly ColorExtension MediumTurquoise;
        public static readonly ColorExtension MediumVioletRed;
        public static readonly ColorExtension MidnightBlue;
        public static readonly ColorExtension MintCream;
        public static readonly ColorExtension MistyRose;
        public static readonly ColorExtension Moccasin;
        public static readonly ColorExtension NavajoWhite;
        public static readonly ColorExtension Navy;
        public static readonly ColorExtension OldLace;
        public static readonly ColorExtension Olive;
        public static readonly ColorExtension OliveDrab;
        public static readonly ColorExtension Orange;
        public static readonly ColorExtension OrangeRed;
        public static readonly ColorExtension Orchid;
        public static readonly ColorExtension PaleGoldenrod;
        public static readonly ColorExtension PaleGreen;
        public static readonly ColorExtension PaleTurquoise;
        public static readonly ColorExtension PaleVioletRed;
        public static readonly ColorExtension PapayaWhip;
        public static readonly ColorExtension PeachPuff;
        public static readonly ColorExtension Peru;
        public static readonly ColorExtension Pink;
        public static readonly ColorExtension Plum;
        public static readonly ColorExtension PowderBlue;
        public static readonly ColorExtension Purple;
        public static readonly ColorExtension Red;
        public static readonly ColorExtension RosyBrown;
        public static readonly ColorExtension RoyalBlue;
        public static readonly ColorExtension SaddleBrown;
        public static readonly ColorExtension Salmon;
        public static readonly ColorExtension SandyBrown;
        public static readonly ColorExtension SeaGreen;
        public static readonly ColorExtension SeaShell;
        public static readonly ColorExtension Sienna;
        public static readonly ColorExtension Silver;
        public static readonly ColorExtension SkyBlue;
        public static readonly ColorExtension SlateBlue;
        public static readonly ColorExtension SlateGray;
        public static readonly ColorExtension Snow;
        public static readonly ColorExtension SpringGreen;
        public static readonly ColorExtension SteelBlue;
        public static readonly ColorExtension Tan;
        public static readonly ColorExtension Teal;
        public static readonly ColorExtension Thistle;
        public static readonly ColorExtension Tomato;
        public static readonly ColorExtension Transparent;
        public static readonly ColorExtension Turquoise;
        public static readonly ColorExtension Violet;
        public static readonly ColorExtension Wheat;
        public static readonly ColorExtension White;
        public static readonly ColorExtension WhiteSmoke;
        public static readonly ColorExtension Yellow;
        public static readonly ColorExtension YellowGreen;

        /// <summary>
        /// The runtime runs this once, before the first access to any field of the class. Each uint
        /// literal goes through the implicit uint conversion, so every entry ends up stored as a
        /// packed int.
        /// </summary>
        static KnownColors() {
            AliceBlue = 0xFFF0F8FF;
            AntiqueWhite = 0xFFFAEBD7;
            Aqua = 0xFF00FFFF;
            Aquamarine = 0xFF7FFFD4;
            Azure = 0xFFF0FFFF;
            Beige = 0xFFF5F5DC;
            Bisque = 0xFFFFE4C4;
            Black = 0xFF000000;
            BlanchedAlmond = 0xFFFFEBCD;
            Blue = 0xFF0000FF;
            BlueViolet = 0xFF8A2BE2;
            Brown = 0xFFA52A2A;
            BurlyWood = 0xFFDEB887;
            CadetBlue = 0xFF5F9EA0;
            Chartreuse = 0xFF7FFF00;
            Chocolate = 0xFFD2691E;
            Coral = 0xFFFF7F50;
            CornflowerBlue = 0xFF6495ED;
            CornSilk = 0xFFFFF8DC;
            Crimson = 0xFFDC143C;
            // Same bits as Aqua, so comparing values cannot tell these two names apart.
            Cyan = 0xFF00FFFF;
            DarkBlue = 0xFF00008B;
            DarkCyan = 0xFF008B8B;
            DarkGoldenrod = 0xFFB8860B;
            DarkGray = 0xFFA9A9A9;
            DarkGreen = 0xFF006400;
            DarkKhaki = 0xFFBDB76B;
            DarkMagenta = 0xFF8B008B;
            DarkOliveGreen = 0xFF556B2F;
            DarkOrange = 0xFFFF8C00;
            DarkOrchid = 0xFF9932CC;
            DarkRed = 0xFF8B0000;
            DarkSalmon = 0xFFE9967A;
            DarkSeaGreen = 0xFF8FBC8F;
            DarkSlateBlue = 0xFF483D8B;
            DarkSlateGray = 0xFF2F4F4F;
            DarkTurquoise = 0xFF00CED1;
            DarkViolet = 0xFF9400D3;
            DeepPink = 0xFFFF1493;
            DeepSkyBlue = 0xFF00BFFF;
            DimGray = 0xFF696969;
            DodgerBlue = 0xFF1E90FF;
            Firebrick = 0xFFB22222;
            FloralWhite = 0xFFFFFAF0;
            ForestGreen = 0xFF228B22;
            Fuchsia = 0xFFFF00FF;
            Gainsboro = 0xFFDCDCDC;
            GhostWhite = 0xFFF8F8FF;
            Gold = 0xFFFFD700;
            Goldenrod = 0xFFDAA520;
            Gray = 0xFF808080;
            Green = 0xFF008000;
            GreenYellow = 0xFFADFF2F;
            Honeydew = 0xFFF0FFF0;
            HotPink = 0xFFFF69B4;
            IndianRed = 0xFFCD5C5C;
            Indigo = 0xFF4B0082;
            Ivory = 0xFFFFFFF0;
            Khaki = 0xFFF0E68C;
            Lavender = 0xFFE6E6FA;
            LavenderBlush = 0xFFFFF0F5;
            LawnGreen = 0xFF7CFC00;
            LemonChiffon = 0xFFFFFACD;
            LightBlue = 0xFFADD8E6;
            LightCoral = 0xFFF08080;
            LightCyan = 0xFFE0FFFF;
            LightGoldenrodYellow = 0xFFFAFAD2;
            LightGray = 0xFFD3D3D3;
            LightLightGray = 0xFFE2E2E2;
            LightGreen = 0xFF90EE90;
            LightPink = 0xFFFFB6C1;
            LightSalmon = 0xFFFFA07A;
            LightSeaGreen = 0xFF20B2AA;
            LightSkyBlue = 0xFF87CEFA;
            LightSlateGray = 0xFF778899;
            LightSteelBlue = 0xFFB0C4DE;
            LightYellow = 0xFFFFFFE0;
            Lime = 0xFF00FF00;
            LimeGreen = 0xFF32CD32;
            Linen = 0xFFFAF0E6;
            // Same bits as Fuchsia, so the two entries are interchangeable.
            Magenta = 0xFFFF00FF;
            Maroon = 0xFF800000;
            MediumAquamarine = 0xFF66CDAA;
            MediumBlue = 0xFF0000CD;
            MediumOrchid = 0xFFBA55D3;
            MediumPurple = 0xFF9370DB;
            MediumSeaGreen = 0xFF3CB371;
            MediumSlateBlue = 0xFF7B68EE;
            MediumSpringGreen = 0xFF00FA9A;
            MediumTurquoise = 0xFF48D1CC;
            MediumVioletRed = 0xFFC71585;
            MidnightBlue = 0xFF191970;
            MintCream = 0xFFF5FFFA;
            MistyRose = 0xFFFFE4E1;
            Moccasin = 0xFFFFE4B5;
            NavajoWhite = 0xFFFFDEAD;
            Navy = 0xFF000080;
            OldLace = 0xFFFDF5E6;
            Olive = 0xFF808000;
            OliveDrab = 0xFF6B8E23;
            Orange = 0xFFFFA500;
            OrangeRed = 0xFFFF4500;
            Orchid = 0xFFDA70D6;
            PaleGoldenrod = 0xFFEEE8AA;
            PaleGreen = 0xFF98FB98;
            PaleTurquoise = 0xFFAFEEEE;
            PaleVioletRed = 0xFFDB7093;
            PapayaWhip = 0xFFFFEFD5;
            PeachPuff = 0xFFFFDAB9;
            Peru = 0xFFCD853F;
            Pink = 0xFFFFC0CB;
            Plum = 0xFFDDA0DD;
            PowderBlue = 0xFFB0E0E6;
            Purple = 0xFF800080;
            Red = 0xFFFF0000;
            RosyBrown = 0xFFBC8F8F;
            RoyalBlue = 0xFF4169E1;
            SaddleBrown = 0xFF8B4513;
            Salmon = 0xFFFA8072;
            SandyBrown = 0xFFF4A460;
            SeaGreen = 0xFF2E8B57;
            SeaShell = 0xFFFFF5EE;
            Sienna = 0xFFA0522D;
            Silver = 0xFFC0C0C0;
            SkyBlue = 0xFF87CEEB;
            SlateBlue = 0xFF6A5ACD;
            SlateGray = 0xFF708090;
            Snow = 0xFFFFFAFA;
            SpringGreen = 0xFF00FF7F;
            SteelBlue = 0xFF4682B4;
            Tan = 0xFFD2B48C;
            Teal = 0xFF008080;
            Thistle = 0xFFD8BFD8;
            Tomato = 0xFFFF6347;
            // The only entry whose alpha byte is 0 rather than 0xFF, and so the only literal below
            // 0x80000000, stored as a positive int. It converts to a Color with alpha 0 but red,
            // green and blue at 255, the same channels as White.
            Transparent = 0x00FFFFFF;
            Turquoise = 0xFF40E0D0;
            Violet = 0xFFEE82EE;
            Wheat = 0xFFF5DEB3;
            White = 0xFFFFFFFF;
            WhiteSmoke = 0xFFF5F5F5;
            Yellow = 0xFFFFFF00;
            // Adding a color needs both a field declaration above and an assignment in this
            // constructor.
            YellowGreen = 0xFF9ACD32;
        }
    }
}
