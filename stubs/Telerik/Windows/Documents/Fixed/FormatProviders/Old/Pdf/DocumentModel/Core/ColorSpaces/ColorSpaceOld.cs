// Part of the stand-in for the UI library's old PDF reader: a device colour space (gray, RGB or CMYK) that turns components from 0 to 1 into a colour.
using System;
using System.Linq;
using Telerik.Windows.Documents.Core.Imaging;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.ColorSpaces
{
    internal class ColorSpaceOld
    {
        public ColorSpaceOld(string name)
        {
            if (name != "DeviceGray" && name != "DeviceRGB" && name != "DeviceCMYK")
            {
                throw new NotSupportedException("Only device colour spaces are read.");
            }

            this.Name = name;
        }

        public string Name { get; private set; }

        public Color GetColor(object[] pars)
        {
            double[] c = pars.Select(p => Math.Min(Math.Max(Convert.ToDouble(p), 0), 1)).ToArray();
            switch (this.Name)
            {
                case "DeviceGray":
                    return new Color(255, ToByte(c[0]), ToByte(c[0]), ToByte(c[0]));
                case "DeviceRGB":
                    return new Color(255, ToByte(c[0]), ToByte(c[1]), ToByte(c[2]));
                default:
                    return new Color(255, ToByte((1 - c[0]) * (1 - c[3])), ToByte((1 - c[1]) * (1 - c[3])), ToByte((1 - c[2]) * (1 - c[3])));
            }
        }

        private static byte ToByte(double value)
        {
            return (byte)Math.Round(value * 255);
        }
    }
}
