// Stands in for Aspose.Diagram's Diagram, DocumentProperties, SaveFileFormat and DiagramException: loads a
// diagram package (vsdx, vssx, vstx, vsdm, vstm, vssm, through System.IO.Packaging) or a vdx XML file into
// memory, exposes its pages, shapes and document properties and saves it back in the same format.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;

namespace Aspose.Diagram
{
    public enum SaveFileFormat
    {
        VDX,
        VSDX,
        VSSX,
        VSTX,
        VSDM,
        VSTM,
        VSSM
    }

    public class DiagramException : Exception
    {
        public DiagramException(string message, Exception inner = null) : base(message, inner)
        {
        }
    }

    public class Diagram
    {
        internal const string VsdxNs = "http://schemas.microsoft.com/office/visio/2012/main";
        internal const string VdxNs = "http://schemas.microsoft.com/visio/2003/core";
        private const string RelNs = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private const string DocumentRel = "http://schemas.microsoft.com/visio/2010/relationships/document";
        private const string PagesRel = "http://schemas.microsoft.com/visio/2010/relationships/pages";

        private readonly MemoryStream m_packageBytes;
        private readonly Package m_package;
        private readonly XDocument m_vdx;
        private readonly Dictionary<PackagePart, XDocument> m_pageParts = new Dictionary<PackagePart, XDocument>();

        public PageCollection Pages { get; } = new PageCollection();
        public DocumentProperties DocumentProps { get; }

        /// <summary>The VBA project's modules (read only), or null when the diagram has none.</summary>
        public Vba.VbaProject VbaProject { get; private set; }

        public Diagram(string fileName) : this(new MemoryStream(File.ReadAllBytes(fileName)))
        {
        }

        public Diagram(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            byte[] b = bytes.ToArray();
            try
            {
                if (b.Length > 1 && b[0] == (byte)'P' && b[1] == (byte)'K')
                {
                    m_packageBytes = new MemoryStream();
                    m_packageBytes.Write(b, 0, b.Length);
                    m_package = Package.Open(m_packageBytes, FileMode.Open, FileAccess.ReadWrite);
                    LoadPackage();
                    DocumentProps = new DocumentProperties(m_package.PackageProperties, null);
                }
                else
                {
                    m_vdx = XDocument.Load(new MemoryStream(b), LoadOptions.PreserveWhitespace);
                    if (m_vdx.Root.Name != XName.Get("VisioDocument", VdxNs))
                        throw new DiagramException("This file's format is not supported.");
                    XNamespace ns = VdxNs;
                    foreach (XElement page in m_vdx.Root.Elements(ns + "Pages").Elements(ns + "Page"))
                        Pages.Add(new Page(page.Element(ns + "Shapes"), false));
                    XElement props = m_vdx.Root.Element(ns + "DocumentProperties");
                    if (props == null)
                        m_vdx.Root.AddFirst(props = new XElement(ns + "DocumentProperties"));
                    DocumentProps = new DocumentProperties(null, props);
                    string vba = (string)m_vdx.Root.Element(ns + "VBProjectData");
                    VbaProject = Vba.VbaProject.Read(vba == null ? null : Convert.FromBase64String(vba));
                }
            }
            catch (DiagramException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new DiagramException("The file is not a readable diagram: " + ex.Message, ex);
            }
        }

