// Stands in for Aspose.Words.Drawing as the program's Word engine uses it: Shape (IsInline, OleFormat,
// ImageData) and the source of linked OLE objects and linked pictures. A shape is a w:object (OLE),
// w:pict (VML) or w:drawing (DrawingML) element; the source is the target of its external relationship.
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using V = DocumentFormat.OpenXml.Vml;
using O = DocumentFormat.OpenXml.Vml.Office;
using A = DocumentFormat.OpenXml.Drawing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words.Drawing
{
    public class Shape : Node
    {
        internal readonly OpenXmlPart Part;
        internal readonly OpenXmlElement El;

        internal Shape(Document doc, OpenXmlPart part, OpenXmlElement el) { Doc = doc; Part = part; El = el; }

        internal static IEnumerable<Shape> Find(Document doc, Story s) =>
            s.Root.Descendants().Where(e => (e is W.EmbeddedObject || e is W.Picture || e is W.Drawing) && !e.Ancestors<AlternateContentFallback>().Any())
                .Select(e => new Shape(doc, s.Part, e));

        public override NodeType NodeType => NodeType.Shape;

        /// <summary>DrawingML: wp:inline rather than wp:anchor; VML: no absolute position in the shape's style.</summary>
        public bool IsInline
        {
            get
            {
                if (El is W.Drawing d) return d.Inline != null;
                var style = El.Descendants<V.Shape>().FirstOrDefault()?.Style?.Value ?? "";
                return !style.Replace(" ", "").Contains("position:absolute");
            }
        }

        /// <summary>Set only for OLE objects (o:OLEObject).</summary>
        public OleFormat OleFormat
        {
            get
            {
                var ole = El.Descendants<O.OleObject>().FirstOrDefault();
                return ole == null ? null : new OleFormat(Part, ole);
            }
        }

        public ImageData ImageData => new ImageData(this);
    }

    public class OleFormat
    {
        private readonly OpenXmlPart part;
        private readonly O.OleObject ole;
        internal OleFormat(OpenXmlPart part, O.OleObject ole) { this.part = part; this.ole = ole; }

        /// <summary>The linked source file ("" for an embedded object); the item after "!" (e.g. a range) is kept apart.</summary>
        public string SourceFullName
        {
            get => Target.Split('!')[0];
            set => Link.Retarget(part, ole.Id.Value, value + Target.Substring(Target.Split('!')[0].Length));
        }

        private string Target => ole.Type?.Value == O.OleValues.Link ? Link.Target(part, ole.Id?.Value) ?? "" : "";
    }

    public class ImageData
    {
        private readonly Shape shape;
        internal ImageData(Shape shape) { this.shape = shape; }

        private string Id =>
            shape.El.Descendants<A.Blip>().FirstOrDefault()?.Link?.Value ?? shape.El.Descendants<V.ImageData>().FirstOrDefault()?.RelationshipId?.Value;

        /// <summary>The linked picture's file ("" for an embedded picture).</summary>
        public string SourceFullName
        {
            get => Link.Target(shape.Part, Id) ?? "";
            set => Link.Retarget(shape.Part, Id, value);
        }
    }
}
