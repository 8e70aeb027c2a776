// Part of the stand-in for the UI library's old PDF reader: the dictionary key a property is read from.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core
{
    internal class PdfPropertyDescriptor
    {
        public PdfPropertyDescriptor()
        {
        }

        public PdfPropertyDescriptor(string name, bool isRequired = false)
        {
            this.Name = name;
            this.IsRequired = isRequired;
        }

        public string Name { get; set; }

        public bool IsRequired { get; set; }
    }
}
