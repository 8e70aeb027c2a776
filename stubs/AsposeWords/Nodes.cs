// Stands in for Aspose.Words' node model as the program's Word engine walks it: Node, CompositeNode,
// NodeType, NodeCollection/NodeList, Run, Section, HeaderFooter, Comment, Footnote (endnotes too),
// Bookmark and Range (Fields, Bookmarks, Replace). Each node wraps an element of an OpenXml part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public enum NodeType { Any, Document, Section, HeaderFooter, Run, Comment, Footnote, Shape, FieldStart }

    /// <summary>One part and the element of it that a node covers.</summary>
    internal class Story
    {
        public readonly OpenXmlPart Part;
        public readonly OpenXmlElement Root;
        public Story(OpenXmlPart part, OpenXmlElement root) { Part = part; Root = root; }
    }

    public abstract class Node
    {
        internal Document Doc;
        public abstract NodeType NodeType { get; }
    }

    public abstract class CompositeNode : Node
    {
        internal abstract IEnumerable<Story> Stories { get; }

        /// <summary>The nodes of one type inside this node (all depths; isDeep is always taken as true).</summary>
        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            var list = new List<Node>();
            foreach (Story s in Stories)
            {
                switch (nodeType)
                {
                    case NodeType.Run:
                        list.AddRange(s.Root.Descendants<W.Run>().Select(r => new Run(Doc, r)));
                        break;
                    case NodeType.Comment:
                        list.AddRange(s.Root.Descendants<W.Comment>().Select(c => new Comment(Doc, s.Part, c)));
                        break;
                    case NodeType.Footnote:
                        // Separator notes (w:type separator/continuationSeparator) are not notes.
                        list.AddRange(s.Root.Descendants<W.Footnote>().Where(f => f.Type == null || f.Type.Value == W.FootnoteEndnoteValues.Normal).Select(f => new Footnote(Doc, s.Part, f)));
                        list.AddRange(s.Root.Descendants<W.Endnote>().Where(f => f.Type == null || f.Type.Value == W.FootnoteEndnoteValues.Normal).Select(f => new Footnote(Doc, s.Part, f)));
                        break;
                    case NodeType.Shape:
                        list.AddRange(Drawing.Shape.Find(Doc, s));
                        break;
                    case NodeType.FieldStart:
                        list.AddRange(Fields.FieldCollection.Find(Doc, s).Select(f => new Fields.FieldStart(Doc, f)));
                        break;
                }
            }
            return new NodeCollection(list);
        }

        /// <summary>Only the query "//FieldStart" (every field's start) is understood.</summary>
        public NodeList SelectNodes(string xpath)
        {
            if (xpath != "//FieldStart") throw new NotSupportedException("Unsupported XPath: " + xpath);
            return new NodeList(GetChildNodes(NodeType.FieldStart, true).Cast<Node>().ToList());
        }
    }

    public class NodeCollection : IEnumerable
    {
        private readonly List<Node> items;
        internal NodeCollection(List<Node> items) { this.items = items; }
        public int Count => items.Count;
        public Node this[int index] => items[index];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class NodeList : NodeCollection
    {
        internal NodeList(List<Node> items) : base(items) { }
    }

    public class Run : Node
    {
        internal readonly W.Run El;
        internal Run(Document doc, W.Run el) { Doc = doc; El = el; }
        public override NodeType NodeType => NodeType.Run;

        /// <summary>The run's text, field code text included (w:t and w:instrText).</summary>
        public string Text
        {
            get => string.Concat(Texts().Select(t => t.Text));
            set
            {
                var texts = Texts().ToList();
                if (texts.Count == 0)
                {
                    texts.Add(El.AppendChild(new W.Text()));
                }
                texts[0].Text = value;
                texts[0].Space = SpaceProcessingModeValues.Preserve;
                foreach (var t in texts.Skip(1)) t.Remove();
            }
        }

        private IEnumerable<W.TextType> Texts() => El.ChildElements.Where(c => c is W.Text || c is W.FieldCode).Cast<W.TextType>();
    }

    public class Comment : CompositeNode
    {
        private readonly Story story;
        internal Comment(Document doc, OpenXmlPart part, W.Comment el) { Doc = doc; story = new Story(part, el); }
        public override NodeType NodeType => NodeType.Comment;
        internal override IEnumerable<Story> Stories { get { yield return story; } }
    }

    public class Footnote : CompositeNode
    {
        private readonly Story story;
        internal Footnote(Document doc, OpenXmlPart part, OpenXmlElement el) { Doc = doc; story = new Story(part, el); }
        public override NodeType NodeType => NodeType.Footnote;
        internal override IEnumerable<Story> Stories { get { yield return story; } }
    }

    public class HeaderFooter : CompositeNode
    {
        private readonly Story story;
        internal HeaderFooter(Document doc, OpenXmlPart part, OpenXmlElement root, bool isHeader) { Doc = doc; story = new Story(part, root); IsHeader = isHeader; }
        public override NodeType NodeType => NodeType.HeaderFooter;
        public bool IsHeader { get; }
        internal override IEnumerable<Story> Stories { get { yield return story; } }
    }

    public class HeaderFooterCollection : IEnumerable
    {
        internal readonly List<HeaderFooter> Items = new List<HeaderFooter>();
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public class Section : Node
    {
        internal Section(Document doc) { Doc = doc; }
        public override NodeType NodeType => NodeType.Section;
        public HeaderFooterCollection HeadersFooters { get; } = new HeaderFooterCollection();
    }

    /// <summary>One section per w:sectPr of the body, each with the headers and footers it references
    /// (a part referenced by an earlier section is not repeated).</summary>
    public class SectionCollection : IEnumerable
    {
        private readonly List<Section> items = new List<Section>();

        internal SectionCollection(Document doc)
        {
            MainDocumentPart m = doc.Package.MainDocumentPart;
            var seen = new HashSet<OpenXmlPart>();
            foreach (W.SectionProperties sp in m.Document.Body.Descendants<W.SectionProperties>())
            {
                var s = new Section(doc);
                foreach (var r in sp.Elements<W.HeaderFooterReferenceType>())
                {
                    if (r.Id?.Value == null || !(m.TryGetPartById(r.Id.Value, out OpenXmlPart p)) || !seen.Add(p)) continue;
                    if (p is HeaderPart hp && hp.Header != null) s.HeadersFooters.Items.Add(new HeaderFooter(doc, hp, hp.Header, true));
                    if (p is FooterPart fp && fp.Footer != null) s.HeadersFooters.Items.Add(new HeaderFooter(doc, fp, fp.Footer, false));
                }
                items.Add(s);
            }
        }

        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class Bookmark
    {
        private readonly W.BookmarkStart el;
        internal Bookmark(W.BookmarkStart el) { this.el = el; }
        public string Name { get => el.Name?.Value ?? ""; set => el.Name = value; }
    }

    public class BookmarkCollection : IEnumerable
    {
        private readonly List<Bookmark> items;
        internal BookmarkCollection(List<Bookmark> items) { this.items = items; }
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>The whole document: body, headers, footers, notes and comments.</summary>
    public class Range
    {
        private readonly Document doc;
        internal Range(Document doc) { this.doc = doc; }

        public Fields.FieldCollection Fields => new Fields.FieldCollection(doc.Stories.SelectMany(s => Aspose.Words.Fields.FieldCollection.Find(doc, s)).ToList());

        public BookmarkCollection Bookmarks => new BookmarkCollection(doc.Stories.SelectMany(s => s.Root.Descendants<W.BookmarkStart>()).Select(b => new Bookmark(b)).ToList());

        /// <summary>Replaces every occurrence of find, also where it runs over several runs of a paragraph.
        /// Returns the number of replacements.</summary>
        public int Replace(string oldValue, string newValue, bool isMatchCase, bool isMatchWholeWord)
        {
            if (string.IsNullOrEmpty(oldValue)) throw new ArgumentException("The pattern must not be empty.");
            string pattern = Regex.Escape(oldValue);
            if (isMatchWholeWord) pattern = @"(?<![\p{L}\p{N}_])" + pattern + @"(?![\p{L}\p{N}_])";
            return Replace(new Regex(pattern, isMatchCase ? RegexOptions.None : RegexOptions.IgnoreCase), newValue);
        }

        /// <summary>Replaces every match of pattern with the text replacement (taken as it is).</summary>
        public int Replace(Regex pattern, string replacement)
        {
            int count = 0;
            foreach (Story s in doc.Stories)
            {
                foreach (W.Paragraph p in s.Root.Descendants<W.Paragraph>().ToList())
                {
                    // The paragraph's own text elements (those of nested text-box paragraphs are
                    // handled with their own paragraph).
                    var texts = p.Descendants<W.Text>().Where(t => t.Ancestors<W.Paragraph>().First() == p).ToList();
                    if (texts.Count == 0) continue;
                    var starts = new int[texts.Count];
                    int pos = 0;
                    for (int i = 0; i < texts.Count; i++) { starts[i] = pos; pos += texts[i].Text.Length; }
                    var matches = pattern.Matches(string.Concat(texts.Select(t => t.Text))).Cast<Match>().Where(m => m.Length > 0).ToList();
                    // From the last match back, so earlier offsets stay valid.
                    for (int k = matches.Count - 1; k >= 0; k--)
                    {
                        Splice(texts, starts, matches[k].Index, matches[k].Length, replacement ?? "");
                        count++;
                    }
                }
            }
            return count;
        }

        private static void Splice(List<W.Text> texts, int[] starts, int index, int length, string replacement)
        {
            int i = 0;
            while (starts[i] + texts[i].Text.Length <= index) i++;
            int off = index - starts[i];
            string first = texts[i].Text;
            int take = Math.Min(first.Length - off, length);
            Set(texts[i], first.Substring(0, off) + replacement + first.Substring(off + take));
            length -= take;
            while (length > 0)
            {
                i++;
                take = Math.Min(texts[i].Text.Length, length);
                Set(texts[i], texts[i].Text.Substring(take));
                length -= take;
            }
        }

        private static void Set(W.Text t, string value)
        {
            t.Text = value;
            t.Space = SpaceProcessingModeValues.Preserve;
        }
    }

    /// <summary>Relationship helpers shared by hyperlinks, linked objects and the attached template.</summary>
    internal static class Link
    {
        /// <summary>A path is kept as written where the runtime allows a relative URI for it (else it is
        /// stored as a file:/// URI).</summary>
        internal static Uri ToUri(string value) => Uri.TryCreate(value ?? "", UriKind.Relative, out Uri u) ? u : new Uri(value, UriKind.RelativeOrAbsolute);

        /// <summary>The target of the part's external or hyperlink relationship id, null when there is none.
        /// A file:/// target of a linked object, picture or template is given as a plain (Windows) path.</summary>
        internal static string Target(OpenXmlPart part, string id)
        {
            if (string.IsNullOrEmpty(id)) return null;
            ReferenceRelationship r = part.ExternalRelationships.Cast<ReferenceRelationship>().Concat(part.HyperlinkRelationships).FirstOrDefault(x => x.Id == id);
            string s = r?.Uri.OriginalString;
            return s != null && !(r is HyperlinkRelationship) && s.StartsWith("file:///", StringComparison.OrdinalIgnoreCase) ? Uri.UnescapeDataString(s.Substring(8)).Replace('/', '\\') : s;
        }

        /// <summary>Points the relationship id at a new target, keeping its id and type.</summary>
        internal static void Retarget(OpenXmlPart part, string id, string value)
        {
            ReferenceRelationship r = part.ExternalRelationships.Cast<ReferenceRelationship>().Concat(part.HyperlinkRelationships).First(x => x.Id == id);
            part.DeleteReferenceRelationship(r);
            if (r is HyperlinkRelationship) part.AddHyperlinkRelationship(ToUri(value), true, id);
            else part.AddExternalRelationship(r.RelationshipType, ToUri(value), id);
        }
    }
}
