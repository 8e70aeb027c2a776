// Stands in for Aspose.Words' Document, LoadOptions, SaveFormat, FileFormatUtil and its load exceptions,
// the part of that library the program's Word engine calls. The work is done through DocumentFormat.OpenXml
// on docx, docm, dotx and dotm. Word 97-2003 files (.doc/.dot) and other formats are refused with
// UnsupportedFileFormatException. Encrypted (password-to-open) files: see Encryption.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public class LoadOptions
    {
        public string Password { get; set; }
    }

    public enum SaveFormat { Doc, Dot, Docx, Docm, Dotx, Dotm }

    public enum LoadFormat { Unknown, Doc, Docx, Docm, Dotx, Dotm, Rtf }

    public class FileFormatInfo
    {
        public LoadFormat LoadFormat { get; internal set; }
        public bool IsEncrypted { get; internal set; }
    }

    public static class FileFormatUtil
    {
        public static FileFormatInfo DetectFileFormat(string path) => Detect(File.ReadAllBytes(path));

        internal static FileFormatInfo Detect(byte[] data)
        {
            var info = new FileFormatInfo();
            // Only compound files, zip packages and RTF are told apart here, and any other input
            // stays LoadFormat.Unknown, unlike Aspose.Words, which also detects formats such as
            // HTML, ODT and plain text. An encrypted Word 97-2003 file has no EncryptionInfo
            // stream, so this stub reports it as an unencrypted Doc, while Aspose.Words reports it
            // as encrypted.
            if (data.Length >= 8 && BitConverter.ToUInt64(data, 0) == 0xE11AB1A1E011CFD0UL)
            {
                // A compound file: a Word 97-2003 document, or an encrypted OOXML package (it holds
                // an "EncryptionInfo" stream).
                try
                {
                    using (var root = OpenMcdf.RootStorage.Open(new MemoryStream(data)))
                        info.IsEncrypted = root.TryGetEntryInfo("EncryptionInfo", out _);
                }
                catch (Exception)
                {
                }
                info.LoadFormat = info.IsEncrypted ? LoadFormat.Docx : LoadFormat.Doc;
            }
            else if (data.Length >= 4 && data[0] == 'P' && data[1] == 'K')
            {
                try
                {
                    using (var wd = WordprocessingDocument.Open(new MemoryStream(data), false))
                    {
                        switch (wd.DocumentType)
                        {
                            case WordprocessingDocumentType.MacroEnabledDocument: info.LoadFormat = LoadFormat.Docm; break;
                            case WordprocessingDocumentType.Template: info.LoadFormat = LoadFormat.Dotx; break;
                            case WordprocessingDocumentType.MacroEnabledTemplate: info.LoadFormat = LoadFormat.Dotm; break;
                            default: info.LoadFormat = LoadFormat.Docx; break;
                        }
                    }
                }
                catch (Exception)
                {
                    info.LoadFormat = LoadFormat.Unknown;
                }
            }
            else if (Encoding.ASCII.GetString(data, 0, Math.Min(5, data.Length)) == "{\\rtf")
            {
                info.LoadFormat = LoadFormat.Rtf;
            }
            return info;
        }
    }

    public class IncorrectPasswordException : Exception
    {
        public IncorrectPasswordException(string message) : base(message) { }
    }

    public class UnsupportedFileFormatException : Exception
    {
        public UnsupportedFileFormatException(string message) : base(message) { }
    }

    public class FileCorruptedException : Exception
    {
        public FileCorruptedException(string message, Exception inner) : base(message, inner) { }
    }

    public class Document : CompositeNode
    {
        private readonly MemoryStream data = new MemoryStream();
        internal WordprocessingDocument Package;

        public Document(string path) : this(path, null) { }
        public Document(Stream stream) : this(stream, null) { }
        public Document(string path, LoadOptions loadOptions) : this(File.ReadAllBytes(path), loadOptions) { }
        public Document(Stream stream, LoadOptions loadOptions) : this(ReadAll(stream), loadOptions) { }

        private Document(byte[] bytes, LoadOptions loadOptions)
        {
            Doc = this;
            FileFormatInfo info = FileFormatUtil.Detect(bytes);
            if (info.IsEncrypted)
            {
                bytes = AgileEncryption.Decrypt(bytes, loadOptions?.Password);
                info = FileFormatUtil.Detect(bytes);
            }
            // Word 97-2003 and RTF files are refused here, unlike Aspose.Words, which loads both.
            if (info.LoadFormat == LoadFormat.Doc || info.LoadFormat == LoadFormat.Rtf || (info.LoadFormat == LoadFormat.Unknown && !(bytes.Length >= 2 && bytes[0] == 'P' && bytes[1] == 'K')))
            {
                throw new UnsupportedFileFormatException("This file's format is not supported or you didn't specify a correct format.");
            }
            try
            {
                data.Write(bytes, 0, bytes.Length);
                data.Position = 0;
                Package = WordprocessingDocument.Open(data, true);
                if (Package.MainDocumentPart?.Document?.Body == null)
                {
                    throw new InvalidDataException("No main document part.");
                }
            }
            catch (Exception ex)
            {
                throw new FileCorruptedException("The document appears to be corrupted and cannot be loaded.", ex);
            }
        }

        private static byte[] ReadAll(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            return ms.ToArray();
        }

        public override NodeType NodeType => NodeType.Document;

        public Range Range => new Range(this);

        public SectionCollection Sections => new SectionCollection(this);

        public Properties.BuiltInDocumentProperties BuiltInDocumentProperties => new Properties.BuiltInDocumentProperties(this);

        public Properties.CustomDocumentProperties CustomDocumentProperties => new Properties.CustomDocumentProperties(this);

        private const string TemplateRel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/attachedTemplate";

        /// <summary>The attached template's path (settings' w:attachedTemplate relationship), "" when none.</summary>
        public string AttachedTemplate
        {
            get
            {
                DocumentSettingsPart sp = Package.MainDocumentPart.DocumentSettingsPart;
                string id = sp?.Settings?.GetFirstChild<W.AttachedTemplate>()?.Id?.Value;
                return id == null ? "" : Link.Target(sp, id) ?? "";
            }
            set
            {
                DocumentSettingsPart sp = Package.MainDocumentPart.DocumentSettingsPart ?? Package.MainDocumentPart.AddNewPart<DocumentSettingsPart>();
                if (sp.Settings == null) sp.Settings = new W.Settings();
                var el = sp.Settings.GetFirstChild<W.AttachedTemplate>();
                if (el == null)
                {
                    el = new W.AttachedTemplate();
                    sp.Settings.AddChild(el, false);
                }
                string id = el.Id?.Value;
                if (id != null && sp.ExternalRelationships.Any(r => r.Id == id)) sp.DeleteExternalRelationship(id);
                el.Id = id != null ? sp.AddExternalRelationship(TemplateRel, Link.ToUri(value), id).Id : sp.AddExternalRelationship(TemplateRel, Link.ToUri(value)).Id;
            }
        }

        /// <summary>The parts that hold text: the body, headers, footers, footnotes, endnotes and comments.</summary>
        internal override IEnumerable<Story> Stories
        {
            get
            {
                MainDocumentPart m = Package.MainDocumentPart;
                yield return new Story(m, m.Document.Body);
                foreach (var p in m.HeaderParts) if (p.Header != null) yield return new Story(p, p.Header);
                foreach (var p in m.FooterParts) if (p.Footer != null) yield return new Story(p, p.Footer);
                if (m.FootnotesPart?.Footnotes != null) yield return new Story(m.FootnotesPart, m.FootnotesPart.Footnotes);
                if (m.EndnotesPart?.Endnotes != null) yield return new Story(m.EndnotesPart, m.EndnotesPart.Endnotes);
                if (m.WordprocessingCommentsPart?.Comments != null) yield return new Story(m.WordprocessingCommentsPart, m.WordprocessingCommentsPart.Comments);
            }
        }

        public void Save(string path, Saving.SaveOptions saveOptions) => File.WriteAllBytes(path, GetBytes(saveOptions));

        public void Save(Stream stream, Saving.SaveOptions saveOptions)
        {
            byte[] bytes = GetBytes(saveOptions);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        private byte[] GetBytes(Saving.SaveOptions o)
        {
            WordprocessingDocumentType type;
            switch (o.SaveFormat)
            {
                case SaveFormat.Docx: type = WordprocessingDocumentType.Document; break;
                case SaveFormat.Docm: type = WordprocessingDocumentType.MacroEnabledDocument; break;
                case SaveFormat.Dotx: type = WordprocessingDocumentType.Template; break;
                case SaveFormat.Dotm: type = WordprocessingDocumentType.MacroEnabledTemplate; break;
                // Only the four OOXML formats are written. SaveFormat.Doc, which DocSaveOptions
                // sets by default, and SaveFormat.Dot throw here, unlike Aspose.Words, which saves
                // Word 97-2003 documents and templates.
                default: throw new UnsupportedFileFormatException("Saving as " + o.SaveFormat + " is not supported.");
            }
            if (Package.DocumentType != type) Package.ChangeDocumentType(type);
            Package.Save();
            return string.IsNullOrEmpty(o.Password) ? data.ToArray() : AgileEncryption.Encrypt(data.ToArray(), o.Password);
        }
    }
}

namespace Aspose.Words.Loading
{
    public class LoadOptions : Aspose.Words.LoadOptions { }
}

namespace Aspose.Words.Saving
{
    public abstract class SaveOptions
    {
        public SaveFormat SaveFormat { get; set; }
        public string Password { get; set; }
    }

    public class DocSaveOptions : SaveOptions
    {
        public DocSaveOptions() { SaveFormat = SaveFormat.Doc; }
    }

    public class OoxmlSaveOptions : SaveOptions
    {
        public OoxmlSaveOptions() { SaveFormat = SaveFormat.Docx; }
    }
}
