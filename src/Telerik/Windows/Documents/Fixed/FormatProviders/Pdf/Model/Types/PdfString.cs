/*
 * Abstract base for PDF strings whose value is raw bytes; each one reports the String element
 * type, and subclasses state their StringObjectType, such as Hex.
 */
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Model.Types
{
    internal abstract class PdfString : PdfSimpleType<byte[]>
    {
        public PdfString()
            : base()
        {
        }

        public PdfString(byte[] initialData)
            : base(initialData)
        {
        }

        public override PdfElementType Type
        {
            get { return PdfElementType.String; }
        }

        public abstract StringObjectType StringObjectType { get; }
    }
}
