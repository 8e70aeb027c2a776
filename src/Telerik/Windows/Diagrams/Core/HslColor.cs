using System;
using System.Diagnostics;

namespace Telerik.Windows.Diagrams.Core
{
    /// <summary>
    /// Describes a color by its hue, saturation and lightness.
    /// </summary>
    [DebuggerDisplay("H:{Hue} S:{Saturation} L:{Luminance}")]
    public struct HslColor
    {
        /// <summary>
        /// Gets or sets the hue component of the color.
        /// </summary>
        public double Hue { get; set; }

        /// <summary>
        /// Gets or sets the saturation component of the color.
        /// </summary>
        public double Saturation { get; set; }

        /// <summary>
        /// Gets or sets the lightness component of the color.
        /// </summary>
        public double Luminance { get; set; }

        /// <summary>
        /// Determines whether two given colors are equal.
        /// </summary>
        /// <param name="color1">The first color to compare.</param>
        /// <param name="color2">The second color to compare.</param>
        /// <returns>True if the colors are equal, otherwise false.</returns>
        public static bool operator ==(HslColor color1, HslColor color2)
        {
            // Structs passed to ReferenceEquals are boxed separately.
            if (Object.ReferenceEquals(color1, color2))
                return true;

            if ((object)color1 == null || (object)color2 == null)
                return false;

            // Exact comparison without tolerance; a NaN component makes two colors unequal.
            return color1.Hue == color2.Hue && color1.Saturation == color2.Saturation && color1.Luminance == color2.Luminance;
        }

        /// <summary>
        /// Determines whether two given colors are not equal.
        /// </summary>
        /// <param name="color1">The first color to compare.</param>
        /// <param name="color2">The second color to compare.</param>
        /// <returns>True if the colors are not equal, otherwise false.</returns>
        public static bool operator !=(HslColor color1, HslColor color2)
        {
            return !(color1 == color2);
        }

        /// <summary>
        /// Determines whether this instance is equal to the specified value.
        /// </summary>
        /// <param name="obj">The value to compare to this instance.</param>
        /// <returns>True if value is considered to be equal to this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // Only a boxed HslColor can compare equal.
            return obj is HslColor && this == ((HslColor)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // Components are cut to int before mixing: a hue of 120.7 contributes 120.
            return base.GetHashCode() ^ ((int)this.Hue) ^ ((int)this.Saturation) ^ ((int)this.Luminance);
        }
    }
}
