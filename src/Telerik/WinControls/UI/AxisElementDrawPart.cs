/*
 * Adds two static trigonometric helpers to the axis draw parts. Each helper takes a rotation angle
 * in degrees and a point (x, y) and returns the horizontal or vertical offset that the rotation
 * produces.
 */
using System;

namespace Telerik.WinControls.UI
{
    public abstract class AxisElementDrawPart : DrawPart<Axis>
    {
        public AxisElementDrawPart(Axis axis, IChartRenderer renderer)
            : base(axis, renderer)
        {   
        }

        public static double GetVerticalOffset(double rotationAngle, double x, double y, double horizontalOffset)
        {
            double alpha = rotationAngle * (Math.PI / 180);
            double h = Math.Sqrt(Math.Pow(y, 2) + Math.Pow(x, 2));
            // h is the point's distance from the origin, and c = 2·h·sin(alpha/2) is the chord
            // between the point and its rotated position. For example, h = 10 at 60° gives c = 10.
            double c = Math.Sin(alpha / 2) * h * 2;
            double om = Math.Asin(horizontalOffset / c);

            // Asin yields NaN when horizontalOffset exceeds the chord length c in magnitude, and
            // the method then returns 0.
            bool isNaN = double.IsNaN(om);
            double result = 0;
            if (!isNaN)
            {
                // The result is the other leg of the right triangle whose hypotenuse is c. Its
                // sign flips when atan(x/y) is greater than alpha/2.
                result = Math.Cos(om) * c;
                double q = alpha - Math.Atan(x / y);
                if (q < alpha / 2.0)
                {
                    result = -1 * result;
                }
            }
            return result;
        }

        public static double GetHorizontalOffset(double rotationAngle, double x, double y)
        {
            double alpha = rotationAngle * (Math.PI / 180);

            // The sine of the rotated angle, scaled by the radius h and shifted by x.
            return Math.Sin(alpha - Math.Atan(x/y)) * Math.Sqrt(Math.Pow(y, 2) + Math.Pow(x, 2)) + x;
        }
    }   
}
