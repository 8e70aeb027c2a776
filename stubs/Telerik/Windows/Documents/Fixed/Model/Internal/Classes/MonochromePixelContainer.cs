// Part of the stand-in for the UI library's PDF document model: pixels of two colours.
using System.Collections.Generic;
using Telerik.Windows.Documents.Core.Imaging;

namespace Telerik.Windows.Documents.Fixed.Model.Internal.Classes
{
    internal class MonochromePixelContainer : PixelContainer
    {
        public MonochromePixelContainer(Color first, Color second)
        {
            this.Palette = new List<Color> { first, second };
        }

        public List<Color> Palette { get; private set; }

        public override ImageDecodedDataType DataType
        {
            get { return ImageDecodedDataType.Monochrome1; }
        }
    }
}
