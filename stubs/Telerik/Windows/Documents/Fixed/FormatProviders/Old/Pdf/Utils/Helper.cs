// Part of the stand-in for the UI library's old PDF reader: small geometry and value helpers.
using System.Linq;
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.Utils
{
    internal static class Helper
    {
        public static double GetDistance(Point a, Point b)
        {
            return (b - a).Length;
        }

        // Function results as the parameters a colour space takes.
        public static object[] ToParams(this double[] values)
        {
            return values.Cast<object>().ToArray();
        }
    }
}
