// Part of the stand-in for the UI library's old PDF reader: a reference to an indirect object by its object and generation numbers.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Data
{
    internal class IndirectReferenceOld
    {
        public IndirectReferenceOld(int objectNumber, int generationNumber)
        {
            this.ObjectNumber = objectNumber;
            this.GenerationNumber = generationNumber;
        }

        public int ObjectNumber { get; private set; }

        public int GenerationNumber { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as IndirectReferenceOld;
            return other != null && other.ObjectNumber == this.ObjectNumber && other.GenerationNumber == this.GenerationNumber;
        }

        public override int GetHashCode()
        {
            return this.ObjectNumber * 31 + this.GenerationNumber;
        }
    }
}
