// Part of the stand-in for the UI library's PDF document model: decoded pixels.
using System.Collections.Generic;
using Telerik.Windows.Documents.Core.Imaging;

namespace Telerik.Windows.Documents.Fixed.Model.Internal.Classes
{
    internal class PixelContainer
    {
        private readonly List<Color> colors = new List<Color>();

        public virtual ImageDecodedDataType DataType
        {
            get { return ImageDecodedDataType.Colors; }
        }

        // The pixels as blue, green, red and alpha bytes.
        public byte[] Array
        {
            get
            {
                var bytes = new byte[this.PixelCount * 4];
                for (int i = 0; i < this.PixelCount; i++)
                {
                    Color color = this.GetColorFromIndex(i);
                    bytes[i * 4] = color.B;
                    bytes[i * 4 + 1] = color.G;
                    bytes[i * 4 + 2] = color.R;
                    bytes[i * 4 + 3] = color.A;
                }

                return bytes;
            }
        }

        public int PixelCount
        {
            get { return this.colors.Count; }
        }

        public void Add(Color color)
        {
            this.colors.Add(color);
        }

        public virtual Color GetColorFromIndex(int index)
        {
            return this.colors[index];
        }

        public void SetColorToIndex(Color color, int index)
        {
            this.colors[index] = color;
        }
    }
}
