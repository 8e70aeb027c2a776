// Part of the stand-in for the UI library's PDF document model: names a key of a PDF dictionary.
namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Properties
{
    internal class PdfPropertyDescriptor
    {
        public PdfPropertyDescriptor(string name)
            : this(name, false)
        {
        }

        public PdfPropertyDescriptor(string name, bool isRequired)
        {
            this.Name = name;
            this.IsRequired = isRequired;
        }

        public string Name { get; private set; }

        public bool IsRequired { get; private set; }
    }
}
