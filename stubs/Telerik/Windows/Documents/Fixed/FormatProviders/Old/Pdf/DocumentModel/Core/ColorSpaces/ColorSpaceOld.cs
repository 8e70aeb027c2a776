// Part of the stand-in for the UI library's old PDF reader: a device colour space (gray, RGB or CMYK) that turns components from 0 to 1 into a colour.
using System;
using System.Linq;
using Telerik.Windows.Documents.Core.Imaging;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Compression;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data.Filters;
using Telerik.Windows.Documents.Fixed.Model.Internal.Classes;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.ColorSpaces
{
    internal class ColorSpaceOld
    {
        public ColorSpaceOld(string name)
        {
            // Names other than the three device spaces throw in this stub, while the library's
            // reader also turns other PDF colour spaces, such as indexed and ICC-based ones, into
            // colours.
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

        // The image's samples through its Decode ranges; with applyMask a colour key or explicit mask makes pixels transparent.
        public PixelContainer GetPixels(XImage image, byte[] data, bool applyMask)
        {
            int count = this.Name == "DeviceGray" ? 1 : this.Name == "DeviceRGB" ? 3 : 4;
            int width = image.Width.Value;
            double max = (1 << image.BitsPerComponent.Value) - 1;
            var reader = new ImageBitReader(data, image.BitsPerComponent.Value, width * count);
            var keys = applyMask ? image.Mask as ColorKeyMask : null;
            var mask = applyMask ? image.Mask as ImageMask : null;
            var maskReader = mask == null ? null : new ImageBitReader(mask.Data, 1, width);
            var pixels = new PixelContainer();
            for (int i = 0; i < width * image.Height.Value; i++)
            {
                int[] samples = Enumerable.Range(0, count).Select(c => reader.Read()).ToArray();
                var components = samples.Select((sample, c) =>
                {
                    double low = 0, high = 1;
                    if (image.Decode != null)
                    {
                        image.Decode.TryGetReal(2 * c, out low);
                        image.Decode.TryGetReal(2 * c + 1, out high);
                    }

                    return (object)(low + sample * (high - low) / max);
                }).ToArray();
                bool keyed = keys != null && samples.Select((sample, c) => sample >= System.Convert.ToInt32(keys.Ranges[2 * c]) && sample <= System.Convert.ToInt32(keys.Ranges[2 * c + 1])).All(inRange => inRange);
                bool masked = maskReader != null && maskReader.Read() == 1;
                pixels.Add(keyed || masked ? Color.Transparent : this.GetColor(components));
            }

            return pixels;
        }

        private static byte ToByte(double value)
        {
            return (byte)Math.Round(value * 255);
        }
    }
}
