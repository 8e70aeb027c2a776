/*
 * Holds the entries shared by gradient shadings (Coords, Domain, Function and Extend) and maps a
 * parameter value to a color through the shading function and the color space. The Coords and
 * Function descriptors are created with a true flag. Domain and Extend carry default arrays of [0,
 * 1] and [false, false]. The arrays are instant-load properties, while Function is loaded on
 * demand through the function converter.
 */
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Documents.Core.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Functions;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.PdfConverters;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.Utils;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.ColorSpaces
{
    internal abstract class GradientShadingOld : ShadingOld
    {
        private readonly InstantLoadProperty<PdfArrayOld> coords;
        private readonly InstantLoadProperty<PdfArrayOld> domain;
        private readonly LoadOnDemandProperty<FunctionOld> function;
        private readonly InstantLoadProperty<PdfArrayOld> extend;

        public GradientShadingOld(PdfContentManager contentManager)
            : base(contentManager)
        {
            this.coords = this.CreateInstantLoadProperty<PdfArrayOld>(new PdfPropertyDescriptor("Coords", true));
            // The default domain of 0 to 1 gives subclasses two reals to read when the shading
            // supplies no Domain entry.
            this.domain = this.CreateInstantLoadProperty<PdfArrayOld>(
                new PdfPropertyDescriptor("Domain"),
                new PdfArrayOld(this.ContentManager, new object[] { 0.0, 1.0 }));
            this.function = this.CreateLoadOnDemandProperty<FunctionOld>(
                new PdfPropertyDescriptor("Function", true),
                Converters.FunctionConverter);
            // The default of two false flags leaves both ends of the gradient unextended unless
            // the shading says otherwise.
            this.extend = this.CreateInstantLoadProperty<PdfArrayOld>(
                new PdfPropertyDescriptor("Extend"),
                new PdfArrayOld(this.ContentManager, new object[] { false, false }));
        }

        public PdfArrayOld Coords
        {
            get
            {
                return this.coords.GetValue();
            }
            set
            {
                this.coords.SetValue(value);
            }
        }

        public PdfArrayOld Domain
        {
            get
            {
                return this.domain.GetValue();
            }
            set
            {
                this.domain.SetValue(value);
            }
        }

        public FunctionOld Function
        {
            get
            {
                return this.function.GetValue();
            }
            set
            {
                this.function.SetValue(value);
            }
        }

        public PdfArrayOld Extend
        {
            get
            {
                return this.extend.GetValue();
            }
            set
            {
                this.extend.SetValue(value);
            }
        }

        /// <summary>
        /// Evaluates the shading function on the single input d and passes its outputs, converted
        /// by ToParams, to the color space, so the function's output count has to suit that color
        /// space. Because Function is a load-on-demand property, the first call may trigger its
        /// loading.
        /// </summary>
        protected Telerik.Windows.Documents.Core.Imaging.Color GetColor(double d)
        {
            var functionResult = this.Function.Execute(new[] { d });
            return this.ColorSpace.GetColor(functionResult.ToParams());
        }
    }
}
