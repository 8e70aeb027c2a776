/*
 * Models a PDF image XObject. The constructor registers each dictionary entry as an instant-load
 * property, and Load fills them from a stream's dictionary. Decoded sample bytes become a
 * DecodedImageSource by one of three routes. Stencil masks (ImageMask true) are painted with a
 * caller-supplied color. An image with a readable soft mask takes its alpha from the mask's gray
 * values. Any other image is sized by its Mask when it has one. When an image and its soft mask
 * differ in size, both are sampled onto the larger width and height by truncating index mapping.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects
{
    using System;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.ColorSpaces;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data.Filters;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.Utils;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.InternalStructures;
    using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Utilities;
    using Telerik.Windows.Documents.Fixed.Model.Internal.Classes;
    using Telerik.Windows.Documents.Core.Imaging;
    using Telerik.Windows.Documents.Primitives;

    [PdfClass(TypeName = "XObject", SubtypeProperty = "Subtype", SubtypeValue = "Image")]
    internal class XImage : XObject
    {
        /// <summary>
        /// These fields are created in the constructor so that they exist before Load assigns them.
        /// The public properties below only forward to GetValue and SetValue.
        /// </summary>
        readonly InstantLoadProperty<PdfIntOld> width;
        readonly InstantLoadProperty<PdfIntOld> height;
        readonly InstantLoadProperty<ColorSpaceOld> colorSpace;
        readonly InstantLoadProperty<PdfIntOld> bitsPerComponent;
        readonly InstantLoadProperty<PdfBoolOld> imageMask;
        readonly InstantLoadProperty<XImage> softMask;
        readonly InstantLoadProperty<PdfArrayOld> decode;
        readonly InstantLoadProperty<PdfObjectOld> mask;

        public XImage(PdfContentManager contentManager)
            : base(contentManager)
        {
            // Only Width and Height are marked required. The pixel routines below read their Value
            // without a null check.
            this.width = this.CreateInstantLoadProperty(new PdfPropertyDescriptor { Name = "Width", IsRequired = true }, Converters.PdfIntConverter);
            this.height = this.CreateInstantLoadProperty(new PdfPropertyDescriptor { Name = "Height", IsRequired = true }, Converters.PdfIntConverter);
            this.colorSpace = this.CreateInstantLoadProperty(new PdfPropertyDescriptor { Name = "ColorSpace" }, Converters.ColorSpaceConverter);
            this.bitsPerComponent = this.CreateInstantLoadProperty(new PdfPropertyDescriptor { Name = "BitsPerComponent" }, Converters.PdfIntConverter);
            // The default PdfBoolOld(false) lets CreateImageSource and
            // CreateImageSourceWithStencilColor read ImageMask.Value even when the dictionary has
            // no ImageMask entry.
            this.imageMask = this.CreateInstantLoadProperty(new PdfPropertyDescriptor { Name = "ImageMask" }, new PdfBoolOld(contentManager, false), Converters.PdfBoolConverter);
            this.softMask = this.CreateInstantLoadProperty<XImage>(new PdfPropertyDescriptor { Name = "SMask" });
            this.decode = this.CreateInstantLoadProperty<PdfArrayOld>(new PdfPropertyDescriptor { Name = "Decode" });
            // Mask is stored as a PdfObjectOld through MaskConverter. Only the Mask getter turns
            // it into an IMask.
            this.mask = this.CreateInstantLoadProperty<PdfObjectOld>(new PdfPropertyDescriptor { Name = "Mask" }, Converters.MaskConverter);
        }

        #region Properties

        public PdfIntOld Width
        {
            get
            {
                return this.width.GetValue();
            }
            set
            {
                this.width.SetValue(value);
            }
        }

        public PdfIntOld Height
        {
            get
            {
                return this.height.GetValue();
            }
            set
            {
                this.height.SetValue(value);
            }
        }

        public ColorSpaceOld ColorSpace
        {
            get
            {
                return this.colorSpace.GetValue();
            }
            set
            {
                this.colorSpace.SetValue(value);
            }
        }

        public PdfIntOld BitsPerComponent
        {
            get
            {
                return this.bitsPerComponent.GetValue();
            }
            set
            {
                this.bitsPerComponent.SetValue(value);
            }
        }

        public PdfBoolOld ImageMask
        {
            get
            {
                return this.imageMask.GetValue();
            }
            set
            {
                this.imageMask.SetValue(value);
            }
        }

        public PdfArrayOld Decode
        {
            get
            {
                return this.decode.GetValue();
            }
            set
            {
                this.decode.SetValue(value);
            }
        }

        public XImage SMask
        {
            get
            {
                return this.softMask.GetValue();
            }
            set
            {
                this.softMask.SetValue(value);
            }
        }

        public IMask Mask
        {
            get
            {
                // The direct cast lets null through. A stored object that does not implement IMask
                // throws InvalidCastException here.
                return (IMask)this.mask.GetValue();
            }
        }

        internal bool HasMask
        {
            get
            {
                // This is true when either mask is present. An SMask whose data cannot be read
                // still counts here, even though CalculateRegularPixels then ignores it.
                return this.SMask != null || this.Mask != null;
            }
        }

        #endregion

        /// <summary>
        /// Only the dictionary entries are loaded here; the stream's bytes are not decoded.
        /// IsLoaded is set after the entries have been assigned.
        /// </summary>
        public override void Load(PdfDataStream stream)
        {
            this.Load(stream.Dictionary);
            this.IsLoaded = true;
        }

        public DecodedImageSource CreateImageSource(byte[] data)
        {
            // Stencil masks carry no color data, so they must go through
            // CreateImageSourceWithStencilColor instead.
            if (this.ImageMask.Value)
            {
                throw new NotSupportedException();
            }

            var decodedImageSource = CalculateRegularPixels(this, data);
            return decodedImageSource;
        }

        public DecodedImageSource CreateImageSourceWithStencilColor(byte[] data, Color stencilColor)
        {
            // This is the mirror check of CreateImageSource. Only images flagged as stencil masks
            // are accepted here.
            if (!this.ImageMask.Value)
            {
                throw new NotSupportedException();
            }

            var pixelContainer = GetStencilMaskedPixels(this, data, stencilColor);
            var imageSource = new DecodedImageSource(this.Width.Value, this.Height.Value, pixelContainer);

            return imageSource;
        }

        public DecodedImageSource CreateEmptyImageSouce()
        {
            // This gives an image source with the image's dimensions, and no pixel container is
            // passed.
            return new DecodedImageSource(this.Width.Value, this.Height.Value);
        }

        /// <summary>
        /// This maps a pixel of the scaled grid back to a flat row-major index in the source image,
        /// truncating toward zero. For example, width 4, x 3, y 2 and scale 0.5 give (int)1.5 = 1
        /// and (int)1.0 = 1, so the index is 1 * 4 + 1 = 5.
        /// </summary>
        internal static int GetScaledPixelIndex(int imageWidth, int scaledPixelX, int scaledPixelY, double scaleX, double scaleY)
        {
            int mappingInitialX = (int)(scaledPixelX * scaleX);
            int mappingInitialY = (int)(scaledPixelY * scaleY);
            int actualSampledPixelIndex = mappingInitialY * imageWidth + mappingInitialX;
            return actualSampledPixelIndex;
        }

        private static PixelContainer GetStencilMaskedPixels(XImage xImage, byte[] data, Color stencilColor)
        {
            // A sample equal to this value is painted in the stencil color; every other sample
            // becomes transparent.
            int unmaskedColor = Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.XObjects.ImageMask.GetUnmaskedColor(xImage);
            int width = xImage.Width.Value;
            int height = xImage.Height.Value;
            // The reader is built with a 1 and the image width. Each Read call below yields the
            // next sample for the next pixel.
            ImageBitReader imageBitReader = new ImageBitReader(data, 1, width);

            PixelContainer container = PixelContainerFactory.GetStencilImagePixelContainer(width, height, stencilColor, Color.Transparent);

            // Pixels are added row by row, left to right, so the container receives exactly width
            // * height entries in output order.
            for (int i = 0; i < height; i++)
            {
                for (int k = 0; k < width; k++)
                {
                    int value = imageBitReader.Read();
                    if (value == unmaskedColor)
                    {
                        container.Add(stencilColor);
                    }
                    else
                    {
                        container.Add(Color.Transparent);
                    }
                }
            }

            return container;
        }

        private static DecodedImageSource CalculateRegularPixels(XImage xImage, byte[] data)
        {
            byte[] sMaskData;
            // The soft mask wins over Mask. An SMask that has no reference, or whose data reads as
            // null, falls through to the Mask branch.
            if (xImage.TryGetSMaskData(out sMaskData))
            {
                PixelContainer pixels = xImage.ColorSpace.GetPixels(xImage, data, false);
                DecodedImageSource imageSource = xImage.CalculateAlphaMaskedPixels(xImage.SMask, pixels, sMaskData);

                return imageSource;
            }
            else
            {
                IMask mask = xImage.Mask;
                PixelContainer imagePixels = xImage.ColorSpace.GetPixels(xImage, data, true);
                // When a Mask exists, the output size comes from GetMaskedImageSize instead of the
                // image's own Width and Height.
                SizeI imageSize = mask == null ? new SizeI(xImage.Width.Value, xImage.Height.Value) : mask.GetMaskedImageSize(xImage);

                var imageSource = new DecodedImageSource(imageSize.Width, imageSize.Height, imagePixels);
                return imageSource;
            }
        }

        private bool TryGetSMaskData(out byte[] data)
        {
            XImage softMask = this.SMask;
            // Soft-mask bytes can only be fetched through an indirect reference. A soft mask
            // without one is treated as absent.
            if (softMask == null || softMask.Reference == null)
            {
                data = null;
                return false;
            }

            // A null result from ReadData means the soft mask gives no data, and the method
            // reports false.
            byte[] maskData = this.ContentManager.ReadData(softMask.Reference);
            if (maskData != null)
            {
                data = maskData;
                return true;
            }

            data = null;
            return false;
        }

        private DecodedImageSource CalculateAlphaMaskedPixels(XImage sMask, PixelContainer imagePixels, byte[] maskData)
        {
            // Both images are mapped onto the larger size on each axis. For example, an image of
            // 100x50 and a mask of 200x25 give 200x50, with image scales 0.5 and 1 and mask scales
            // 1 and 0.5.
            int largestWidth = Math.Max(this.Width.Value, sMask.Width.Value);
            int largestHeight = Math.Max(this.Height.Value, sMask.Height.Value);

            double imageScaleX = (double)this.Width.Value / largestWidth;
            double imageScaleY = (double)this.Height.Value / largestHeight;

            double sMaskScaleX = (double)sMask.Width.Value / largestWidth;
            double sMaskScaleY = (double)sMask.Height.Value / largestHeight;
            PixelContainer sMaskPixels = sMask.ColorSpace.GetPixels(sMask, maskData, false);
            // When the sizes are equal, every scale is 1 and the index mapping is the identity.
            // The image's own pixel container can then be updated in place.
            if (this.Width.Value == sMask.Width.Value && this.Height.Value == sMask.Height.Value)
            {
                return this.GetImageSourceWhenSameImageSize(largestHeight, largestWidth, imageScaleX, imageScaleY, sMaskPixels, imagePixels);
            }

            return this.GetImageSourceWhenDifferentImageSize(largestWidth, largestHeight, imageScaleX, imageScaleY, sMask, sMaskScaleX, sMaskScaleY, imagePixels, sMaskPixels);
        }

        /// <summary>
        /// Height comes before width here, and the caller passes them in that order. The alpha of
        /// each image pixel is replaced by the gray value of the matching mask pixel.
        /// </summary>
        private DecodedImageSource GetImageSourceWhenSameImageSize(int height, int width, double imageScaleX, double imageScaleY, PixelContainer sMaskPixels, PixelContainer imagePixels)
        {
            for (int j = 0; j < height; j++)
            {
                for (int k = 0; k < width; k++)
                {
                    int pixelIndex = GetScaledPixelIndex(this.Width.Value, k, j, imageScaleX, imageScaleY);
                    Color sourceMaskIntensity = sMaskPixels.GetColorFromIndex(pixelIndex);
                    Color imageColor = imagePixels.GetColorFromIndex(pixelIndex);
                    imageColor.A = sourceMaskIntensity.GetGrayComponent();
                    imagePixels.SetColorToIndex(imageColor, pixelIndex);
                }
            }

            return new DecodedImageSource(width, height, imagePixels);
        }

        private DecodedImageSource GetImageSourceWhenDifferentImageSize(int width, int height, double imageScaleX, double imageScaleY, XImage sMask, double sMaskScaleX, double sMaskScaleY, PixelContainer imagePixels, PixelContainer sMaskPixels)
        {
            // A fresh container of the larger size is needed, because neither source container may
            // have enough entries for it.
            PixelContainer maskedPixels = PixelContainerFactory.GetMaskedImagePixelContainer(width, height);
            for (int j = 0; j < height; j++)
            {
                int currentLineStart = j * width;
                for (int k = 0; k < width; k++)
                {
                    int imagePixelIndex = GetScaledPixelIndex(this.Width.Value, k, j, imageScaleX, imageScaleY);
                    // The same output pixel is looked up in each source with that source's own
                    // width and scales. In the 100x50 and 200x25 example, k = 150 and j = 40 give
                    // image index 40 * 100 + 75 = 4075 and mask index 20 * 200 + 150 = 4150.
                    int maskPixelIndex = GetScaledPixelIndex(sMask.Width.Value, k, j, sMaskScaleX, sMaskScaleY);

                    Color imageColor = imagePixels.GetColorFromIndex(imagePixelIndex);
                    Color maskColor = sMaskPixels.GetColorFromIndex(maskPixelIndex);
                    // The mask's gray value supplies the alpha, and red, green and blue come from
                    // the image sample.
                    Color color = new Color(maskColor.GetGrayComponent(), imageColor.R, imageColor.G, imageColor.B);

                    // Output pixels are written row-major in the larger grid, matching the width
                    // and height given to DecodedImageSource.
                    int index = currentLineStart + k;
                    maskedPixels.SetColorToIndex(color, index);
                }
            }

            var imageSource = new DecodedImageSource(width, height, maskedPixels);
            return imageSource;
        }
    }
}
