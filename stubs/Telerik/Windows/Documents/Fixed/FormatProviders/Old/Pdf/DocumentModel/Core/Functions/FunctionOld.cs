// Part of the stand-in for the UI library's old PDF reader: a function read from its dictionary; only the exponential (type 2) kind is read.
using System;
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core.Functions
{
    internal class FunctionOld
    {
        private readonly double[] domain;
        private readonly double[] c0;
        private readonly double[] c1;
        private readonly double n;

        public FunctionOld(PdfDictionaryOld dictionary)
        {
            if (Convert.ToInt32(Get(dictionary, "FunctionType", 2)) != 2)
            {
                throw new NotSupportedException("Only exponential (type 2) functions are read.");
            }

            this.domain = ToDoubles(Get(dictionary, "Domain", null)) ?? new[] { 0.0, 1.0 };
            this.c0 = ToDoubles(Get(dictionary, "C0", null)) ?? new[] { 0.0 };
            this.c1 = ToDoubles(Get(dictionary, "C1", null)) ?? new[] { 1.0 };
            this.n = Convert.ToDouble(Get(dictionary, "N", 1.0));
        }

        // y = C0 + x^N * (C1 - C0), with x clipped to the domain.
        public double[] Execute(double[] input)
        {
            double x = Math.Min(Math.Max(input[0], this.domain[0]), this.domain[1]);
            double xn = Math.Pow(x, this.n);
            return this.c0.Select((c, i) => c + xn * (this.c1[i] - c)).ToArray();
        }

        private static object Get(PdfDictionaryOld dictionary, string key, object defaultValue)
        {
            object value;
            return dictionary.TryGetElement(key, out value) ? value : defaultValue;
        }

        private static double[] ToDoubles(object value)
        {
            var array = value as PdfArrayOld;
            return array == null ? null : array.Select(Convert.ToDouble).ToArray();
        }
    }
}
