// Part of the stand-in for the UI library's chart engine.
using System;

namespace Telerik.Charting
{
    /// <summary>Small numeric helpers of the chart layout.</summary>
    public static class RadMath
    {
        public const double Epsilon = 0.00000153;
        public const double DegToRadFactor = Math.PI / 180;
        public const double RadToDegFactor = 180 / Math.PI;

        public static bool AreClose(double value1, double value2)
        {
            if (value1 == value2)
            {
                return true;
            }
            return IsZero(value1 - value2);
        }

        public static bool IsZero(double value)
        {
            return Math.Abs(value) < Epsilon;
        }

        public static double Coerce(double value, double min, double max)
        {
            return Math.Max(min, Math.Min(max, value));
        }

        public static RadPoint GetArcPoint(double angle, RadPoint center, double radius)
        {
            double rad = angle * DegToRadFactor;
            return new RadPoint(center.X + Math.Cos(rad) * radius, center.Y + Math.Sin(rad) * radius);
        }

        public static double GetPointDistance(double x1, double x2, double y1, double y2)
        {
            double dx = x2 - x1;
            double dy = y2 - y1;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>Rounds a step to 1, 2, 2.5 or 5 times a power of ten, at least as large as the given one.</summary>
        public static double NiceStep(double rawStep)
        {
            if (rawStep <= 0 || double.IsNaN(rawStep) || double.IsInfinity(rawStep))
            {
                return 1;
            }
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(rawStep)));
            double fraction = rawStep / magnitude;
            double nice = fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 2.5 ? 2.5 : fraction <= 5 ? 5 : 10;
            return nice * magnitude;
        }
    }
}
