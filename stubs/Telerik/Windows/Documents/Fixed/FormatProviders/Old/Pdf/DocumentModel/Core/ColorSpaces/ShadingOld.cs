// Part of the stand-in for the UI library's old PDF reader: a shading: its colour space, background and bounding box, and the brush it paints with.
using Telerik.Windows.Documents.Core.Data;
using Telerik.Windows.Documents.Core.Imaging;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Documents.Fixed.Model.Internal;
using System.Linq;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.ColorSpaces
{
    internal abstract class ShadingOld : PdfObjectOld
    {
        private readonly InstantLoadProperty<ColorSpaceOld> colorSpace;
        private readonly InstantLoadProperty<PdfArrayOld> background;
        private readonly InstantLoadProperty<PdfArrayOld> boundingBox;

        protected ShadingOld(PdfContentManager contentManager)
            : base(contentManager)
        {
            this.colorSpace = this.CreateInstantLoadProperty(new PdfPropertyDescriptor("ColorSpace", true), Converters.ColorSpaceConverter);
            this.background = this.CreateInstantLoadProperty<PdfArrayOld>(new PdfPropertyDescriptor("Background"));
            this.boundingBox = this.CreateInstantLoadProperty<PdfArrayOld>(new PdfPropertyDescriptor("BBox"));
        }

        public ColorSpaceOld ColorSpace
        {
            get { return this.colorSpace.GetValue(); }
        }

        public PdfArrayOld BoundingBox
        {
            get { return this.boundingBox.GetValue(); }
        }

        public abstract GradientBrush CreateBrush(Matrix transform, object[] pars);

        // No Background entry gives no colour.
        protected Color GetBackgroundColor()
        {
            var background = this.background.GetValue();
            return background == null ? null : this.ColorSpace.GetColor(background.ToArray());
        }
    }
}
