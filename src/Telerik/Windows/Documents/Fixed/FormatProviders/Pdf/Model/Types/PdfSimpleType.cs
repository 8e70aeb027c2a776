/*
 * Base for PDF primitives that hold one value of type T, exposed both typed and as object through
 * IPdfSimpleType so that values of different subclasses can be compared.
 */
using System;
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    internal abstract class PdfSimpleType<T> : PdfPrimitive, IPdfSimpleType
    {
        public PdfSimpleType()
        {
        }

        public PdfSimpleType(T initialValue)
        {
            this.Value = initialValue;
        }

        public T Value { get; set; }

        object IPdfSimpleType.Value
        {
            get { return this.Value; }
        }

        public override string ToString()
        {
            return this.Value.ToString();
        }

        public override bool Equals(object obj)
        {
            IPdfSimpleType objCast = obj as IPdfSimpleType;
            if (objCast == null)
            {
                return false;
            }

            // Any IPdfSimpleType with an equal value matches, even one of another subclass; for
            // array values, object.Equals compares references.
            return object.Equals(this.Value, objCast.Value);
        }

        public override int GetHashCode()
        {
            const int BaseHashCodeValue = 17;

            // The result is 391 plus the value's hash, and Value must be non-null here, as in
            // ToString.
            var result = BaseHashCodeValue * 23 + this.Value.GetHashCode();

            return result;
        }
    }
}
