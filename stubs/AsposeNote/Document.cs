// Stands in for Aspose.Note: no library served here reads OneNote (.one) files, so every Document refuses
// to load with a NotSupportedException, which the program reports as a document not processed. The node
// types exist only so that the program's code compiles; they are never filled.
using System;
using System.Collections.Generic;
using System.IO;

namespace Aspose.Note
{
    public enum SaveFormat
    {
        One
    }

    public class CompositeNode
    {
        public IList<T> GetChildNodes<T>() => new List<T>();
    }

    public class Document : CompositeNode
    {
        private const string Refused = "OneNote documents can't be read here: no library for the format is available.";

        public Document(string filePath)
        {
            throw new NotSupportedException(Refused);
        }

        public Document(Stream inStream)
        {
            throw new NotSupportedException(Refused);
        }

        public void Save(string fileName, SaveFormat format) => throw new NotSupportedException(Refused);

        public void Save(Stream stream, SaveFormat format) => throw new NotSupportedException(Refused);
    }

    public class TextStyle
    {
        public int RunIndex { get; set; }
        public bool IsHyperlink { get; set; }
        public string HyperlinkAddress { get; set; }
    }

    public class RichText
    {
        public string Text { get; set; } = "";
        public IEnumerable<TextStyle> Styles { get; } = new List<TextStyle>();
    }

    public class Image
    {
        public string HyperlinkUrl { get; set; }
    }
}
