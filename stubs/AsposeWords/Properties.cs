// Stands in for Aspose.Words.Properties as the program's Word engine uses it: the built-in properties it
// reads and writes (core and extended file properties of the package) and the custom properties
// (docProps/custom.xml) with their name, type and value.
using System.Collections;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Ap = DocumentFormat.OpenXml.ExtendedProperties;
using Op = DocumentFormat.OpenXml.CustomProperties;
using Vt = DocumentFormat.OpenXml.VariantTypes;

namespace Aspose.Words.Properties
{
    public enum PropertyType { Boolean, DateTime, Double, Number, String, Other }

    /// <summary>
    /// In Aspose.Words the built-in and custom property classes are enumerable, name-indexed
    /// collections. Here this class offers only the listed properties.
    /// </summary>
    public class BuiltInDocumentProperties
    {
        private readonly Document doc;
        internal BuiltInDocumentProperties(Document doc) { this.doc = doc; }
        private IPackageProperties P => doc.Package.PackageProperties;

        public string Author { get => P.Creator ?? ""; set => P.Creator = value; }
        public string Comments { get => P.Description ?? ""; set => P.Description = value; }
        public string Category { get => P.Category ?? ""; set => P.Category = value; }
        public string Keywords { get => P.Keywords ?? ""; set => P.Keywords = value; }
        public string LastSavedBy { get => P.LastModifiedBy ?? ""; set => P.LastModifiedBy = value; }
        public string Subject { get => P.Subject ?? ""; set => P.Subject = value; }
        public string Title { get => P.Title ?? ""; set => P.Title = value; }
        public string Company { get => Extended?.Company?.Text ?? ""; set => Edit().Company = new Ap.Company(value); }
        public string Manager { get => Extended?.Manager?.Text ?? ""; set => Edit().Manager = new Ap.Manager(value); }
        /// <summary>The template's name as stored in the extended properties (e.g. "Normal.dotm").</summary>
        public string Template { get => Extended?.Template?.Text ?? ""; set => Edit().Template = new Ap.Template(value); }

        private Ap.Properties Extended => doc.Package.ExtendedFilePropertiesPart?.Properties;

        private Ap.Properties Edit()
        {
            var part = doc.Package.ExtendedFilePropertiesPart ?? doc.Package.AddExtendedFilePropertiesPart();
            return part.Properties ?? (part.Properties = new Ap.Properties());
        }
    }

    /// <summary>
    /// Only enumeration is offered here; Aspose.Words' collection also has Add and Remove.
    /// </summary>
    public class CustomDocumentProperties : IEnumerable
    {
        private readonly Document doc;
        internal CustomDocumentProperties(Document doc) { this.doc = doc; }

        public IEnumerator GetEnumerator() =>
            (doc.Package.CustomFilePropertiesPart?.Properties?.Elements<Op.CustomDocumentProperty>() ?? Enumerable.Empty<Op.CustomDocumentProperty>())
                .Select(p => new DocumentProperty(p)).ToList().GetEnumerator();
    }

    public class DocumentProperty
    {
        private readonly Op.CustomDocumentProperty el;
        internal DocumentProperty(Op.CustomDocumentProperty el) { this.el = el; }

        public string Name => el.Name?.Value ?? "";

        private OpenXmlLeafTextElement Content => el.ChildElements.OfType<OpenXmlLeafTextElement>().FirstOrDefault();

        public PropertyType Type
        {
            get
            {
                switch (Content)
                {
                    case Vt.VTLPWSTR _: case Vt.VTLPSTR _: case Vt.VTBString _: return PropertyType.String;
                    case Vt.VTBool _: return PropertyType.Boolean;
                    case Vt.VTFileTime _: case Vt.VTDate _: return PropertyType.DateTime;
                    case Vt.VTDouble _: case Vt.VTFloat _: return PropertyType.Double;
                    case Vt.VTInt32 _: case Vt.VTInteger _: case Vt.VTInt64 _: return PropertyType.Number;
                    default: return PropertyType.Other;
                }
            }
        }

        /// <summary>
        /// The value is read as the element's text string and written through ToString.
        /// Aspose.Words instead returns and takes an object of the property's type.
        /// </summary>
        public object Value { get => Content?.Text; set => Content.Text = value?.ToString(); }
    }
}
