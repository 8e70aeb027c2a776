// Part of the stand-in for the UI library's old PDF reader: an indirect object as read, before conversion.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data
{
    internal class IndirectObjectOld
    {
        public IndirectObjectOld(IndirectReferenceOld reference, object value)
        {
            this.Reference = reference;
            this.Value = value;
        }

        public IndirectReferenceOld Reference { get; private set; }

        public object Value { get; private set; }
    }
}
