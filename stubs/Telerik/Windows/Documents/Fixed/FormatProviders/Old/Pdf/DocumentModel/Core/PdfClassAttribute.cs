// Part of the stand-in for the UI library's old PDF reader: the dictionary type (and subtype) a class is read from.
using System;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.DocumentModel.Core
{
    [AttributeUsage(AttributeTargets.Class)]
    internal class PdfClassAttribute : Attribute
    {
        public string TypeName { get; set; }

        public string SubtypeProperty { get; set; }

        public string SubtypeValue { get; set; }
    }
}
