/*
 * Turns a PDF axial shading (ShadingType 2) into a LinearGradientBrush. Start and end points come
 * from Coords, end colors from evaluating the shading function at the two Domain bounds, and the
 * extend flags from Extend. Intermediate gradient stops are then sampled across the domain, at a
 * step derived from the transformed length of the axis.
 */
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Documents.Core.Data;
using Telerik.Windows.Documents.Core.Imaging;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.Utils;
using Telerik.Windows.Documents.Fixed.Model.Internal;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.ColorSpaces
{
    [PdfClass(
        TypeName = "Shading",
        SubtypeProperty = "ShadingType",
        SubtypeValue = "2")]
    internal class AxialShadingOld : GradientShadingOld
    {
        public AxialShadingOld(PdfContentManager contentManager)
            : base(contentManager)
        {
        }

        public override GradientBrush CreateBrush(Matrix transform, object[] pars)
        {
            double x0;
            this.Coords.TryGetReal(0, out x0);
            double y0;
            this.Coords.TryGetReal(1, out y0);
            double x1;
            this.Coords.TryGetReal(2, out x1);
            double y1;
            this.Coords.TryGetReal(3, out y1);

            double t0;
            this.Domain.TryGetReal(0, out t0);
            double t1;
            this.Domain.TryGetReal(1, out t1);

            bool extend0; this.Extend.TryGetBool(0, out extend0);
            bool extend1; this.Extend.TryGetBool(1, out extend1);

            Rect? boundingBox = null;
            if (this.BoundingBox != null)
            {
                boundingBox = this.BoundingBox.ToRect();
            }
            var result = new LinearGradientBrush(
                this.GetColor(t0),
                this.GetColor(t1),
                new Point(x0, y0),
                new Point(x1, y1),
                extend0,
                extend1,
                this.GetBackgroundColor(),
                transform,
                boundingBox
                );

            var distance = Helper.GetDistance(new Point(x0, y0), new Point(x1, y1));
            // Aims for about three stops per transformed unit of axis length; for example, a
            // transformed length of 100 gives a step of 1/300.
            var step = 1.0 / (transform.Transform(distance) * 3);
            result.GradientStops = this.GetGradientStops(t0, t1, step);

            return result;
        }

        private Telerik.Windows.Documents.Fixed.Model.Internal.GradientStop[] GetGradientStops(double t0, double t1, double step)
        {
            var result = new List<Telerik.Windows.Documents.Fixed.Model.Internal.GradientStop>();

            // A zero, negative, NaN or infinite step, such as one from a zero-length axis where
            // 1/0 is infinity, yields no stops instead of looping.
            if (!(step > 0) || double.IsInfinity(step))
            {
                return result.ToArray();
            }

            // Stops lie strictly between t0 and t1 because the end colors are already passed to
            // the brush; when t1 is not above t0 + step, none are added.
            for (var t = t0 + step; t < t1; )
            {
                result.Add(new Telerik.Windows.Documents.Fixed.Model.Internal.GradientStop(this.GetColor(t), t));

                var next = t + step;
                // Ends the loop once step is too small to change t in floating point, since t
                // would otherwise never reach t1.
                if (!(next > t))
                {
                    break;
                }

                t = next;
            }

            return result.ToArray();
        }
    }
}
