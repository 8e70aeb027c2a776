/*
 * Checks pieces of the old PDF reader by building its dictionaries, arrays and streams by hand in
 * a PdfContentManager and reading the results back. Covers how the array and mask converters turn
 * a value into a reader object and resolve indirect references through the manager. Checks how an
 * axial shading loads from its dictionary and becomes a LinearGradientBrush with its stops. Checks
 * how XImage applies a color-key mask, a soft mask or a stencil color to raw samples. Each test
 * makes its own manager, so indirect objects registered by the helpers do not leak between tests.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.ColorSpaces;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Compression;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Documents.Fixed.Model.Internal;
using Telerik.Windows.Documents.Fixed.Model.Internal.Classes;
using Color = Telerik.Windows.Documents.Core.Imaging.Color;
using Xunit;
using Matrix = Telerik.Windows.Documents.Core.Data.Matrix;

namespace Tests
{
    /// <summary>The old PDF reader's pieces: converters, masks and the axial shading read from its dictionary.</summary>
    public class PdfOldReaderTests
    {
        /// <summary>
        /// Wraps the items in an old-reader array bound to the manager, so values passed by the
        /// tests are stored as they are given.
        /// </summary>
        private static PdfArrayOld Array(PdfContentManager manager, params object[] items)
        {
            return new PdfArrayOld(manager, items);
        }

        [Fact]
        public void ArrayConverterWrapsALoneValue()
        {
            var manager = new PdfContentManager();
            // A plain value given where an array is expected comes back as a one-element array: 5
            // becomes [5].
            var result = (PdfArrayOld)new PdfArrayConverterOld().Convert(typeof(PdfArrayOld), manager, 5);
            Assert.Equal(new object[] { 5 }, result.ToArray());
        }

        [Fact]
        public void ReferenceIsConvertedOnceAndStamped()
        {
            var manager = new PdfContentManager();
            var reference = new IndirectReferenceOld(7, 0);
            manager.AddIndirectObject(new IndirectObjectOld(reference, Array(manager, 1, 2)));
            var converter = new PdfArrayConverterOld();

            // A separate reference object with the same numbers (7, 0) is passed first, so the
            // lookup in the manager cannot depend on the instance that was registered.
            var first = (PdfArrayOld)converter.Convert(typeof(PdfArrayOld), manager, new IndirectReferenceOld(7, 0));
            var second = converter.Convert(typeof(PdfArrayOld), manager, reference);

            Assert.Equal(new object[] { 1, 2 }, first.ToArray());
            // The second conversion must hand back the very instance from the first, not a fresh
            // array built from the same indirect object.
            Assert.Same(first, second);
            Assert.Equal(reference, first.Reference);
        }

        [Fact]
        public void MaskConverterMakesColorKeyFromArrayAndImageMaskFromStream()
        {
            var manager = new PdfContentManager();
            var bytes = new byte[] { 0xF0, 0x0F };
            var packed = new MemoryStream();
            // The two bytes are written ahead of the compressed data because DeflateStream writes
            // raw deflate output with no header of its own.
            packed.Write(new byte[] { 0x78, 0x9C }, 0, 2);
            // leaveOpen is true so that disposing the deflate stream flushes it without closing
            // packed, which is still read by ToArray below.
            using (var deflate = new DeflateStream(packed, CompressionMode.Compress, true))
            {
                deflate.Write(bytes, 0, bytes.Length);
            }

            var dictionary = new PdfDictionaryOld(manager);
            dictionary.Add("Filter", "FlateDecode");
            var converter = new MaskConverter();

            // An array given to the mask converter (here the range 0 to 10) gives a ColorKeyMask.
            Assert.IsType<ColorKeyMask>(converter.Convert(typeof(object), manager, Array(manager, 0, 10)));
            // A stream gives an ImageMask whose Data must equal the original two bytes, which
            // holds only if the Filter entry made the converter inflate the stream.
            Assert.Equal(bytes, ((ImageMask)converter.Convert(typeof(object), manager, new PdfDataStream(dictionary, packed.ToArray()))).Data);
        }

        /// <summary>
        /// Builds a type 2 shading along the x axis from (0, 0) to (x1, 0), extended at the start
        /// only, with colors running from red to blue.
        /// </summary>
        private static AxialShadingOld Shading(PdfContentManager manager, double x1)
        {
            var function = new PdfDictionaryOld(manager);
            function.Add("FunctionType", 2);
            function.Add("C0", Array(manager, 1.0, 0.0, 0.0));
            function.Add("C1", Array(manager, 0.0, 0.0, 1.0));
            function.Add("N", 1);
            // The function is registered as indirect object 3 and the shading refers to it by
            // reference, so loading must resolve it through the manager.
            manager.AddIndirectObject(new IndirectObjectOld(new IndirectReferenceOld(3, 0), function));

            var dictionary = new PdfDictionaryOld(manager);
            dictionary.Add("ShadingType", 2);
            dictionary.Add("ColorSpace", "DeviceRGB");
            dictionary.Add("Coords", Array(manager, 0, 0, x1, 0));
            dictionary.Add("Extend", Array(manager, true, false));
            dictionary.Add("Function", new IndirectReferenceOld(3, 0));
            var shading = new AxialShadingOld(manager);
            shading.Load(dictionary);
            return shading;
        }

        [Fact]
        public void AxialShadingBrushIsReadFromItsDictionary()
        {
            // The identity matrix keeps the coordinates unchanged, so the brush points must equal
            // the Coords entries.
            var brush = (LinearGradientBrush)Shading(new PdfContentManager(), 100).CreateBrush(Matrix.Identity, null);

            Assert.Equal(new Point(0, 0), brush.StartPoint);
            Assert.Equal(new Point(100, 0), brush.EndPoint);
            Assert.True(brush.ExtendStart);
            Assert.False(brush.ExtendEnd);
            // C0 [1 0 0] and C1 [0 0 1] are in the 0 to 1 range and come out as 0 to 255 bytes:
            // red at the start, blue at the end.
            Assert.Equal(new byte[] { 255, 0, 0 }, new[] { brush.StartColor.R, brush.StartColor.G, brush.StartColor.B });
            Assert.Equal(new byte[] { 0, 0, 255 }, new[] { brush.EndColor.R, brush.EndColor.G, brush.EndColor.B });
            Assert.Null(brush.Background);
            Assert.Null(brush.BoundingBox);
        }

        [Fact]
        public void AxialShadingStopsFillTheInteriorThreePerUnit()
        {
            var stops = Shading(new PdfContentManager(), 100).CreateBrush(Matrix.Identity, null).GradientStops;

            // Coords span 100 units, so about three stops per unit gives close to 300; the range
            // allows 298 to 300 for how the ends are counted.
            Assert.InRange(stops.Length, 298, 300);
            // No stop sits at offset 0 or 1: all of them lie strictly inside the gradient.
            Assert.True(stops.All(s => s.Offset > 0 && s.Offset < 1));
            // With N = 1 the function blends linearly, so the stop nearest offset 0.5 has blue
            // near half of 255, about 127.5.
            Assert.InRange(stops.OrderBy(s => System.Math.Abs(s.Offset - 0.5)).First().Color.B, 126, 129);
        }

        [Fact]
        public void AxialShadingWithCoincidentPointsHasNoStops()
        {
            // With x1 = 0 both points coincide, the axis has no length, and no stops are made.
            Assert.Empty(Shading(new PdfContentManager(), 0).CreateBrush(Matrix.Identity, null).GradientStops);
        }
    
        /// <summary>
        /// The entries are read as key/value pairs, so an even count is needed; an odd count would
        /// read past the end of the array.
        /// </summary>
        private static XImage Image(PdfContentManager manager, int width, int height, string colorSpace, params object[] entries)
        {
            var dictionary = new PdfDictionaryOld(manager);
            dictionary.Add("Width", width);
            dictionary.Add("Height", height);
            dictionary.Add("BitsPerComponent", 8);
            dictionary.Add("ColorSpace", colorSpace);
            for (int i = 0; i < entries.Length; i += 2)
            {
                dictionary.Add((string)entries[i], entries[i + 1]);
            }

            var image = new XImage(manager);
            // The stream holds no samples; each test passes its own sample bytes to
            // CreateImageSource instead.
            image.Load(new PdfDataStream(dictionary, new byte[0]));
            return image;
        }

        private static string Pixels(DecodedImageSource source)
        {
            // Formats each decoded pixel as "alpha:red,green,blue" and joins them with spaces, so
            // a whole image compares as one string.
            return string.Join(" ", Enumerable.Range(0, source.Data.PixelCount).Select(i => source.Data.GetColorFromIndex(i)).Select(c => c.A + ":" + c.R + "," + c.G + "," + c.B));
        }

        [Fact]
        public void ImageColorKeyMaskHidesSamplesInItsRanges()
        {
            var manager = new PdfContentManager();
            // The mask gives one range per RGB component: red 0 to 10, green 0 to 10, blue 250 to
            // 255.
            var image = Image(manager, 2, 1, "DeviceRGB", "Mask", Array(manager, 0, 10, 0, 10, 250, 255));

            var source = image.CreateImageSource(new byte[] { 255, 0, 0, 5, 5, 255 });

            // Pixel (255, 0, 0) has red outside 0 to 10 and stays opaque; pixel (5, 5, 255) is
            // inside all three ranges, so its alpha is 0 and it reads as white.
            Assert.Equal("255:255,0,0 0:255,255,255", Pixels(source));
        }

        [Fact]
        public void ImageSoftMaskOfAnotherSizeGivesAlphaScaledToTheLarger()
        {
            var manager = new PdfContentManager();
            var maskDictionary = new PdfDictionaryOld(manager);
            maskDictionary.Add("Width", 2);
            maskDictionary.Add("Height", 1);
            maskDictionary.Add("BitsPerComponent", 8);
            maskDictionary.Add("ColorSpace", "DeviceGray");
            // The 2 by 1 gray soft mask is registered as indirect object 9 and reached through the
            // SMask reference, with alpha 0 for the first sample and 255 for the second.
            manager.AddIndirectObject(new IndirectObjectOld(new IndirectReferenceOld(9, 0), new PdfDataStream(maskDictionary, new byte[] { 0, 255 })));
            var image = Image(manager, 1, 1, "DeviceRGB", "SMask", new IndirectReferenceOld(9, 0));

            var source = image.CreateImageSource(new byte[] { 255, 0, 0 });

            // The image is only 1 by 1, but the result takes the larger size of the mask.
            Assert.Equal(new[] { 2, 1 }, new[] { source.Width, source.Height });
            // The single red pixel is repeated across both columns, each carrying the alpha of its
            // mask sample.
            Assert.Equal("0:255,0,0 255:255,0,0", Pixels(source));
        }

        [Fact]
        public void StencilImagePaintsItsColorWhereTheDecodedSampleIsUnmasked()
        {
            var manager = new PdfContentManager();
            // Decode [1 0] inverts the stencil samples, so a set bit is painted and a clear bit is
            // left transparent.
            var image = Image(manager, 4, 1, "DeviceGray", "ImageMask", true, "Decode", Array(manager, 1, 0));
            // The first argument is alpha, so this is opaque blue, as the expected output
            // 255:0,0,255 shows.
            var blue = new Color(255, 0, 0, 255);

            var source = image.CreateImageSourceWithStencilColor(new byte[] { 0xA0 }, blue);

            // The byte 0xA0 has bits 1, 0, 1, 0 for the four pixels, giving blue, clear, blue,
            // clear.
            Assert.Equal("255:0,0,255 0:255,255,255 255:0,0,255 0:255,255,255", Pixels(source));
        }
    }
}
