// Stands in for Aspose.Words.Fields as the program's Word engine uses it: Field (Type, Result), FieldType,
// FieldHyperlink (Address), FieldLink (SourceFullName), FieldStart and FieldCollection. Fields are read from
// the OpenXml parts: complex fields (w:fldChar/w:instrText), simple fields (w:fldSimple) and w:hyperlink
// elements, which count as HYPERLINK fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words.Fields
{
    /// <summary>
    /// Members here are numbered in declaration order. Aspose.Words' FieldType members carry Word's
    /// own field-type numbers, so an integer cast gives other values here. This stub also lists
    /// fewer types, so a field name not in the list is typed FieldUnknown instead of its real type.
    /// </summary>
    public enum FieldType
    {
        FieldNone, FieldUnknown, FieldHyperlink, FieldLink, FieldFormula, FieldDate, FieldTime, FieldCreateDate, FieldSaveDate,
        FieldPrintDate, FieldPage, FieldNumPages, FieldNumWords, FieldRef, FieldPageRef, FieldNoteRef, FieldStyleRef, FieldTOC,
        FieldTOA, FieldIndex, FieldSeq, FieldMergeField, FieldIncludePicture, FieldIncludeText, FieldDocProperty, FieldDocVariable,
        FieldAuthor, FieldTitle, FieldSubject, FieldKeywords, FieldComments, FieldFileName, FieldIf, FieldQuote, FieldSymbol,
        FieldEmbed, FieldMacroButton, FieldFillIn, FieldAsk, FieldAddressBlock, FieldGreetingLine
    }

    /// <summary>Where one field lives in its part.</summary>
    internal class FieldSpan
    {
        public OpenXmlPart Part;
        public W.Hyperlink Hyperlink;                     // a w:hyperlink element
        public W.SimpleField Simple;                      // a w:fldSimple element
        public W.Run BeginRun, EndRun;                    // a complex field
        public bool InResult;
        public readonly List<W.FieldCode> Code = new List<W.FieldCode>();
        public readonly List<W.Text> ResultTexts = new List<W.Text>();
    }

    /// <summary>
    /// Of Aspose.Words' Field, this stub keeps only Type and Result as public members. It has no
    /// GetFieldCode, Update, Remove, Unlink, Start, Separator or End.
    /// </summary>
    public class Field
    {
        internal FieldSpan S;
        internal Document Doc;

        internal static Field Create(Document doc, FieldSpan s)
        {
            FieldType type = s.Hyperlink != null ? FieldType.FieldHyperlink : TypeOf(Code(s));
            Field f = type == FieldType.FieldHyperlink ? new FieldHyperlink() : type == FieldType.FieldLink ? new FieldLink() : new Field();
            f.S = s;
            f.Doc = doc;
            f.Type = type;
            return f;
        }

        public FieldType Type { get; private set; }

        /// <summary>The text the field shows.</summary>
        public string Result
        {
            get => string.Concat(ResultTexts().Select(t => t.Text));
            set
            {
                var texts = ResultTexts().ToList();
                if (texts.Count > 0)
                {
                    texts[0].Text = value;
                    texts[0].Space = SpaceProcessingModeValues.Preserve;
                    foreach (var t in texts.Skip(1)) t.Remove();
                    return;
                }
                var run = new W.Run(new W.Text(value) { Space = SpaceProcessingModeValues.Preserve });
                if (S.Hyperlink != null) S.Hyperlink.AppendChild(run);
                else if (S.Simple != null) S.Simple.AppendChild(run);
                else
                {
                    if (!S.InResult) S.EndRun.InsertBeforeSelf(new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.Separate }));
                    S.EndRun.InsertBeforeSelf(run);
                }
            }
        }

        private IEnumerable<W.Text> ResultTexts()
        {
            if (S.Hyperlink != null) return S.Hyperlink.Descendants<W.Text>();
            if (S.Simple != null) return S.Simple.Descendants<W.Text>();
            return S.ResultTexts.Where(t => t.Parent != null);
        }

        internal static string Code(FieldSpan s) => s.Simple != null ? s.Simple.Instruction?.Value ?? "" : string.Concat(s.Code.Select(c => c.Text));

        /// <summary>The field code (instruction); setting it rewrites the code of the field itself.</summary>
        internal string FieldCode
        {
            get => Code(S);
            set
            {
                if (S.Simple != null) { S.Simple.Instruction = value; return; }
                if (S.Code.Count == 0) S.BeginRun.InsertAfterSelf(new W.Run(new W.FieldCode()));
                for (int i = 0; i < S.Code.Count; i++)
                {
                    S.Code[i].Text = i == 0 ? value : "";
                    S.Code[i].Space = SpaceProcessingModeValues.Preserve;
                }
            }
        }

        private static FieldType TypeOf(string code)
        {
            var tokens = Tokens(code);
            if (tokens.Count == 0) return FieldType.FieldNone;
            string word = tokens[0].Value.StartsWith("=") ? "Formula" : tokens[0].Value;
            return Enum.TryParse("Field" + word, true, out FieldType t) ? t : FieldType.FieldUnknown;
        }

        internal class Token
        {
            public int Start, End;
            public string Value;
            public bool Quoted;
            public bool IsSwitch => !Quoted && Value.StartsWith("\\");
        }

        /// <summary>Splits a field code into words; quoted words lose their quotes and their \\ and \" escapes.</summary>
        internal static List<Token> Tokens(string code)
        {
            var list = new List<Token>();
            int i = 0;
            while (i < code.Length)
            {
                if (char.IsWhiteSpace(code[i])) { i++; continue; }
                var t = new Token { Start = i };
                var sb = new StringBuilder();
                if (code[i] == '"')
                {
                    t.Quoted = true;
                    i++;
                    while (i < code.Length && code[i] != '"')
                    {
                        if (code[i] == '\\' && i + 1 < code.Length && (code[i + 1] == '\\' || code[i + 1] == '"')) i++;
                        sb.Append(code[i++]);
                    }
                    i++;
                }
                else
                {
                    while (i < code.Length && !char.IsWhiteSpace(code[i])) sb.Append(code[i++]);
                }
                t.End = Math.Min(i, code.Length);
                t.Value = sb.ToString();
                list.Add(t);
            }
            return list;
        }

        private static readonly string[] SwitchesWithArgument = { "\\l", "\\o", "\\t", "\\f", "\\*", "\\#", "\\@" };

        /// <summary>The n-th argument (1-based) after the field's name, switches and their arguments left out.</summary>
        internal Token Argument(int n)
        {
            var tokens = Tokens(FieldCode);
            for (int i = 1; i < tokens.Count; i++)
            {
                if (tokens[i].IsSwitch)
                {
                    if (SwitchesWithArgument.Contains(tokens[i].Value.ToLowerInvariant())) i++;
                    continue;
                }
                if (--n == 0) return tokens[i];
            }
            return null;
        }

        internal Token SwitchArgument(string name)
        {
            var tokens = Tokens(FieldCode);
            for (int i = 1; i + 1 < tokens.Count; i++)
            {
                if (tokens[i].IsSwitch && tokens[i].Value == name) return tokens[i + 1];
            }
            return null;
        }

        /// <summary>Writes the n-th argument back quoted (Word's escaping of \ and ").</summary>
        internal void SetArgument(int n, string value)
        {
            string code = FieldCode;
            string quoted = "\"" + (value ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
            Token t = Argument(n);
            if (t != null)
            {
                FieldCode = code.Substring(0, t.Start) + quoted + code.Substring(t.End);
            }
            else
            {
                // Missing arguments before it are written as "".
                Token last = Tokens(code).FirstOrDefault();
                int have = 0;
                for (Token a; (a = Argument(have + 1)) != null; have++) last = a;
                for (int k = have + 1; k < n; k++) quoted = "\"\" " + quoted;
                int at = last?.End ?? code.Length;
                FieldCode = code.Substring(0, at) + " " + quoted + code.Substring(at);
            }
        }
    }

    public class FieldHyperlink : Field
    {
        /// <summary>The link's target: the relationship of a w:hyperlink, the first argument of a HYPERLINK field.</summary>
        public string Address
        {
            get
            {
                if (S.Hyperlink != null) return Link.Target(S.Part, S.Hyperlink.Id?.Value) ?? "";
                return Argument(1)?.Value ?? "";
            }
            set
            {
                if (S.Hyperlink == null) { SetArgument(1, value); return; }
                string id = S.Hyperlink.Id?.Value;
                if (Link.Target(S.Part, id) != null) Link.Retarget(S.Part, id, value);
                else S.Hyperlink.Id = S.Part.AddHyperlinkRelationship(Link.ToUri(value), true).Id;
            }
        }

        /// <summary>The bookmark the link points at (w:anchor, or the \l switch).</summary>
        public string SubAddress => S.Hyperlink != null ? S.Hyperlink.Anchor?.Value ?? "" : SwitchArgument("\\l")?.Value ?? "";
    }

    public class FieldLink : Field
    {
        /// <summary>The linked file: the LINK field's second argument (after the class name).</summary>
        public string SourceFullName
        {
            get => Argument(2)?.Value ?? "";
            set => SetArgument(2, value);
        }
    }

    public abstract class FieldChar : Node
    {
        internal Field Field;
        public FieldType FieldType => Field.Type;
        public Field GetField() => Field;
    }

    public class FieldStart : FieldChar
    {
        internal FieldStart(Document doc, Field field) { Doc = doc; Field = field; }
        public override NodeType NodeType => NodeType.FieldStart;
    }

    /// <summary>
    /// This collection enumerates untyped, whereas Aspose.Words' FieldCollection is an
    /// IEnumerable&lt;Field&gt; and also offers Remove and Clear. A foreach over it therefore needs
    /// the Field type written out.
    /// </summary>
    public class FieldCollection : IEnumerable
    {
        private readonly List<Field> items;
        internal FieldCollection(List<Field> items) { this.items = items; }
        public int Count => items.Count;
        public Field this[int index] => items[index];
        public IEnumerator GetEnumerator() => items.GetEnumerator();

        /// <summary>The fields of one part, in document order (a field that is not closed is left out).</summary>
        internal static List<Field> Find(Document doc, Story story)
        {
            var spans = new List<FieldSpan>();
            var open = new List<FieldSpan>();
            // The fallback copy of alternate content (e.g. of a text box) is not counted twice.
            foreach (OpenXmlElement e in story.Root.Descendants().Where(x => !x.Ancestors<AlternateContentFallback>().Any()))
            {
                if (e is W.Hyperlink h) spans.Add(new FieldSpan { Part = story.Part, Hyperlink = h });
                else if (e is W.SimpleField sf) spans.Add(new FieldSpan { Part = story.Part, Simple = sf });
                else if (e is W.FieldChar fc && e.Parent is W.Run run)
                {
                    var kind = fc.FieldCharType?.Value;
                    if (kind == W.FieldCharValues.Begin)
                    {
                        var s = new FieldSpan { Part = story.Part, BeginRun = run };
                        spans.Add(s);
                        open.Add(s);
                    }
                    else if (open.Count > 0 && kind == W.FieldCharValues.Separate) open[open.Count - 1].InResult = true;
                    else if (open.Count > 0 && kind == W.FieldCharValues.End)
                    {
                        open[open.Count - 1].EndRun = run;
                        open.RemoveAt(open.Count - 1);
                    }
                }
                else if (e is W.FieldCode code && open.Count > 0 && !open[open.Count - 1].InResult) open[open.Count - 1].Code.Add(code);
                else if (e is W.Text t) foreach (var s in open) if (s.InResult) s.ResultTexts.Add(t);
            }
            return spans.Where(s => s.BeginRun == null || s.EndRun != null).Select(s => Field.Create(doc, s)).ToList();
        }
    }
}