        private void LoadPackage()
        {
            PackageRelationship docRel = m_package.GetRelationshipsByType(DocumentRel).FirstOrDefault()
                ?? throw new DiagramException("This file's format is not supported.");
            PackagePart document = m_package.GetPart(PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), docRel.TargetUri));
            PackageRelationship vbaRel = document.GetRelationships().FirstOrDefault(r => r.RelationshipType.EndsWith("/vbaProject"));
            if (vbaRel != null)
                using (Stream s = m_package.GetPart(PackUriHelper.ResolvePartUri(document.Uri, vbaRel.TargetUri)).GetStream(FileMode.Open, FileAccess.Read))
                {
                    var vba = new MemoryStream();
                    s.CopyTo(vba);
                    VbaProject = Vba.VbaProject.Read(vba.ToArray());
                }
            PackageRelationship pagesRel = document.GetRelationshipsByType(PagesRel).FirstOrDefault();
            if (pagesRel == null)
                return;
            PackagePart pagesPart = m_package.GetPart(PackUriHelper.ResolvePartUri(document.Uri, pagesRel.TargetUri));
            XDocument pages = Read(pagesPart);
            XNamespace ns = VsdxNs;
            foreach (XElement page in pages.Root.Elements(ns + "Page"))
            {
                string id = (string)page.Element(ns + "Rel")?.Attribute(XName.Get("id", RelNs));
                if (id == null)
                    continue;
                PackagePart part = m_package.GetPart(PackUriHelper.ResolvePartUri(pagesPart.Uri, pagesPart.GetRelationship(id).TargetUri));
                XDocument content = Read(part);
                m_pageParts[part] = content;
                Pages.Add(new Page(content.Root.Element(ns + "Shapes"), true));
            }
        }

        private static XDocument Read(PackagePart part)
        {
            using (Stream s = part.GetStream(FileMode.Open, FileAccess.Read))
                return XDocument.Load(s, LoadOptions.PreserveWhitespace);
        }

        public void Save(string fileName, SaveFileFormat format)
        {
            var ms = new MemoryStream();
            Save(ms, format);
            File.WriteAllBytes(fileName, ms.ToArray());
        }

        public void Save(Stream stream, SaveFileFormat format)
        {
            // Only the loaded family can be written: VDX for a vdx file, or for a package its own
            // bytes whatever package format is asked for, so VSDM requested for a loaded vsdx
            // still writes a vsdx package. Aspose.Diagram converts between these formats.
            if ((format == SaveFileFormat.VDX) != (m_vdx != null))
                throw new DiagramException("Saving in another format than the one loaded is not supported.");
            if (m_vdx != null)
            {
                m_vdx.Save(stream, SaveOptions.DisableFormatting);
                return;
            }
            foreach (KeyValuePair<PackagePart, XDocument> page in m_pageParts)
                using (Stream s = page.Key.GetStream(FileMode.Create, FileAccess.Write))
                    page.Value.Save(s, SaveOptions.DisableFormatting);
            m_package.Flush();
            m_packageBytes.Position = 0;
            m_packageBytes.CopyTo(stream);
        }
    }

    /// <summary>The core properties of a package, or the DocumentProperties element of a vdx file.</summary>
    public class DocumentProperties
    {
        private readonly PackageProperties m_core;
        private readonly XElement m_vdx;

        internal DocumentProperties(PackageProperties core, XElement vdx)
        {
            m_core = core;
            m_vdx = vdx;
        }

        private string Get(string name) => (string)m_vdx.Element(XName.Get(name, Diagram.VdxNs)) ?? "";

        private void Set(string name, string value) => m_vdx.SetElementValue(XName.Get(name, Diagram.VdxNs), value);

        public string Creator
        {
            get => m_core != null ? m_core.Creator ?? "" : Get("Creator");
            set { if (m_core != null) m_core.Creator = value; else Set("Creator", value); }
        }

        public string Desc
        {
            get => m_core != null ? m_core.Description ?? "" : Get("Desc");
            set { if (m_core != null) m_core.Description = value; else Set("Desc", value); }
        }

        public string Keywords
        {
            get => m_core != null ? m_core.Keywords ?? "" : Get("Keywords");
            set { if (m_core != null) m_core.Keywords = value; else Set("Keywords", value); }
        }

        public string Subject
        {
            get => m_core != null ? m_core.Subject ?? "" : Get("Subject");
            set { if (m_core != null) m_core.Subject = value; else Set("Subject", value); }
        }

        public string Title
        {
            get => m_core != null ? m_core.Title ?? "" : Get("Title");
            set { if (m_core != null) m_core.Title = value; else Set("Title", value); }
        }
    }
}
