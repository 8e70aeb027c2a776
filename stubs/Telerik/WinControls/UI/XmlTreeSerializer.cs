// Part of the stand-in for the UI library: the XML serializer of a tree's saved layout.
using System;
using System.Xml.Serialization;

namespace Telerik.WinControls.UI
{
    public class XmlTreeSerializer : XmlSerializer
    {
        public XmlTreeSerializer(Type type) : base(type) { }

        public XmlTreeSerializer(Type type, Type[] extraTypes) : base(type, extraTypes) { }
    }
}
