// Stands in for Aspose.Diagram's Page, Shape, Hyperlink, StringValue, Misc and the shape text (Text, FormatTxt,
// Txt): views over the page XML of a diagram package (Cell N=... V=...) or of a vdx file (named elements).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Aspose.Diagram
{
    public enum TypeValue
    {
        Undefined,
        Shape,
        Group,
        Guide,
        Foreign
    }

    public class PageCollection : List<Page>
    {
    }

    public class ShapeCollection : List<Shape>
    {
    }

    public class HyperlinkCollection : List<Hyperlink>
    {
    }

    public class FormatTxtCollection : List<FormatTxt>
    {
    }

    public class Page
    {
        public ShapeCollection Shapes { get; } = new ShapeCollection();

        /// <summary>Only the top-level shapes of the page.</summary>
        internal Page(XElement shapes, bool package)
        {
            if (shapes != null)
                foreach (XElement shape in shapes.Elements(shapes.Name.Namespace + "Shape"))
                    Shapes.Add(new Shape(shape, package));
        }
    }

    public class Shape
    {
        private readonly XElement m_shape;

        internal Shape(XElement shape, bool package)
        {
            m_shape = shape;
            XNamespace ns = shape.Name.Namespace;
            if (package)
            {
                foreach (XElement row in shape.Elements(ns + "Section").Where(s => (string)s.Attribute("N") == "Hyperlink").Elements(ns + "Row"))
                    Hyperlinks.Add(new Hyperlink(new StringValue(row, "Address", true), new StringValue(row, "SubAddress", true), new StringValue(row, "ExtraInfo", true)));
                Misc = new Misc(new StringValue(shape, "Comment", true));
            }
            else
            {
                foreach (XElement link in shape.Elements(ns + "Hyperlink"))
                    Hyperlinks.Add(new Hyperlink(new StringValue(link, "Address", false), new StringValue(link, "SubAddress", false), new StringValue(link, "ExtraInfo", false)));
                Misc = new Misc(new StringValue(shape, "Comment", false, "Misc"));
            }
            Text = new Text(shape.Element(ns + "Text"));
        }

        public long ID => (long?)m_shape.Attribute("ID") ?? 0;

        public string Name => (string)m_shape.Attribute("Name") ?? (string)m_shape.Attribute("NameU") ?? "";

        public TypeValue Type => Enum.TryParse((string)m_shape.Attribute("Type"), out TypeValue t) ? t : TypeValue.Shape;

        public HyperlinkCollection Hyperlinks { get; } = new HyperlinkCollection();

        public Text Text { get; }

        public Misc Misc { get; }
    }

    public class Misc
    {
        internal Misc(StringValue comment)
        {
            Comment = comment;
        }

        public StringValue Comment { get; }
    }

    public class Hyperlink
    {
        internal Hyperlink(StringValue address, StringValue subAddress, StringValue extraInfo)
        {
            Address = address;
            SubAddress = subAddress;
            ExtraInfo = extraInfo;
        }

        public StringValue Address { get; }
        public StringValue SubAddress { get; }
        public StringValue ExtraInfo { get; }
    }

    /// <summary>One named value: the V attribute of a Cell N=name (package) or the text of an element name (vdx).
    /// A missing value reads as ""; writing a text creates it, and a package cell loses its formula.</summary>
    public class StringValue
    {
        private readonly XElement m_owner;
        private readonly string m_name;
        private readonly bool m_cell;
        private readonly string m_parent;

        internal StringValue(XElement owner, string name, bool cell, string parent = null)
        {
            m_owner = owner;
            m_parent = parent;
            m_name = name;
            m_cell = cell;
        }

        private XElement Find() => m_cell
            ? m_owner.Elements(m_owner.Name.Namespace + "Cell").FirstOrDefault(c => (string)c.Attribute("N") == m_name)
            : (m_parent == null ? m_owner : m_owner.Element(m_owner.Name.Namespace + m_parent))?.Element(m_owner.Name.Namespace + m_name);

        public string Value
        {
            get
            {
                XElement e = Find();
                return e == null ? "" : m_cell ? (string)e.Attribute("V") ?? "" : e.Value;
            }
            set
            {
                XElement e = Find();
                if (e == null && string.IsNullOrEmpty(value))
                    return;
                if (e == null && m_parent != null && m_owner.Element(m_owner.Name.Namespace + m_parent) == null)
                    m_owner.Add(new XElement(m_owner.Name.Namespace + m_parent));
                XElement owner = m_parent == null ? m_owner : m_owner.Element(m_owner.Name.Namespace + m_parent);
                if (e == null)
                    owner.Add(e = m_cell ? new XElement(m_owner.Name.Namespace + "Cell", new XAttribute("N", m_name)) : new XElement(m_owner.Name.Namespace + m_name));
                if (m_cell)
                {
                    e.SetAttributeValue("V", value);
                    e.SetAttributeValue("F", null);
                }
                else
                    e.Value = value ?? "";
            }
        }
    }

    /// <summary>The shape's Text element: its text runs (Txt) and format marks (cp, pp, tp, fld: FormatTxt).</summary>
    public class Text
    {
        internal Text(XElement text)
        {
            if (text == null)
                return;
            foreach (XNode node in text.Nodes())
                Value.Add(node is XText t ? new Txt(t) : new FormatTxt());
        }

        public FormatTxtCollection Value { get; } = new FormatTxtCollection();
    }

    public class FormatTxt
    {
    }

    public class Txt : FormatTxt
    {
        private readonly XText m_node;

        internal Txt(XText node)
        {
            m_node = node;
        }

        public string Text
        {
            get => m_node.Value;
            set => m_node.Value = value ?? "";
        }

        public string Value => m_node.Value;
    }
}
